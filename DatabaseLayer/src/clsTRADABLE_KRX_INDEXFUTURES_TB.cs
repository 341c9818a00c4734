/*
 * Maps rows of the TRADABLE_KRX_INDEXFUTURES_TB table to one object with seven column values and
 * provides select, insert, update, delete and table DDL against it. Each property setter also
 * raises a select flag, and Select and SelectOwn build their WHERE clause only from flagged
 * columns. Insert, SelectOwn, Create and a successful Update store a Clone in _Original, and
 * Update matches the row by that snapshot rather than by the current values. Every query goes
 * through ConnectionManager for its adapter or command, and every failure is rethrown as a plain
 * System.Exception carrying only the message.
 */
using System;
using System.Data;

namespace DatabaseLayer
{

	public class clsTRADABLE_KRX_INDEXFUTURES_TB : System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		///  INST_KRX_CD NVarChar(12)
		/// </summary>
		private string _INST_KRX_CD;
		/// <summary>
		/// Set to true by the INST_KRX_CD setter; there is no code that resets it, so once set the
		/// column stays a filter for every later Select or SelectOwn on this instance. The other
		/// SelectFlag fields follow the same rule for their columns.
		/// </summary>
		private bool _INST_KRX_CDSelectFlag;

		/// <summary>
		///  INST_NM NVarChar(50)
		/// </summary>
		private string _INST_NM;
		private bool _INST_NMSelectFlag;

		/// <summary>
		///  EFFECTIVE_DT NChar(8)
		/// </summary>
		private string _EFFECTIVE_DT;
		private bool _EFFECTIVE_DTSelectFlag;

		/// <summary>
		///  MATURITY_DT NChar(8)
		/// </summary>
		private string _MATURITY_DT;
		private bool _MATURITY_DTSelectFlag;

		/// <summary>
		///  UNDERLYING_CD NVarChar(12)
		/// </summary>
		private string _UNDERLYING_CD;
		private bool _UNDERLYING_CDSelectFlag;

		/// <summary>
		///  INDEX_MULTIPLIER Int
		/// </summary>
		private int _INDEX_MULTIPLIER;
		private bool _INDEX_MULTIPLIERSelectFlag;

		/// <summary>
		///  BROKER_CD NVarChar(12)
		/// </summary>
		private string _BROKER_CD;
		private bool _BROKER_CDSelectFlag;

		/// <summary>
		/// Values as last read from or written to the database; Update matches the row on these.
		/// </summary>
		private clsTRADABLE_KRX_INDEXFUTURES_TB _Original;

		/// <summary>
		/// A new instance has every select flag false, so calling Select before setting any
		/// property returns the whole table.
		/// </summary>
		public clsTRADABLE_KRX_INDEXFUTURES_TB()
		{
		}

