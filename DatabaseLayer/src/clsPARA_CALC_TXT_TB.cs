/*
 * Maps rows of PARA_CALC_TXT_TB, a table with a reference date, an instrument ID and one text
 * column, and runs its SQL. Setting a public property stores the value and also marks that column
 * as a filter. Select and SelectOwn then turn each marked column into a WHERE condition, and
 * SetSelectParameters binds its value through AddParameter. Create, Clone and SelectOwn write the
 * backing fields directly, so the objects they fill carry no filters and raise no change events.
 * Insert, Update, Delete and DeleteID bind values as parameters, and the static methods create,
 * drop or empty the table itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.ComponentModel;
namespace DatabaseLayer
{
	/// <summary>
	/// PARA_CALC_TXT_TBテーブルのレコードをマッピングするクラスです。
	/// </summary>
	public class clsPARA_CALC_TXT_TB:INotifyPropertyChanged
	{
		/// <summary>
		/// SqlConnection
		/// </summary>
		public static SqlConnection SqlConnection_ { set; get; }

		/// <summary>
		/// SqlTransaction
		/// </summary>
		public static SqlTransaction SqlTransaction_ { set; get; }


		/// <summary>
		/// プロパティが変更された
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;


		/// <summary>
		/// PropertyChangedイベントを発生させます。
		/// </summary>
		/// <param name="propertyName"></param>
		protected void RaisePropertyChangedEvent(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// REF_DT
		/// </summary>
		private string _REF_DT;

		/// <summary>
		/// REF_DT
		/// </summary>
		private Boolean _REF_DTSelectFlag;

		/// <summary>
		/// REF_DT
		/// </summary>
		public string REF_DT
		{
			set
			{
				// Any assignment, even of null or of the same value, turns REF_DT into a filter
				// for Select and SelectOwn. Nothing in this class sets the flag back to false.
				_REF_DTSelectFlag = true;
				_REF_DT = value;
				RaisePropertyChangedEvent("REF_DT");
			}
			get
			{
				return _REF_DT;
			}
		}

		/// <summary>
		/// INSTRUMENT_ID
		/// </summary>
		private string _INSTRUMENT_ID;

		/// <summary>
		/// INSTRUMENT_ID
		/// </summary>
		private Boolean _INSTRUMENT_IDSelectFlag;

		/// <summary>
		/// INSTRUMENT_ID
		/// </summary>
		public string INSTRUMENT_ID
		{
			set
			{
				_INSTRUMENT_IDSelectFlag = true;
				_INSTRUMENT_ID = value;
				RaisePropertyChangedEvent("INSTRUMENT_ID");
			}
			get
			{
				return _INSTRUMENT_ID;
			}
		}

		/// <summary>
		/// PARA_TXT
		/// </summary>
		private string _PARA_TXT;

		/// <summary>
		/// PARA_TXT
		/// </summary>
		private Boolean _PARA_TXTSelectFlag;

		/// <summary>
		/// PARA_TXT
		/// </summary>
		public string PARA_TXT
		{
			set
			{
				_PARA_TXTSelectFlag = true;
				_PARA_TXT = value;
				RaisePropertyChangedEvent("PARA_TXT");
			}
			get
			{
				return _PARA_TXT;
			}
		}

		private string _QuaryLog_;

		public string QuaryLog_
		{
			get { return _QuaryLog_; }

			set { _QuaryLog_ = value; }
		}

		/// <summary>
		/// パラメータ追加
		/// </summary>
		private static void AddParameter(IDbCommand dbCmd, string name, object value)
		{
			IDbDataParameter param = dbCmd.CreateParameter();
			param.ParameterName = name;
			// A null value is sent as an empty string rather than DBNull. A null filter therefore
			// matches rows holding '' and not rows holding NULL, and Insert stores '' for unset
			// properties.
			param.Value = value ?? string.Empty;
			dbCmd.Parameters.Add(param);
		}

		/// <summary>
		/// 検索条件のパラメータ設定
		/// </summary>
		private void SetSelectParameters(IDbCommand dbCmd)
		{
			// Parameters are added under the same flags that Select and SelectOwn check when
			// appending conditions, so each placeholder in the SQL has a matching parameter. The
			// two places must stay in step.
			if (_REF_DTSelectFlag)
			{
				AddParameter(dbCmd, "@REF_DT", _REF_DT);
			}

			if (_INSTRUMENT_IDSelectFlag)
			{
				AddParameter(dbCmd, "@INSTRUMENT_ID", _INSTRUMENT_ID);
			}

			if (_PARA_TXTSelectFlag)
			{
				// PARA_TXT is compared with LIKE and ESCAPE '!', so its value goes through
				// ConvertUtil.EscapeLike before binding. The equality columns are bound as they
				// are.
				AddParameter(dbCmd, "@PARA_TXT", ConvertUtil.EscapeLike(_PARA_TXT));
			}
		}

		/// <summary>
		/// 全データ検索
		/// </summary>
		public DataTable Select()
		{
			DataTable dT = new DataTable();
			try
			{
				//SQL文
				string strSQL =
				"SELECT REF_DT,INSTRUMENT_ID,PARA_TXT " +
				"FROM PARA_CALC_TXT_TB ";

				//WHERE文
				string whereSQL =
				"WHERE 1=1";

				// WHERE 1=1 lets every flagged condition start with AND. Example: after REF_DT =
				// "A" and INSTRUMENT_ID = "B" are set, the clause becomes WHERE 1=1 AND REF_DT =
				// @REF_DT AND INSTRUMENT_ID = @INSTRUMENT_ID. With no property set, every row is
				// returned.
				if (_REF_DTSelectFlag)
				{
					whereSQL = whereSQL + " AND REF_DT = @REF_DT";
				}

				if (_INSTRUMENT_IDSelectFlag)
				{
					whereSQL = whereSQL + " AND INSTRUMENT_ID = @INSTRUMENT_ID";
				}

				if (_PARA_TXTSelectFlag)
				{
					whereSQL = whereSQL + " AND PARA_TXT LIKE @PARA_TXT ESCAPE '!'";
				}

				// 結合
				string sql = strSQL + whereSQL;

				// 取得実施
				System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(sql);
				// The parameters have to be on the adapter's SelectCommand before Fill runs the
				// query.
				SetSelectParameters(adapter.SelectCommand);
				adapter.Fill(dT);

				return dT;
			}
			catch (Exception e)
			{
				// Callers get a plain Exception carrying only the message. The original exception
				// type and stack trace are not passed on.
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// オブジェクトの該当データ検索
		/// </summary>
		public Int32 SelectOwn()
		{
			DataTable dT = new DataTable();
			try
			{
				//SQL文
				string strSQL =
				"SELECT REF_DT,INSTRUMENT_ID,PARA_TXT " +
				"FROM PARA_CALC_TXT_TB ";

				//WHERE文
				string whereSQL =
				"WHERE 1=1";

				if (_REF_DTSelectFlag)
				{
					whereSQL = whereSQL + " AND REF_DT = @REF_DT";
				}

				if (_INSTRUMENT_IDSelectFlag)
				{
					whereSQL = whereSQL + " AND INSTRUMENT_ID = @INSTRUMENT_ID";
				}

				if (_PARA_TXTSelectFlag)
				{
					whereSQL = whereSQL + " AND PARA_TXT LIKE @PARA_TXT ESCAPE '!'";
				}

				// 結合
				string sql = strSQL + whereSQL;

				// 取得実施
				System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(sql);
				SetSelectParameters(adapter.SelectCommand);
				adapter.Fill(dT);

				// テーブルデータをセット
				foreach (DataRow dr in dT.Select())
				{
					// Each row overwrites the fields in turn, so with several matches the object
					// keeps the last row. With no match the fields keep their earlier values, and
					// the select flags stay as they were.
					_REF_DT = Convert.ToString(dr[ "REF_DT" ]);
					_INSTRUMENT_ID = Convert.ToString(dr[ "INSTRUMENT_ID" ]);
					_PARA_TXT = Convert.ToString(dr[ "PARA_TXT" ]);
				}

				// The row count lets callers tell zero, one or several matches apart.
				return dT.Rows.Count;

			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// テーブル新規追加
		/// </summary>
		public bool Insert()
		{
			try
			{
				//SQL文
				string strSQL =
				"INSERT INTO PARA_CALC_TXT_TB " +
				"( REF_DT,INSTRUMENT_ID,PARA_TXT ) " +
				"VALUES " +
				"( @REF_DT,@INSTRUMENT_ID,@PARA_TXT ) ";

				// 取得実施
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);
				// Unset properties are null here, and AddParameter sends them as empty strings.
				AddParameter(dbCmd, "@REF_DT", REF_DT);
				AddParameter(dbCmd, "@INSTRUMENT_ID", INSTRUMENT_ID);
				AddParameter(dbCmd, "@PARA_TXT", PARA_TXT);
				dbCmd.ExecuteNonQuery();

				return true;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// テーブル更新
		/// </summary>
		public int Update()
		{
			try
			{
				//SQL文
				string strSQL =
				"UPDATE PARA_CALC_TXT_TB SET " +
				"REF_DT = @REF_DT," +
				"INSTRUMENT_ID = @INSTRUMENT_ID," +
				"PARA_TXT = @PARA_TXT " +
				"WHERE REF_DT = @REF_DT AND INSTRUMENT_ID = @INSTRUMENT_ID  " ;

				// 取得実施
				// The rows are found by date and instrument, the rows DeleteID removes, so a new
				// PARA_TXT replaces the stored one.
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);
				AddParameter(dbCmd, "@REF_DT", REF_DT);
				AddParameter(dbCmd, "@INSTRUMENT_ID", INSTRUMENT_ID);
				AddParameter(dbCmd, "@PARA_TXT", PARA_TXT);
				// This returns the count ExecuteNonQuery reports. A result of 0 means no row had
				// this date and instrument, and in that case no row is inserted.
				return dbCmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// レコード削除
		/// </summary>
		public bool Delete()
		{
			try
			{
				//SQL文
				string strSQL = "DELETE FROM PARA_CALC_TXT_TB WHERE REF_DT = @REF_DT AND INSTRUMENT_ID = @INSTRUMENT_ID AND PARA_TXT LIKE @PARA_TXT ESCAPE '!'  ";

				// 取得実施
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);
				AddParameter(dbCmd, "@REF_DT", REF_DT);
				AddParameter(dbCmd, "@INSTRUMENT_ID", INSTRUMENT_ID);
				// Unlike Update and DeleteID, the row must also match PARA_TXT through LIKE with
				// '!' as escape character. The text is escaped the same way as in
				// SetSelectParameters.
				AddParameter(dbCmd, "@PARA_TXT", ConvertUtil.EscapeLike(PARA_TXT));
				dbCmd.ExecuteNonQuery();

				return true;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}


		/// <summary>
		/// テーブルのクリア
		/// </summary>
		public static void TableClear()
		{
			try
			{
				//SQL文
				string strSQL = "DELETE FROM PARA_CALC_TXT_TB ";

				// 取得実施
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);
				// Every row is deleted but the table definition stays. DeleteAll runs the same
				// statement from an instance.
				dbCmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// DataRowからオブジェクト作成
		/// </summary>
		public static clsPARA_CALC_TXT_TB Create(DataRow dr)
		{
			try
			{
				clsPARA_CALC_TXT_TB clsPARA_CALC_TXT_TB = new clsPARA_CALC_TXT_TB();

				// Columns are read by position, so the row must hold REF_DT, INSTRUMENT_ID and
				// PARA_TXT in that order, as Select returns them. Convert.ToString turns DBNull
				// into an empty string.
				clsPARA_CALC_TXT_TB._REF_DT = Convert.ToString(dr[0]);
				clsPARA_CALC_TXT_TB._INSTRUMENT_ID = Convert.ToString(dr[1]);
				clsPARA_CALC_TXT_TB._PARA_TXT = Convert.ToString(dr[2]);
				return clsPARA_CALC_TXT_TB;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		public clsPARA_CALC_TXT_TB Clone()
		{
			try
			{
				clsPARA_CALC_TXT_TB clsPARA_CALC_TXT_TB = new clsPARA_CALC_TXT_TB();

				// Only the three values are copied. The clone starts with every select flag false
				// and no event handlers.
				clsPARA_CALC_TXT_TB._REF_DT = this._REF_DT;
				clsPARA_CALC_TXT_TB._INSTRUMENT_ID = this._INSTRUMENT_ID;
				clsPARA_CALC_TXT_TB._PARA_TXT = this._PARA_TXT;
				return clsPARA_CALC_TXT_TB;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}


		/// <summary>
		/// テーブル作成
		/// </summary>
		public static int TableCreate()
		{
			try
			{
				//SQL文
				string strSQL =
				"CREATE TABLE PARA_CALC_TXT_TB " +
				"( " +
				" REF_DT NVarChar(8), " +
				" INSTRUMENT_ID NChar(12), " +
				" PARA_TXT Text " +
				") ";

				// 取得実施
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);
				// INSTRUMENT_ID is NChar(12), a fixed-width type, so shorter IDs are stored padded
				// with trailing spaces. The returned value is what the provider reports for a DDL
				// statement, not a row count.
				return dbCmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}


		/// <summary>
		/// テーブル作成
		/// </summary>
		public static int TableCreate_MariaDB()
		{
			try
			{
				//SQL文
				string strSQL =
				"CREATE TABLE PARA_CALC_TXT_TB " +
				"( " +
				" REF_DT NVarChar(8), " +
				" INSTRUMENT_ID Char(12), " +
				" PARA_TXT Text " +
				") ";


				// 取得実施
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);
				// This creates the same table as TableCreate, except that INSTRUMENT_ID is
				// Char(12) instead of NChar(12).
				return dbCmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}
		
		/// <summary>
		/// テーブル削除
		/// </summary>
		public static int TableDelete()
		{
			try
			{
				//SQL文
				string strSQL =
				"DROP TABLE PARA_CALC_TXT_TB";

				// 取得実施
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);
				// The table and its definition are dropped, so TableCreate must run again before
				// any other method here can work.
				return dbCmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// idデータ削除
		/// </summary>
		public bool DeleteID(
			String inst_id,
			String refDateStr)
		{
			try
			{
				//SQL文
				string strSQL =
					"DELETE FROM  PARA_CALC_TXT_TB WHERE REF_DT = @REF_DT AND INSTRUMENT_ID = @INSTRUMENT_ID ";

				// 取得実施
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);
				// Only the arguments are used, not the object's fields or flags. The signature
				// takes the instrument first and the date second, and the bindings follow the
				// parameter names. Every row with that date and instrument is removed, whatever
				// its PARA_TXT.
				AddParameter(dbCmd, "@REF_DT", refDateStr);
				AddParameter(dbCmd, "@INSTRUMENT_ID", inst_id);
				dbCmd.ExecuteNonQuery();

				return true;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// データ全削除
		/// </summary>
		public bool DeleteAll()
		{
			try
			{
				//SQL文
				string strSQL =
					"DELETE FROM PARA_CALC_TXT_TB ";
				// 取得実施
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);
				// This returns true whenever the statement runs, even on an empty table. Failures
				// surface as the rethrown Exception.
				dbCmd.ExecuteNonQuery();

				return true;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}
	}
}
