/*
 * Maps rows of the PARA_CURVE_TB table to an object and runs its SQL: a search built from
 * whichever properties were assigned, insert, update and delete, and commands to create, empty or
 * drop the table. Each property setter marks a per-column flag, and CreateWhereSQL and
 * SetSelectParameters read the same flags in the same order, so the WHERE text and its parameters
 * stay paired. SelectOwn, Create, Insert and a successful Update store a Clone in _original, and
 * Update then uses that snapshot as the row to match, while Delete matches the current values
 * instead. Each instance method records its command text in QuaryLog_, and every method rethrows a
 * failure as a new Exception carrying only the message.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using System.ComponentModel;
namespace DatabaseLayer
{
	/// <summary>
	/// PARA_CURVE_TBテーブルのレコードをマッピングするクラスです。
	/// </summary>
	public class clsPARA_CURVE_TB:INotifyPropertyChanged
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
			// Checking for subscribers first keeps the call from throwing when nothing is
			// listening, as with objects made by Create or Clone.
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
				// Any assignment, even of null or of the same value, turns this column into a
				// search condition for Select and SelectOwn; the flag is never cleared, and the
				// event fires whether or not the value changed.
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
		/// PARA_CD
		/// </summary>
		private string _PARA_CD;

		/// <summary>
		/// PARA_CD
		/// </summary>
		private Boolean _PARA_CDSelectFlag;

		/// <summary>
		/// PARA_CD
		/// </summary>
		public string PARA_CD
		{
			set
			{
				// Same pattern as REF_DT: from now on PARA_CD = @PARA_CD is part of every search
				// this object runs.
				_PARA_CDSelectFlag = true;
				_PARA_CD = value;
				RaisePropertyChangedEvent("PARA_CD");
			}
			get
			{
				return _PARA_CD;
			}
		}

		/// <summary>
		/// PARA_NM
		/// </summary>
		private string _PARA_NM;

		/// <summary>
		/// PARA_NM
		/// </summary>
		private Boolean _PARA_NMSelectFlag;

		/// <summary>
		/// PARA_NM
		/// </summary>
		public string PARA_NM
		{
			set
			{
				_PARA_NMSelectFlag = true;
				_PARA_NM = value;
				RaisePropertyChangedEvent("PARA_NM");
			}
			get
			{
				return _PARA_NM;
			}
		}

		/// <summary>
		/// PARA_TYP
		/// </summary>
		private string _PARA_TYP;

		/// <summary>
		/// PARA_TYP
		/// </summary>
		private Boolean _PARA_TYPSelectFlag;

		/// <summary>
		/// PARA_TYP
		/// </summary>
		public string PARA_TYP
		{
			set
			{
				_PARA_TYPSelectFlag = true;
				_PARA_TYP = value;
				RaisePropertyChangedEvent("PARA_TYP");
			}
			get
			{
				return _PARA_TYP;
			}
		}

		/// <summary>
		/// MODEL_TYP
		/// </summary>
		private string _MODEL_TYP;

		/// <summary>
		/// MODEL_TYP
		/// </summary>
		private Boolean _MODEL_TYPSelectFlag;

		/// <summary>
		/// MODEL_TYP
		/// </summary>
		public string MODEL_TYP
		{
			set
			{
				_MODEL_TYPSelectFlag = true;
				_MODEL_TYP = value;
				RaisePropertyChangedEvent("MODEL_TYP");
			}
			get
			{
				return _MODEL_TYP;
			}
		}

		/// <summary>
		/// TENOR_SEQ
		/// </summary>
		private int _TENOR_SEQ;

		/// <summary>
		/// TENOR_SEQ
		/// </summary>
		private Boolean _TENOR_SEQSelectFlag;

		/// <summary>
		/// TENOR_SEQ
		/// </summary>
		public int TENOR_SEQ
		{
			set
			{
				// For an int column the flag is what separates an assigned 0 from the default 0;
				// only an assignment adds the condition.
				_TENOR_SEQSelectFlag = true;
				_TENOR_SEQ = value;
				RaisePropertyChangedEvent("TENOR_SEQ");
			}
			get
			{
				return _TENOR_SEQ;
			}
		}

		/// <summary>
		/// TENOR
		/// </summary>
		private string _TENOR;

		/// <summary>
		/// TENOR
		/// </summary>
		private Boolean _TENORSelectFlag;

		/// <summary>
		/// TENOR
		/// </summary>
		public string TENOR
		{
			set
			{
				_TENORSelectFlag = true;
				_TENOR = value;
				RaisePropertyChangedEvent("TENOR");
			}
			get
			{
				return _TENOR;
			}
		}

		/// <summary>
		/// VALUE
		/// </summary>
		private double _VALUE;

		/// <summary>
		/// VALUE
		/// </summary>
		private Boolean _VALUESelectFlag;

		/// <summary>
		/// VALUE
		/// </summary>
		public double VALUE
		{
			set
			{
				// Assigning VALUE adds an exact equality test on a double, so the stored Float
				// must equal this value exactly for a row to match.
				_VALUESelectFlag = true;
				_VALUE = value;
				RaisePropertyChangedEvent("VALUE");
			}
			get
			{
				return _VALUE;
			}
		}

		/// <summary>
		/// CALC_TYP
		/// </summary>
		private string _CALC_TYP;

		/// <summary>
		/// CALC_TYP
		/// </summary>
		private Boolean _CALC_TYPSelectFlag;

		/// <summary>
		/// CALC_TYP
		/// </summary>
		public string CALC_TYP
		{
			set
			{
				_CALC_TYPSelectFlag = true;
				_CALC_TYP = value;
				RaisePropertyChangedEvent("CALC_TYP");
			}
			get
			{
				return _CALC_TYP;
			}
		}

		/// <summary>
		/// 読込時の値(更新時の検索条件)
		/// </summary>
		private clsPARA_CURVE_TB _original;

		/// <summary>
		/// Holds the SQL text of the last command this object built, with @ placeholders rather
		/// than the values bound to them.
		/// </summary>
		private string _QuaryLog_;

		public string QuaryLog_
		{
			get { return _QuaryLog_; }

			set { _QuaryLog_ = value; }
		}

		/// <summary>
		/// 検索条件のWHERE文作成
		/// </summary>
		private string CreateWhereSQL()
		{
			//WHERE文
			string whereSQL =
			"WHERE 1=1";

			// Starting with 1=1 lets every column append its condition with AND, whichever comes
			// first; with no flags set the text stays WHERE 1=1 and matches every row. Example:
			// after setting PARA_CD and then TENOR_SEQ, the result is WHERE 1=1 AND PARA_CD =
			// @PARA_CD AND TENOR_SEQ = @TENOR_SEQ.
			if (_REF_DTSelectFlag)
			{
				whereSQL = whereSQL + " AND REF_DT = @REF_DT";
			}

			if (_PARA_CDSelectFlag)
			{
				whereSQL = whereSQL + " AND PARA_CD = @PARA_CD";
			}

			if (_PARA_NMSelectFlag)
			{
				whereSQL = whereSQL + " AND PARA_NM = @PARA_NM";
			}

			if (_PARA_TYPSelectFlag)
			{
				whereSQL = whereSQL + " AND PARA_TYP = @PARA_TYP";
			}

			if (_MODEL_TYPSelectFlag)
			{
				whereSQL = whereSQL + " AND MODEL_TYP = @MODEL_TYP";
			}

			if (_TENOR_SEQSelectFlag)
			{
				whereSQL = whereSQL + " AND TENOR_SEQ = @TENOR_SEQ";
			}

			if (_TENORSelectFlag)
			{
				whereSQL = whereSQL + " AND TENOR = @TENOR";
			}

			if (_VALUESelectFlag)
			{
				whereSQL = whereSQL + " AND VALUE = @VALUE";
			}

			if (_CALC_TYPSelectFlag)
			{
				whereSQL = whereSQL + " AND CALC_TYP = @CALC_TYP";
			}

			return whereSQL;
		}

		/// <summary>
		/// 検索条件のパラメータ設定
		/// </summary>
		private void SetSelectParameters(SqlCommand dbCmd)
		{
			// Tests the same flags as CreateWhereSQL, so each placeholder in the WHERE text gets
			// exactly one parameter. A flagged string column holding null is sent as an empty
			// string, so the condition compares with '' rather than testing for NULL.
			if (_REF_DTSelectFlag)
			{
				dbCmd.Parameters.Add(new SqlParameter("@REF_DT", (object)_REF_DT ?? string.Empty));
			}

			if (_PARA_CDSelectFlag)
			{
				dbCmd.Parameters.Add(new SqlParameter("@PARA_CD", (object)_PARA_CD ?? string.Empty));
			}

			if (_PARA_NMSelectFlag)
			{
				dbCmd.Parameters.Add(new SqlParameter("@PARA_NM", (object)_PARA_NM ?? string.Empty));
			}

			if (_PARA_TYPSelectFlag)
			{
				dbCmd.Parameters.Add(new SqlParameter("@PARA_TYP", (object)_PARA_TYP ?? string.Empty));
			}

			if (_MODEL_TYPSelectFlag)
			{
				dbCmd.Parameters.Add(new SqlParameter("@MODEL_TYP", (object)_MODEL_TYP ?? string.Empty));
			}

			if (_TENOR_SEQSelectFlag)
			{
				// Value-type columns have no null case, so they are boxed as they are.
				dbCmd.Parameters.Add(new SqlParameter("@TENOR_SEQ", (object)_TENOR_SEQ));
			}

			if (_TENORSelectFlag)
			{
				dbCmd.Parameters.Add(new SqlParameter("@TENOR", (object)_TENOR ?? string.Empty));
			}

			if (_VALUESelectFlag)
			{
				dbCmd.Parameters.Add(new SqlParameter("@VALUE", (object)_VALUE));
			}

			if (_CALC_TYPSelectFlag)
			{
				dbCmd.Parameters.Add(new SqlParameter("@CALC_TYP", (object)_CALC_TYP ?? string.Empty));
			}
		}

		/// <summary>
		/// クラスに設定した条件で全データ検索
		/// </summary>
		public DataTable Select()
		{
			// Returns a new table with the nine columns in SELECT order; the object's own fields
			// are not changed.
			DataTable dT = new DataTable();
			try
			{
				//SQL文
				string strSQL =
				"SELECT REF_DT,PARA_CD,PARA_NM,PARA_TYP,MODEL_TYP,TENOR_SEQ,TENOR,VALUE,CALC_TYP " +
				"FROM PARA_CURVE_TB ";

				//WHERE文
				string whereSQL = CreateWhereSQL();

				// オブジェクト作成
				SqlCommand dbCmd = new SqlCommand(strSQL + whereSQL, DataBaseConnection.SqlConnection_);
				SetSelectParameters(dbCmd);

				// Set before execution, so the text is kept even if Fill throws.
				QuaryLog_ = dbCmd.CommandText;

				// Fill opens the connection if it is closed and closes it again afterwards, and
				// leaves it open if it was already open.
				SqlDataAdapter adapter = new SqlDataAdapter(dbCmd);

				// 追加
				adapter.Fill(dT);

				return dT;
			}
			catch (Exception e)
			{
				// Only the message is kept: the original exception type, inner exception and stack
				// trace are dropped. The same holds in every method below.
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// オブジェクトの該当データ検索
		/// </summary>
		public Int32 SelectOwn()
		{
			// Searches as Select does, then copies the result into this object and returns the
			// number of rows found.
			DataTable dT = new DataTable();
			try
			{
				//SQL文
				string strSQL =
				"SELECT REF_DT,PARA_CD,PARA_NM,PARA_TYP,MODEL_TYP,TENOR_SEQ,TENOR,VALUE,CALC_TYP " +
				"FROM PARA_CURVE_TB ";

				//WHERE文
				string whereSQL = CreateWhereSQL();

				// オブジェクト作成
				SqlCommand dbCmd = new SqlCommand(strSQL + whereSQL, DataBaseConnection.SqlConnection_);
				SetSelectParameters(dbCmd);

				QuaryLog_ = dbCmd.CommandText;

				SqlDataAdapter adapter = new SqlDataAdapter(dbCmd);

				// 追加
				adapter.Fill(dT);

				// テーブルデータをセット
				foreach (DataRow dr in dT.Select())
				{
					_REF_DT = Convert.ToString(dr[ "REF_DT" ]);
					_PARA_CD = Convert.ToString(dr[ "PARA_CD" ]);
					_PARA_NM = Convert.ToString(dr[ "PARA_NM" ]);
					_PARA_TYP = Convert.ToString(dr[ "PARA_TYP" ]);
					_MODEL_TYP = Convert.ToString(dr[ "MODEL_TYP" ]);
					_TENOR_SEQ = Convert.ToInt32(dr[ "TENOR_SEQ" ]);
					_TENOR = Convert.ToString(dr[ "TENOR" ]);
					_VALUE = Convert.ToDouble(dr[ "VALUE" ]);
					_CALC_TYP = Convert.ToString(dr[ "CALC_TYP" ]);
				}

				if (dT.Rows.Count > 0)
				{
					// With zero rows the fields and any earlier snapshot stay as they were;
					// otherwise the loaded values become the match keys for a later Update.
					_original = Clone();
				}

				return dT.Rows.Count;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// テーブルに新規追加
		/// </summary>
		public bool Insert()
		{
			// Writes all nine properties regardless of the select flags; it returns true, and any
			// failure surfaces as an exception.
			try
			{
				//SQL文
				string strSQL =
				"INSERT INTO PARA_CURVE_TB " +
				"( REF_DT,PARA_CD,PARA_NM,PARA_TYP,MODEL_TYP,TENOR_SEQ,TENOR,VALUE,CALC_TYP ) " +
				"VALUES " +
				"( @REF_DT,@PARA_CD,@PARA_NM,@PARA_TYP,@MODEL_TYP,@TENOR_SEQ,@TENOR,@VALUE,@CALC_TYP ) ";

				// オブジェクト作成
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);

				// get_dbcommand must return a SqlCommand here, because SqlParameterCollection
				// accepts only SqlParameter. Nulls are not replaced as they are in
				// SetSelectParameters; they are sent as DBNull and stored as NULL.
				dbCmd.Parameters.Add(new SqlParameter("@REF_DT", (object)REF_DT ?? DBNull.Value));
				dbCmd.Parameters.Add(new SqlParameter("@PARA_CD", (object)PARA_CD ?? DBNull.Value));
				dbCmd.Parameters.Add(new SqlParameter("@PARA_NM", (object)PARA_NM ?? DBNull.Value));
				dbCmd.Parameters.Add(new SqlParameter("@PARA_TYP", (object)PARA_TYP ?? DBNull.Value));
				dbCmd.Parameters.Add(new SqlParameter("@MODEL_TYP", (object)MODEL_TYP ?? DBNull.Value));
				dbCmd.Parameters.Add(new SqlParameter("@TENOR_SEQ", TENOR_SEQ));
				dbCmd.Parameters.Add(new SqlParameter("@TENOR", (object)TENOR ?? DBNull.Value));
				dbCmd.Parameters.Add(new SqlParameter("@VALUE", VALUE));
				dbCmd.Parameters.Add(new SqlParameter("@CALC_TYP", (object)CALC_TYP ?? DBNull.Value));
				QuaryLog_ = dbCmd.CommandText;

				dbCmd.ExecuteNonQuery();
				// After the insert the snapshot holds the inserted values, so an Update right
				// after targets this row.
				_original = Clone();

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
			// Sets every column to the current values in rows whose nine columns equal the
			// snapshot, and returns the number of rows changed.
			try
			{
				//SQL文
				string strSQL =
				"UPDATE PARA_CURVE_TB SET " +
				"REF_DT = @REF_DT," +
				"PARA_CD = @PARA_CD," +
				"PARA_NM = @PARA_NM," +
				"PARA_TYP = @PARA_TYP," +
				"MODEL_TYP = @MODEL_TYP," +
				"TENOR_SEQ = @TENOR_SEQ," +
				"TENOR = @TENOR," +
				"VALUE = @VALUE," +
				"CALC_TYP = @CALC_TYP " +
				"WHERE REF_DT = @ORG_REF_DT AND PARA_CD = @ORG_PARA_CD AND PARA_NM = @ORG_PARA_NM AND PARA_TYP = @ORG_PARA_TYP AND MODEL_TYP = @ORG_MODEL_TYP AND TENOR_SEQ = @ORG_TENOR_SEQ AND TENOR = @ORG_TENOR AND VALUE = @ORG_VALUE AND CALC_TYP = @ORG_CALC_TYP  ";

				// オブジェクト作成
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);

				// Without a snapshot, as for an object filled only through setters, the current
				// values serve as both the new values and the match keys. Example: after SelectOwn
				// loads TENOR_SEQ 3 and the caller sets TENOR_SEQ to 4, the WHERE uses 3 and the
				// SET writes 4.
				clsPARA_CURVE_TB org = _original ?? this;
				dbCmd.Parameters.Add(new SqlParameter("@ORG_REF_DT", org.REF_DT));
				dbCmd.Parameters.Add(new SqlParameter("@ORG_PARA_CD", org.PARA_CD));
				dbCmd.Parameters.Add(new SqlParameter("@ORG_PARA_NM", org.PARA_NM));
				dbCmd.Parameters.Add(new SqlParameter("@ORG_PARA_TYP", org.PARA_TYP));
				dbCmd.Parameters.Add(new SqlParameter("@ORG_MODEL_TYP", org.MODEL_TYP));
				dbCmd.Parameters.Add(new SqlParameter("@ORG_TENOR_SEQ", org.TENOR_SEQ));
				dbCmd.Parameters.Add(new SqlParameter("@ORG_TENOR", org.TENOR));
				dbCmd.Parameters.Add(new SqlParameter("@ORG_VALUE", org.VALUE));
				dbCmd.Parameters.Add(new SqlParameter("@ORG_CALC_TYP", org.CALC_TYP));
				dbCmd.Parameters.Add(new SqlParameter("@REF_DT", REF_DT));
				dbCmd.Parameters.Add(new SqlParameter("@PARA_CD", PARA_CD));
				dbCmd.Parameters.Add(new SqlParameter("@PARA_NM", PARA_NM));
				dbCmd.Parameters.Add(new SqlParameter("@PARA_TYP", PARA_TYP));
				dbCmd.Parameters.Add(new SqlParameter("@MODEL_TYP", MODEL_TYP));
				dbCmd.Parameters.Add(new SqlParameter("@TENOR_SEQ", TENOR_SEQ));
				dbCmd.Parameters.Add(new SqlParameter("@TENOR", TENOR));
				dbCmd.Parameters.Add(new SqlParameter("@VALUE", VALUE));
				dbCmd.Parameters.Add(new SqlParameter("@CALC_TYP", CALC_TYP));
				QuaryLog_ = dbCmd.CommandText;

				int count = dbCmd.ExecuteNonQuery();
				// When no row matched, the old snapshot is kept, so a retry still targets the same
				// row.
				if (count > 0)
				{
					_original = Clone();
				}
				return count;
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
			// Matches on the current property values, not on the snapshot, so changing properties
			// after loading points the delete at a different row. The snapshot is left as it is,
			// and the result is true even when no row was removed.
			try
			{
				//SQL文
				string strSQL = "DELETE FROM PARA_CURVE_TB WHERE REF_DT = @REF_DT AND PARA_CD = @PARA_CD AND PARA_NM = @PARA_NM AND PARA_TYP = @PARA_TYP AND MODEL_TYP = @MODEL_TYP AND TENOR_SEQ = @TENOR_SEQ AND TENOR = @TENOR AND VALUE = @VALUE AND CALC_TYP = @CALC_TYP  ";

				// オブジェクト作成
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);

				dbCmd.Parameters.Add(new SqlParameter("@REF_DT", REF_DT));
				dbCmd.Parameters.Add(new SqlParameter("@PARA_CD", PARA_CD));
				dbCmd.Parameters.Add(new SqlParameter("@PARA_NM", PARA_NM));
				dbCmd.Parameters.Add(new SqlParameter("@PARA_TYP", PARA_TYP));
				dbCmd.Parameters.Add(new SqlParameter("@MODEL_TYP", MODEL_TYP));
				dbCmd.Parameters.Add(new SqlParameter("@TENOR_SEQ", TENOR_SEQ));
				dbCmd.Parameters.Add(new SqlParameter("@TENOR", TENOR));
				dbCmd.Parameters.Add(new SqlParameter("@VALUE", VALUE));
				dbCmd.Parameters.Add(new SqlParameter("@CALC_TYP", CALC_TYP));
				QuaryLog_ = dbCmd.CommandText;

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
			// Static, so it runs without an instance and ignores any select flags.
			try
			{
				//SQL文
				string strSQL = "DELETE FROM PARA_CURVE_TB ";

				// 取得実施
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);
				// This empties the table but keeps it.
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
		public static clsPARA_CURVE_TB Create(DataRow dr)
		{
			try
			{
				// Reads columns by position 0 to 8, so the row must follow the column order of the
				// SELECT in Select, as rows from its DataTable do.
				clsPARA_CURVE_TB clsPARA_CURVE_TB = new clsPARA_CURVE_TB();

				clsPARA_CURVE_TB._REF_DT = Convert.ToString(dr[0]);
				clsPARA_CURVE_TB._PARA_CD = Convert.ToString(dr[1]);
				clsPARA_CURVE_TB._PARA_NM = Convert.ToString(dr[2]);
				clsPARA_CURVE_TB._PARA_TYP = Convert.ToString(dr[3]);
				clsPARA_CURVE_TB._MODEL_TYP = Convert.ToString(dr[4]);
				clsPARA_CURVE_TB._TENOR_SEQ = Convert.ToInt32(dr[5]);
				clsPARA_CURVE_TB._TENOR = Convert.ToString(dr[6]);
				clsPARA_CURVE_TB._VALUE = Convert.ToDouble(dr[7]);
				clsPARA_CURVE_TB._CALC_TYP = Convert.ToString(dr[8]);
				// The new object has no select flags set, so this snapshot is its only link to the
				// source row; Update on it matches that row.
				clsPARA_CURVE_TB._original = clsPARA_CURVE_TB.Clone();
				return clsPARA_CURVE_TB;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		/// <summary>
		/// オブジェクトの複製
		/// </summary>
		public clsPARA_CURVE_TB Clone()
		{
			try
			{
				// Copies only the nine column values. Select flags, the snapshot, QuaryLog_ and
				// event subscribers are not carried over, so a Select on the copy matches every
				// row.
				clsPARA_CURVE_TB clsPARA_CURVE_TB = new clsPARA_CURVE_TB();

				clsPARA_CURVE_TB._REF_DT = this._REF_DT;
				clsPARA_CURVE_TB._PARA_CD = this._PARA_CD;
				clsPARA_CURVE_TB._PARA_NM = this._PARA_NM;
				clsPARA_CURVE_TB._PARA_TYP = this._PARA_TYP;
				clsPARA_CURVE_TB._MODEL_TYP = this._MODEL_TYP;
				clsPARA_CURVE_TB._TENOR_SEQ = this._TENOR_SEQ;
				clsPARA_CURVE_TB._TENOR = this._TENOR;
				clsPARA_CURVE_TB._VALUE = this._VALUE;
				clsPARA_CURVE_TB._CALC_TYP = this._CALC_TYP;
				return clsPARA_CURVE_TB;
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
				"CREATE TABLE PARA_CURVE_TB " +
				"( " +
				" REF_DT NVarChar(8), " +
				" PARA_CD NVarChar(12), " +
				" PARA_NM NVarChar(12), " +
				" PARA_TYP NVarChar(12), " +
				" MODEL_TYP NVarChar(12), " +
				" TENOR_SEQ Int, " +
				" TENOR NVarChar(4), " +
				" VALUE Float, " +
				" CALC_TYP NVarChar(12) " +
				") ";

				// 取得実施
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);
				// For a statement like CREATE TABLE, SqlCommand.ExecuteNonQuery returns -1, so the
				// result is not a row count; if the table already exists, the command fails and
				// the error is rethrown.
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
				"DROP TABLE PARA_CURVE_TB";

				// 取得実施
				IDbCommand dbCmd = ConnectionManager.get_dbcommand(strSQL);
				// Drops the table along with its rows; as with TableCreate, success returns -1,
				// and a missing table raises an error that is rethrown.
				return dbCmd.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}
	}
}
