/*
 * Maps rows of the SET_EVALUATIONCURVE_TB table, which has five string columns, onto one object
 * whose properties drive parameterised select, insert, update and delete SQL run through
 * ConnectionManager. Assigning a property through its setter raises PropertyChanged and also marks
 * that column as a filter for Select and SelectOwn. SelectOwn, Create, Insert and a successful
 * Update save a snapshot of the column values in the ORG fields. Update uses that snapshot to find
 * the row it rewrites, even after key columns have been changed. Static members create, drop,
 * clear and seed the table, and every method that catches an exception rethrows a plain Exception
 * carrying only the message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace DatabaseLayer {
	public class clsSET_EVALUATIONCURVE_TB : INotifyPropertyChanged {
		// INotifyPropertyChanged Members
		public event PropertyChangedEventHandler PropertyChanged;
		// Create the OnPropertyChanged method to raise the event
		protected void RaisePropertyChangedEvent(string propertyName) {
			// Copying the event to a local before the null check stops a handler removed on
			// another thread between the check and the call from causing a null reference.
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null) {
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		// Share Transaction Property
		public static SqlConnection SqlConnection_ { get; set; }
		/// <summary>
		/// Both are static, so every instance shares one connection value and one transaction
		/// value.
		/// </summary>
		public static SqlTransaction SqlTransaction_ { get; set; }

		private string _SETTING_ID;
		/// <summary>
		/// The setter sets this flag to true and nothing clears it, so once a property has been
		/// assigned, even to null, it stays in every later WHERE clause of this instance. Create,
		/// Clone and SelectOwn write the backing fields directly and leave the flags as they are.
		/// </summary>
		private bool _SETTING_IDSelectFlag;
		public string SETTING_ID {
			get {
				return _SETTING_ID;
			}
			set {
				_SETTING_IDSelectFlag = true;
				_SETTING_ID = value;
				RaisePropertyChangedEvent("SETTING_ID");
			}
		}

		private string _INDEX_CD;
		private bool _INDEX_CDSelectFlag;
		public string INDEX_CD {
			get {
				return _INDEX_CD;
			}
			set {
				_INDEX_CDSelectFlag = true;
				_INDEX_CD = value;
				RaisePropertyChangedEvent("INDEX_CD");
			}
		}

		private string _CURVE_ID;
		private bool _CURVE_IDSelectFlag;
		public string CURVE_ID {
			get {
				return _CURVE_ID;
			}
			set {
				_CURVE_IDSelectFlag = true;
				_CURVE_ID = value;
				RaisePropertyChangedEvent("CURVE_ID");
			}
		}

		private string _START_DT;
		private bool _START_DTSelectFlag;
		public string START_DT {
			get {
				return _START_DT;
			}
			set {
				_START_DTSelectFlag = true;
				_START_DT = value;
				RaisePropertyChangedEvent("START_DT");
			}
		}

		private string _END_DT;
		private bool _END_DTSelectFlag;
		public string END_DT {
			get {
				return _END_DT;
			}
			set {
				_END_DTSelectFlag = true;
				_END_DT = value;
				RaisePropertyChangedEvent("END_DT");
			}
		}

		//クエリーログ出力プロパティ
		public string QuaryLog_ { get; set; }

		// 読込時の値（更新対象の行を特定する）
		private string _ORG_SETTING_ID;
		private string _ORG_INDEX_CD;
		private string _ORG_CURVE_ID;
		private string _ORG_START_DT;
		private string _ORG_END_DT;

		// 現在の値を読込時の値として保持する
		private void KeepOriginalValues() {
			// Called after each successful read or write so that Update's WHERE clause targets the
			// row as it now stands in the database.
			_ORG_SETTING_ID = _SETTING_ID;
			_ORG_INDEX_CD = _INDEX_CD;
			_ORG_CURVE_ID = _CURVE_ID;
			_ORG_START_DT = _START_DT;
			_ORG_END_DT = _END_DT;
		}

		// 更新対象行のパラメータを設定する（読込前は現在の値を使う）
		private void SetOriginalParameters(IDbCommand command) {
			// When no snapshot has been taken, for example on an object filled only through
			// setters, the ?? falls back to the current value. Update then matches the row by its
			// present values and rewrites it with those same values.
			AddParameter(command, "@ORG_SETTING_ID", _ORG_SETTING_ID ?? _SETTING_ID);
			AddParameter(command, "@ORG_INDEX_CD", _ORG_INDEX_CD ?? _INDEX_CD);
			AddParameter(command, "@ORG_CURVE_ID", _ORG_CURVE_ID ?? _CURVE_ID);
			AddParameter(command, "@ORG_START_DT", _ORG_START_DT ?? _START_DT);
			AddParameter(command, "@ORG_END_DT", _ORG_END_DT ?? _END_DT);
		}

		// SQLパラメータを追加する
		private static void AddParameter(IDbCommand command, string name, string value) {
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			// A null property is sent as an empty string, not as DBNull.
			parameter.Value = value ?? string.Empty;
			command.Parameters.Add(parameter);
		}

		// 検索条件のパラメータを設定する
		private void SetSelectParameters(IDbCommand command) {
			if (_SETTING_IDSelectFlag == true) {
				AddParameter(command, "@SETTING_ID", _SETTING_ID);
			}
			if (_INDEX_CDSelectFlag == true) {
				AddParameter(command, "@INDEX_CD", _INDEX_CD);
			}
			if (_CURVE_IDSelectFlag == true) {
				AddParameter(command, "@CURVE_ID", _CURVE_ID);
			}
			if (_START_DTSelectFlag == true) {
				AddParameter(command, "@START_DT", _START_DT);
			}
			if (_END_DTSelectFlag == true) {
				AddParameter(command, "@END_DT", _END_DT);
			}
		}

		// 全列のパラメータを設定する
		private void SetAllParameters(IDbCommand command) {
			AddParameter(command, "@SETTING_ID", SETTING_ID);
			AddParameter(command, "@INDEX_CD", INDEX_CD);
			AddParameter(command, "@CURVE_ID", CURVE_ID);
			AddParameter(command, "@START_DT", START_DT);
			AddParameter(command, "@END_DT", END_DT);
		}
		
		//クラスメソッド
		public DataTable Select() {
			DataTable dataTable = new DataTable();
			try {
				string sql = "SELECT SETTING_ID,INDEX_CD,CURVE_ID,START_DT,END_DT " +
							   "FROM SET_EVALUATIONCURVE_TB ";
				// "WHERE 1=1" lets each flagged column append " AND ..." in the same way, and with
				// no flags set the query returns every row.
				string sqlWhere = "WHERE 1=1";
				if (_SETTING_IDSelectFlag == true) {
					sqlWhere = sqlWhere + " AND SETTING_ID = @SETTING_ID";
				}
				if (_INDEX_CDSelectFlag == true) {
					sqlWhere = sqlWhere + " AND INDEX_CD = @INDEX_CD";
				}
				if (_CURVE_IDSelectFlag == true) {
					sqlWhere = sqlWhere + " AND CURVE_ID = @CURVE_ID";
				}
				if (_START_DTSelectFlag == true) {
					sqlWhere = sqlWhere + " AND START_DT = @START_DT";
				}
				if (_END_DTSelectFlag == true) {
					sqlWhere = sqlWhere + " AND END_DT = @END_DT";
				}

				DbDataAdapter adapter = ConnectionManager.get_adapter(sql + sqlWhere);
				// These parameters must mirror the flags checked above. Changing one side without
				// the other leaves a placeholder unbound or adds an unused parameter.
				SetSelectParameters(adapter.SelectCommand);
				adapter.Fill(dataTable);
				return dataTable;
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		//クエリを使用して自プロパティに設定する。
		public int SelectOwn() {
			DataTable dataTable = new DataTable();
			try {
				string sql = "SELECT SETTING_ID,INDEX_CD,CURVE_ID,START_DT,END_DT " +
							   "FROM SET_EVALUATIONCURVE_TB ";
				string sqlWhere = "WHERE 1=1";
				if (_SETTING_IDSelectFlag == true) {
					sqlWhere = sqlWhere + " AND SETTING_ID = @SETTING_ID";
				}
				if (_INDEX_CDSelectFlag == true) {
					sqlWhere = sqlWhere + " AND INDEX_CD = @INDEX_CD";
				}
				if (_CURVE_IDSelectFlag == true) {
					sqlWhere = sqlWhere + " AND CURVE_ID = @CURVE_ID";
				}
				if (_START_DTSelectFlag == true) {
					sqlWhere = sqlWhere + " AND START_DT = @START_DT";
				}
				if (_END_DTSelectFlag == true) {
					sqlWhere = sqlWhere + " AND END_DT = @END_DT";
				}

				DbDataAdapter adapter = ConnectionManager.get_adapter(sql + sqlWhere);
				SetSelectParameters(adapter.SelectCommand);
				adapter.Fill(dataTable);
				// Each returned row overwrites the fields, so with several matches the object ends
				// up holding the last row. With no match, the fields and snapshot are left
				// unchanged and 0 is returned. No PropertyChanged is raised here.
				foreach (DataRow dataRow in dataTable.Select()) {
					_SETTING_ID = Convert.ToString(dataRow[0]);
					_INDEX_CD = Convert.ToString(dataRow[1]);
					_CURVE_ID = Convert.ToString(dataRow[2]);
					_START_DT = Convert.ToString(dataRow[3]);
					_END_DT = Convert.ToString(dataRow[4]);
					KeepOriginalValues();
				}
				return dataTable.Rows.Count;
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		public Boolean Insert() {
			try {
				string sqlInsert = "INSERT INTO SET_EVALUATIONCURVE_TB ( SETTING_ID,INDEX_CD,CURVE_ID,START_DT,END_DT ) " +
								   "VALUES ( @SETTING_ID,@INDEX_CD,@CURVE_ID,@START_DT,@END_DT ) ";

				IDbCommand cmdInsert = ConnectionManager.get_dbcommand(sqlInsert);
				SetAllParameters(cmdInsert);
				cmdInsert.ExecuteNonQuery();
				// Taking the snapshot after the insert lets a later Update on this object find the
				// row just inserted.
				KeepOriginalValues();

				return true;
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		// 区切り文字付きテキスト１行からレコードを登録する関数
		public Boolean InsertFromText(string line, char delimiter) {
			try {
				// A line with fewer than five delimited fields makes buf indexing throw, and the
				// error is rethrown as Exception. Fields beyond the fifth are ignored, so
				// "a,b,c,d,e,f" inserts a to e.
				string[] buf = line.Split(delimiter);
				// Going through the setters also sets every select flag and raises PropertyChanged
				// for each column.
				SETTING_ID = buf[0];
				INDEX_CD = buf[1];
				CURVE_ID = buf[2];
				START_DT = buf[3];
				END_DT = buf[4];
				Insert();

				return true;
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		//主キーに合致するレコードを１レコード更新する。
		public int Update() {
			try {
				// The row is found by all five ORG values, its full content as last read or
				// written, so changing any column including SETTING_ID still updates the right
				// row.
				string sqlUpdate = "UPDATE SET_EVALUATIONCURVE_TB " +
								   "SET SETTING_ID = @SETTING_ID,INDEX_CD = @INDEX_CD,CURVE_ID = @CURVE_ID,START_DT = @START_DT,END_DT = @END_DT " +
								   "WHERE SETTING_ID = @ORG_SETTING_ID AND INDEX_CD = @ORG_INDEX_CD AND CURVE_ID = @ORG_CURVE_ID AND START_DT = @ORG_START_DT AND END_DT = @ORG_END_DT  ";

				IDbCommand cmdInsert = ConnectionManager.get_dbcommand(sqlUpdate);
				SetAllParameters(cmdInsert);
				SetOriginalParameters(cmdInsert);
				// If several identical rows match, all of them change and count exceeds 1. The
				// snapshot advances only when a row changed; with 0, the old values stay so a
				// retry targets the same row.
				int count = cmdInsert.ExecuteNonQuery();
				if (count > 0) {
					KeepOriginalValues();
				}
				return count;
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		//主キーに合致するレコードを１レコード削除する。
		public Boolean Delete() {
			try {
				// Unlike Update, this matches on the current property values rather than the
				// snapshot. Every row with those exact five values is removed, and true is
				// returned even when none matched.
				string sqlDelete = "DELETE FROM SET_EVALUATIONCURVE_TB WHERE SETTING_ID = @SETTING_ID AND INDEX_CD = @INDEX_CD AND CURVE_ID = @CURVE_ID AND START_DT = @START_DT AND END_DT = @END_DT  ";

				IDbCommand cmdInsert = ConnectionManager.get_dbcommand(sqlDelete);
				SetAllParameters(cmdInsert);
				cmdInsert.ExecuteNonQuery();

				return true;
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		//テーブルの全レコードを削除するメソッド
		public static void TableClear() {
			try {
				// With no WHERE clause every row is removed, while the table itself remains.
				string sql = "DELETE FROM SET_EVALUATIONCURVE_TB ";

				IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
				cmd.ExecuteNonQuery();
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		//自身のプロパティにデータベースのレコード値をセットする処理
		public static clsSET_EVALUATIONCURVE_TB Create(DataRow dr) {
			try {
				// The fields are set directly, so the new object has no select flags and raises no
				// events. Convert.ToString turns DBNull into an empty string.
				clsSET_EVALUATIONCURVE_TB buffer = new clsSET_EVALUATIONCURVE_TB();
				buffer._SETTING_ID = Convert.ToString(dr[0]);
				buffer._INDEX_CD = Convert.ToString(dr[1]);
				buffer._CURVE_ID = Convert.ToString(dr[2]);
				buffer._START_DT = Convert.ToString(dr[3]);
				buffer._END_DT = Convert.ToString(dr[4]);
				buffer.KeepOriginalValues();

				return buffer;
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		//自プロパティをクローンする。
		public clsSET_EVALUATIONCURVE_TB Clone() {
			try {
				// Current and snapshot values are copied but select flags are not, so Select on
				// the clone returns all rows until setters are used again.
				clsSET_EVALUATIONCURVE_TB buffer = new clsSET_EVALUATIONCURVE_TB();
				buffer._SETTING_ID = _SETTING_ID;
				buffer._INDEX_CD = _INDEX_CD;
				buffer._CURVE_ID = _CURVE_ID;
				buffer._START_DT = _START_DT;
				buffer._END_DT = _END_DT;
				buffer._ORG_SETTING_ID = _ORG_SETTING_ID;
				buffer._ORG_INDEX_CD = _ORG_INDEX_CD;
				buffer._ORG_CURVE_ID = _ORG_CURVE_ID;
				buffer._ORG_START_DT = _ORG_START_DT;
				buffer._ORG_END_DT = _ORG_END_DT;
				return buffer;
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		//このクラスのプロパティと同じ定義のテーブルを生成する
		public static int TableCreate() {
			try {
				// Start and end dates are fixed eight-character columns, and the other three are
				// variable up to 12.
				string sql = "CREATE TABLE SET_EVALUATIONCURVE_TB (  SETTING_ID NVarChar(12),  INDEX_CD NVarChar(12),  CURVE_ID NVarChar(12),  START_DT NChar(8),  END_DT NChar(8) ) ";

				IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
				return cmd.ExecuteNonQuery();
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		public static int TableCreate_MariaDB() {
			try {
				// Same columns as TableCreate, but the two date columns use Char instead of NChar.
				string sql = "CREATE TABLE SET_EVALUATIONCURVE_TB (  SETTING_ID NVarChar(12),  INDEX_CD NVarChar(12),  CURVE_ID NVarChar(12),  START_DT Char(8),  END_DT Char(8) ) ";

				IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
				return cmd.ExecuteNonQuery();
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		public static int TableDelete() {
			try {
				string sql = "DROP TABLE SET_EVALUATIONCURVE_TB";

				IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
				// Dropping the table removes its data too, so TableCreate must run before the
				// instance methods can work again.
				return cmd.ExecuteNonQuery();
			} catch (Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		public static void TableInitialize() {
			// Each seed line lists the columns in the order SETTING_ID, INDEX_CD, CURVE_ID,
			// START_DT, END_DT, separated by commas.
			List<string> sqlList = new List<string>();
			sqlList.Add("MYSETTING,CD91,IRSKRW,20150101,20301231");
			// One instance is reused, and each line overwrites all five properties before its
			// insert, so no values carry over from the previous row.
			clsSET_EVALUATIONCURVE_TB setTypeTable = new clsSET_EVALUATIONCURVE_TB();
			foreach (string sql in sqlList) {
				setTypeTable.InsertFromText(sql, ',');
			}
		}
	}
}