		/// <summary>
		/// Snapshots the current column values so a later Update can find the row by them even
		/// after the properties are changed.
		/// </summary>
		private void KeepOriginal()
		{
			_Original = Clone();
		}

		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChangedEvent(string propertyName)
		{
			// Copying the delegate to a local first means an unsubscribe on another thread between
			// the null check and the call cannot leave it null.
			System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChanged;
			if (handler != null)
			{
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// A null value is sent as an empty string, so a null string property filters, inserts and
		/// matches as '' rather than as SQL NULL.
		/// </summary>
		private static void AddParameter(System.Data.IDbCommand Cmd, string name, object value)
		{
			System.Data.IDbDataParameter Param = Cmd.CreateParameter();
			Param.ParameterName = name;
			Param.Value = value ?? string.Empty;
			Cmd.Parameters.Add(Param);
		}

		/// <summary>
		/// SqlConnection myDatabase
		/// </summary>
		public static System.Data.SqlClient.SqlConnection SqlConnection_{ get; set; }

		/// <summary>
		/// SqlTransaction myDatabase
		/// </summary>
		public static System.Data.SqlClient.SqlTransaction SqlTransaction_{ get; set; }


		/// <summary>
		/// Every setter flags its column even when given the same value or null, and fires
		/// PropertyChanged with the column name; code that writes the private fields directly skips
		/// both.
		/// </summary>
		public string INST_KRX_CD
		{
			get
			{
				return _INST_KRX_CD;
			}
			set
			{
				_INST_KRX_CDSelectFlag = true;
				_INST_KRX_CD = value;
				RaisePropertyChangedEvent("INST_KRX_CD");
			}
		}

		public string INST_NM
		{
			get
			{
				return _INST_NM;
			}
			set
			{
				_INST_NMSelectFlag = true;
				_INST_NM = value;
				RaisePropertyChangedEvent("INST_NM");
			}
		}

		public string EFFECTIVE_DT
		{
			get
			{
				return _EFFECTIVE_DT;
			}
			set
			{
				_EFFECTIVE_DTSelectFlag = true;
				_EFFECTIVE_DT = value;
				RaisePropertyChangedEvent("EFFECTIVE_DT");
			}
		}

		public string MATURITY_DT
		{
			get
			{
				return _MATURITY_DT;
			}
			set
			{
				_MATURITY_DTSelectFlag = true;
				_MATURITY_DT = value;
				RaisePropertyChangedEvent("MATURITY_DT");
			}
		}

		public string UNDERLYING_CD
		{
			get
			{
				return _UNDERLYING_CD;
			}
			set
			{
				_UNDERLYING_CDSelectFlag = true;
				_UNDERLYING_CD = value;
				RaisePropertyChangedEvent("UNDERLYING_CD");
			}
		}

		/// <summary>
		/// Being an int, this column defaults to 0, and once flagged it adds INDEX_MULTIPLIER = 0
		/// to the filter unless set otherwise.
		/// </summary>
		public int INDEX_MULTIPLIER
		{
			get
			{
				return _INDEX_MULTIPLIER;
			}
			set
			{
				_INDEX_MULTIPLIERSelectFlag = true;
				_INDEX_MULTIPLIER = value;
				RaisePropertyChangedEvent("INDEX_MULTIPLIER");
			}
		}

		public string BROKER_CD
		{
			get
			{
				return _BROKER_CD;
			}
			set
			{
				_BROKER_CDSelectFlag = true;
				_BROKER_CD = value;
				RaisePropertyChangedEvent("BROKER_CD");
			}
		}

		/// <summary>
		/// Error Message : Query
		/// </summary>
		public string QuaryLog_{ get; set; }

		/// <summary>
		/// DataAdapter -> DataTable : 참조된 컬럼만 포함, 참조되지 않은 경우 채워지지 않음
		/// </summary>
		public System.Data.DataTable Select()
		{
			System.Data.DataTable Dtbl = new System.Data.DataTable();
			try
			{
				string Qry, Con;

				Qry = "SELECT INST_KRX_CD,INST_NM,EFFECTIVE_DT,MATURITY_DT,UNDERLYING_CD,INDEX_MULTIPLIER,BROKER_CD FROM TRADABLE_KRX_INDEXFUTURES_TB ";
				// The always-true "1=1" lets each flagged column be appended uniformly with " AND
				// ..." whether or not it is the first condition.
				Con = "WHERE 1=1";
				if (_INST_KRX_CDSelectFlag == true)
					Con = Con + " AND INST_KRX_CD = @INST_KRX_CD";
				if (_INST_NMSelectFlag == true)
					Con = Con + " AND INST_NM = @INST_NM";
				if (_EFFECTIVE_DTSelectFlag == true)
					Con = Con + " AND EFFECTIVE_DT = @EFFECTIVE_DT";
				if (_MATURITY_DTSelectFlag == true)
					Con = Con + " AND MATURITY_DT = @MATURITY_DT";
				if (_UNDERLYING_CDSelectFlag == true)
					Con = Con + " AND UNDERLYING_CD = @UNDERLYING_CD";
				if (_INDEX_MULTIPLIERSelectFlag == true)
					Con = Con + " AND INDEX_MULTIPLIER = @INDEX_MULTIPLIER";
				if (_BROKER_CDSelectFlag == true)
					Con = Con + " AND BROKER_CD = @BROKER_CD";

				// Parameters are added under the same flags as the conditions, so each placeholder
				// in the WHERE text has exactly one matching parameter.
				System.Data.Common.DbDataAdapter Adapter = ConnectionManager.get_adapter(Qry + Con);
				if (_INST_KRX_CDSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@INST_KRX_CD", _INST_KRX_CD);
				if (_INST_NMSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@INST_NM", _INST_NM);
				if (_EFFECTIVE_DTSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@EFFECTIVE_DT", _EFFECTIVE_DT);
				if (_MATURITY_DTSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@MATURITY_DT", _MATURITY_DT);
				if (_UNDERLYING_CDSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@UNDERLYING_CD", _UNDERLYING_CD);
				if (_INDEX_MULTIPLIERSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@INDEX_MULTIPLIER", _INDEX_MULTIPLIER);
				if (_BROKER_CDSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@BROKER_CD", _BROKER_CD);
				Adapter.Fill(Dtbl);
				return Dtbl;
			}
			catch (System.Exception E)
			{
				throw new System.Exception(E.Message);
			}
		}

		/// <summary>
		/// DataAdapter -> DataTable : 참조된 컬럼만 멤버에 반영, 참조되지 않은 경우 전역멤버 그대로 유지, 반환되는 값은 영향을 받은 row 수
		/// 가장 첫번째 row 만 반영(ex. 검색 결과가 두건이면 첫번째 건만 멤버에 반영)
		/// </summary>
		public int SelectOwn()
		{
			// Same filter construction as Select, but the result is copied into this object's
			// fields instead of being returned.
			System.Data.DataTable Dtbl = new System.Data.DataTable();
			try
			{
				string Qry, Con;

				Qry = "SELECT INST_KRX_CD,INST_NM,EFFECTIVE_DT,MATURITY_DT,UNDERLYING_CD,INDEX_MULTIPLIER,BROKER_CD FROM TRADABLE_KRX_INDEXFUTURES_TB ";
				Con = "WHERE 1=1";
				if (_INST_KRX_CDSelectFlag == true)
					Con = Con + " AND INST_KRX_CD = @INST_KRX_CD";
				if (_INST_NMSelectFlag == true)
					Con = Con + " AND INST_NM = @INST_NM";
				if (_EFFECTIVE_DTSelectFlag == true)
					Con = Con + " AND EFFECTIVE_DT = @EFFECTIVE_DT";
				if (_MATURITY_DTSelectFlag == true)
					Con = Con + " AND MATURITY_DT = @MATURITY_DT";
				if (_UNDERLYING_CDSelectFlag == true)
					Con = Con + " AND UNDERLYING_CD = @UNDERLYING_CD";
				if (_INDEX_MULTIPLIERSelectFlag == true)
					Con = Con + " AND INDEX_MULTIPLIER = @INDEX_MULTIPLIER";
				if (_BROKER_CDSelectFlag == true)
					Con = Con + " AND BROKER_CD = @BROKER_CD";

				System.Data.Common.DbDataAdapter Adapter = ConnectionManager.get_adapter(Qry + Con);
				if (_INST_KRX_CDSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@INST_KRX_CD", _INST_KRX_CD);
				if (_INST_NMSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@INST_NM", _INST_NM);
				if (_EFFECTIVE_DTSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@EFFECTIVE_DT", _EFFECTIVE_DT);
				if (_MATURITY_DTSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@MATURITY_DT", _MATURITY_DT);
				if (_UNDERLYING_CDSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@UNDERLYING_CD", _UNDERLYING_CD);
				if (_INDEX_MULTIPLIERSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@INDEX_MULTIPLIER", _INDEX_MULTIPLIER);
				if (_BROKER_CDSelectFlag == true)
					AddParameter(Adapter.SelectCommand, "@BROKER_CD", _BROKER_CD);
				Adapter.Fill(Dtbl);
				// Results are read by position 0 to 6, so the SELECT column list must keep this
				// order. Writing the private fields leaves flags and PropertyChanged untouched;
				// Convert.ToInt32 on a DBNull multiplier throws.
				foreach (System.Data.DataRow R in Dtbl.Select())
				{
					_INST_KRX_CD = System.Convert.ToString(R[0]);
					_INST_NM = System.Convert.ToString(R[1]);
					_EFFECTIVE_DT = System.Convert.ToString(R[2]);
					_MATURITY_DT = System.Convert.ToString(R[3]);
					_UNDERLYING_CD = System.Convert.ToString(R[4]);
					_INDEX_MULTIPLIER = System.Convert.ToInt32(R[5]);
					_BROKER_CD = System.Convert.ToString(R[6]);
				}
				// With zero rows the fields keep their earlier values and the snapshot is not
				// replaced.
				if (Dtbl.Rows.Count > 0)
					KeepOriginal();
				return Dtbl.Rows.Count;
			}
			catch (System.Exception E)
			{
				throw new System.Exception(E.Message);
			}
		}

		/// <summary>
		/// inserts rows into the database : true(succeed) or false(failure)
		/// </summary>
		public bool Insert()
		{
			// This method returns true or throws; a false result is never produced.
			try
			{
				string Qry;

				Qry = "INSERT INTO TRADABLE_KRX_INDEXFUTURES_TB ( INST_KRX_CD,INST_NM,EFFECTIVE_DT,MATURITY_DT,UNDERLYING_CD,INDEX_MULTIPLIER,BROKER_CD ) VALUES ( @INST_KRX_CD,@INST_NM,@EFFECTIVE_DT,@MATURITY_DT,@UNDERLYING_CD,@INDEX_MULTIPLIER,@BROKER_CD ) ";
				System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(Qry);
				AddParameter(Cmd, "@INST_KRX_CD", INST_KRX_CD);
				AddParameter(Cmd, "@INST_NM", INST_NM);
				AddParameter(Cmd, "@EFFECTIVE_DT", EFFECTIVE_DT);
				AddParameter(Cmd, "@MATURITY_DT", MATURITY_DT);
				AddParameter(Cmd, "@UNDERLYING_CD", UNDERLYING_CD);
				AddParameter(Cmd, "@INDEX_MULTIPLIER", INDEX_MULTIPLIER);
				AddParameter(Cmd, "@BROKER_CD", BROKER_CD);
				Cmd.ExecuteNonQuery();
				// The snapshot now equals the stored row, so an immediate Update will locate it.
				KeepOriginal();
				return true;
			}
			catch (System.Exception E)
			{
				throw new System.Exception(E.Message);
			}
		}

		/// <summary>
		/// inserts row into the database after parsing the line
		/// </summary>
		public bool InsertFromText(string line, char delimiter)
		{
			try
			{
				// A line must split into at least seven fields or the indexing below throws; extra
				// fields are ignored. For example "A,B,C,D,E,7,F" split on ',' gives seven fields
				// and sets INDEX_MULTIPLIER to 7.
				string[] args = line.Split(delimiter);

				// Going through the setters flags all seven columns, so a later Select on this
				// same instance filters on every one of them.
				INST_KRX_CD = args[0];
				INST_NM = args[1];
				EFFECTIVE_DT = args[2];
				MATURITY_DT = args[3];
				UNDERLYING_CD = args[4];
				INDEX_MULTIPLIER = System.Convert.ToInt32(args[5]);
				BROKER_CD = args[6];

				Insert();
				return true;
			}
			catch (System.Exception E)
			{
				throw new System.Exception(E.Message);
			}
		}

		/// <summary>
		/// Update : 반환되는 값은 영향을 받은 row 수
		/// </summary>
		public int Update()
		{
			try
			{
				string Qry;

				// Without a prior snapshot, the current values become the match key, so the WHERE
				// clause looks for a row already equal to the new values.
				if (_Original == null)
					KeepOriginal();
				// The row is matched on all seven original values; the table has no key, so every
				// identical row is updated, and a column holding NULL never satisfies "=".
				Qry = "UPDATE TRADABLE_KRX_INDEXFUTURES_TB SET INST_KRX_CD = @INST_KRX_CD,INST_NM = @INST_NM,EFFECTIVE_DT = @EFFECTIVE_DT,MATURITY_DT = @MATURITY_DT,UNDERLYING_CD = @UNDERLYING_CD,INDEX_MULTIPLIER = @INDEX_MULTIPLIER,BROKER_CD = @BROKER_CD WHERE INST_KRX_CD = @O_INST_KRX_CD AND INST_NM = @O_INST_NM AND EFFECTIVE_DT = @O_EFFECTIVE_DT AND MATURITY_DT = @O_MATURITY_DT AND UNDERLYING_CD = @O_UNDERLYING_CD AND INDEX_MULTIPLIER = @O_INDEX_MULTIPLIER AND BROKER_CD = @O_BROKER_CD  ";
				System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(Qry);
				AddParameter(Cmd, "@INST_KRX_CD", INST_KRX_CD);
				AddParameter(Cmd, "@INST_NM", INST_NM);
				AddParameter(Cmd, "@EFFECTIVE_DT", EFFECTIVE_DT);
				AddParameter(Cmd, "@MATURITY_DT", MATURITY_DT);
				AddParameter(Cmd, "@UNDERLYING_CD", UNDERLYING_CD);
				AddParameter(Cmd, "@INDEX_MULTIPLIER", INDEX_MULTIPLIER);
				AddParameter(Cmd, "@BROKER_CD", BROKER_CD);
				AddParameter(Cmd, "@O_INST_KRX_CD", _Original._INST_KRX_CD);
				AddParameter(Cmd, "@O_INST_NM", _Original._INST_NM);
				AddParameter(Cmd, "@O_EFFECTIVE_DT", _Original._EFFECTIVE_DT);
				AddParameter(Cmd, "@O_MATURITY_DT", _Original._MATURITY_DT);
				AddParameter(Cmd, "@O_UNDERLYING_CD", _Original._UNDERLYING_CD);
				AddParameter(Cmd, "@O_INDEX_MULTIPLIER", _Original._INDEX_MULTIPLIER);
				AddParameter(Cmd, "@O_BROKER_CD", _Original._BROKER_CD);
				int Count = Cmd.ExecuteNonQuery();
				// On zero rows the snapshot is kept, so a retry still targets the old values; on
				// success the new values become the key for the next Update.
				if (Count > 0)
					KeepOriginal();
				return Count;
			}
			catch (System.Exception E)
			{
				throw new System.Exception(E.Message);
			}
		}

		/// <summary>
		/// delete rows into the database : true(succeed) or false(failure)
		/// </summary>
		public bool Delete()
		{
			try
			{
				string Qry;

				// Unlike Update, the match uses the current property values, not the snapshot, so
				// changing a property before Delete targets a different row. All identical rows
				// are removed.
				Qry = "DELETE FROM TRADABLE_KRX_INDEXFUTURES_TB WHERE INST_KRX_CD = @INST_KRX_CD AND INST_NM = @INST_NM AND EFFECTIVE_DT = @EFFECTIVE_DT AND MATURITY_DT = @MATURITY_DT AND UNDERLYING_CD = @UNDERLYING_CD AND INDEX_MULTIPLIER = @INDEX_MULTIPLIER AND BROKER_CD = @BROKER_CD  ";
				System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(Qry);
				AddParameter(Cmd, "@INST_KRX_CD", INST_KRX_CD);
				AddParameter(Cmd, "@INST_NM", INST_NM);
				AddParameter(Cmd, "@EFFECTIVE_DT", EFFECTIVE_DT);
				AddParameter(Cmd, "@MATURITY_DT", MATURITY_DT);
				AddParameter(Cmd, "@UNDERLYING_CD", UNDERLYING_CD);
				AddParameter(Cmd, "@INDEX_MULTIPLIER", INDEX_MULTIPLIER);
				AddParameter(Cmd, "@BROKER_CD", BROKER_CD);
				// The affected-row count is discarded; true is returned even when no row matched.
				Cmd.ExecuteNonQuery();
				return true;
			}
			catch (System.Exception E)
			{
				throw new System.Exception(E.Message);
			}
		}

		/// <summary>
		/// 테이블 전체 삭제
		/// </summary>
		public static void TableClear()
		{
			try
			{
				string Qry;

				// Removes every row but leaves the table itself in place, unlike TableDelete which
				// drops it.
				Qry = "DELETE FROM TRADABLE_KRX_INDEXFUTURES_TB ";
				System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(Qry);
				Cmd.ExecuteNonQuery();
				return;
			}
			catch (System.Exception E)
			{
				throw new System.Exception(E.Message);
			}
		}

		public static clsTRADABLE_KRX_INDEXFUTURES_TB Create(System.Data.DataRow dr)
		{
			try
			{
				// Columns are read by position, so the DataRow must come from a query with
				// Select's column order, such as a row of the table Select returns. Flags stay
				// false and the snapshot is taken, so Update works directly on the result.
				clsTRADABLE_KRX_INDEXFUTURES_TB cls = new clsTRADABLE_KRX_INDEXFUTURES_TB();
				cls._INST_KRX_CD = System.Convert.ToString(dr[0]);
				cls._INST_NM = System.Convert.ToString(dr[1]);
				cls._EFFECTIVE_DT = System.Convert.ToString(dr[2]);
				cls._MATURITY_DT = System.Convert.ToString(dr[3]);
				cls._UNDERLYING_CD = System.Convert.ToString(dr[4]);
				cls._INDEX_MULTIPLIER = System.Convert.ToInt32(dr[5]);
				cls._BROKER_CD = System.Convert.ToString(dr[6]);
				cls.KeepOriginal();
				return cls;
			}
			catch (System.Exception E)
			{
				throw new System.Exception(E.Message);
			}
		}

		public clsTRADABLE_KRX_INDEXFUTURES_TB Clone()
		{
			try
			{
				// Only the seven column values are copied; the clone has no select flags set, no
				// snapshot and no event subscribers.
				clsTRADABLE_KRX_INDEXFUTURES_TB cls = new clsTRADABLE_KRX_INDEXFUTURES_TB();
				cls._INST_KRX_CD = this._INST_KRX_CD;
				cls._INST_NM = this._INST_NM;
				cls._EFFECTIVE_DT = this._EFFECTIVE_DT;
				cls._MATURITY_DT = this._MATURITY_DT;
				cls._UNDERLYING_CD = this._UNDERLYING_CD;
				cls._INDEX_MULTIPLIER = this._INDEX_MULTIPLIER;
				cls._BROKER_CD = this._BROKER_CD;
				return cls;
			}
			catch (System.Exception E)
			{
				throw new System.Exception(E.Message);
			}
		}

		public static int TableCreate()
		{
			try
			{
				string Qry;

				// The table is created with no key or constraints, so duplicate rows are possible,
				// which is why Update and Delete may touch more than one row.
				Qry = "CREATE TABLE TRADABLE_KRX_INDEXFUTURES_TB (  INST_KRX_CD NVarChar(12),  INST_NM NVarChar(50),  EFFECTIVE_DT NChar(8),  MATURITY_DT NChar(8),  UNDERLYING_CD NVarChar(12),  INDEX_MULTIPLIER Int,  BROKER_CD NVarChar(12) ) ";
				System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(Qry);
				return Cmd.ExecuteNonQuery();
			}
			catch (System.Exception E)
			{
				throw new System.Exception(E.Message);
			}
		}

		public static int TableCreate_MariaDB()
		{
			try
			{
				string Qry;

				// Differs from TableCreate only in declaring the two date columns as Char(8)
				// instead of NChar(8).
				Qry = "CREATE TABLE TRADABLE_KRX_INDEXFUTURES_TB (  INST_KRX_CD NVarChar(12),  INST_NM NVarChar(50),  EFFECTIVE_DT Char(8),  MATURITY_DT Char(8),  UNDERLYING_CD NVarChar(12),  INDEX_MULTIPLIER Int,  BROKER_CD NVarChar(12) ) ";
				System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(Qry);
				return Cmd.ExecuteNonQuery();
			}
			catch (System.Exception E)
			{
				throw new System.Exception(E.Message);
			}
		}

		public static int TableDelete()
		{
			try
			{
				string Qry;

				Qry = "DROP TABLE TRADABLE_KRX_INDEXFUTURES_TB";
				System.Data.IDbCommand Cmd = ConnectionManager.get_dbcommand(Qry);
				return Cmd.ExecuteNonQuery();
			}
			catch (System.Exception E)
			{
				throw new System.Exception(E.Message);
			}
		}

		/// DataAdapter -> DataTable : available products only
		public System.Data.DataTable SelectAvailable(DateTime refDate)
		{
			System.Data.DataTable Dtbl = new System.Data.DataTable();
			try
			{
				string Qry, Con;

				Qry = "SELECT INST_KRX_CD,INST_NM,EFFECTIVE_DT,MATURITY_DT,UNDERLYING_CD,INDEX_MULTIPLIER,BROKER_CD FROM TRADABLE_KRX_INDEXFUTURES_TB ";
				// Dates are stored as eight-character yyyyMMdd strings, so string comparison
				// orders them as dates and both ends are inclusive. For refDate 10 March 2016,
				// @REF_DT is "20160310"; a row with EFFECTIVE_DT "20150320" and MATURITY_DT
				// "20160310" qualifies because "20150320" <= "20160310" and "20160310" >=
				// "20160310".
				Con = " WHERE EFFECTIVE_DT <= @REF_DT AND MATURITY_DT >= @REF_DT";

				System.Data.Common.DbDataAdapter Adapter = ConnectionManager.get_adapter(Qry + Con);
				// One named parameter serves both comparisons; the select flags and current
				// property values play no part in this query.
				AddParameter(Adapter.SelectCommand, "@REF_DT", refDate.ToString("yyyyMMdd"));
				Adapter.Fill(Dtbl);
				return Dtbl;
			}
			catch (System.Exception E)
			{
				throw new System.Exception(E.Message);
			}
		}

		public static void TableInitialize() {
			// Each line holds seven comma-separated fields in the column order InsertFromText
			// expects.
			System.Collections.Generic.List<string> lines = new System.Collections.Generic.List<string>();
			lines.Add("KR4101K90002,KOSPI200F201509,20150320,20150910,KOSPI200,500000,MOCK");
			lines.Add("KR4101L30006,KOSPI200F201603,20150320,20160310,KOSPI200,500000,MOCK");
			lines.Add("KR4101L60003,KOSPI200F201606,20150114,20160609,KOSPI200,500000,MOCK");
			lines.Add("KR4101L90000,KOSPI200F201609,20150916,20160908,KOSPI200,500000,MOCK");
			lines.Add("KR4101LC0006,KOSPI200F201612,20141028,20161208,KOSPI200,500000,MOCK");
			// A single instance is reused, so after the loop it holds the values, flags and
			// snapshot of the last line. The table is not cleared first, so each call adds another
			// copy of these rows.
			clsTRADABLE_KRX_INDEXFUTURES_TB Table = new clsTRADABLE_KRX_INDEXFUTURES_TB();
			foreach(string line in lines)
				Table.InsertFromText(line, ',');
		}

	}

}
