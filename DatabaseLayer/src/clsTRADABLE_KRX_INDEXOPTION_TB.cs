/*
 * Maps rows of the TRADABLE_KRX_INDEXOPTION_TB table, nine columns describing an index option,
 * onto one object and runs SQL for them through ConnectionManager. Setting a property marks that
 * column as a filter. Select and SelectOwn then add an equality condition for each marked column,
 * while Insert, Update and Delete always bind all nine columns. A snapshot of the values last read
 * or written lets Update find the stored row by its old values after properties change. Static
 * methods create, empty and drop the table itself.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.ComponentModel;

namespace DatabaseLayer
{
	/// <summary>
	/// Property setters raise PropertyChanged and mark filters. SelectOwn, Create and Clone write
	/// the backing fields directly, so they raise no events and mark no filters.
	/// </summary>
	public class clsTRADABLE_KRX_INDEXOPTION_TB: INotifyPropertyChanged
	{
		public static SqlConnection SqlConnection_ { get; set; }			
		public static SqlTransaction SqlTransaction_ { get; set; }			

		#region 프__로__퍼__티

        public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// The delegate is copied to a local before the null check, so a subscriber removed between
		/// the check and the call cannot cause a null invocation.
		/// </summary>
		protected void RaisePropertyChangedEvent(string propertyName)
        {
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if(handler != null)
				{
				handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

		private string _INST_KRX_CD;
		/// <summary>
		/// Set to true by the setter and never cleared in this class. Once set, every later Select
		/// or SelectOwn filters on this column, even after SelectOwn has replaced the value with
		/// one loaded from the database.
		/// </summary>
		private bool _INST_KRX_CDSelectFlag;
		public string INST_KRX_CD
		{
			get { return _INST_KRX_CD;  }

			set {
			_INST_KRX_CDSelectFlag = true;
			_INST_KRX_CD = value;
			RaisePropertyChangedEvent("INST_KRX_CD");
			}
		}

		private string _INST_NM;
		private bool _INST_NMSelectFlag;
		public string INST_NM
		{
			get { return _INST_NM;  }

			set {
			_INST_NMSelectFlag = true;
			_INST_NM = value;
			RaisePropertyChangedEvent("INST_NM");
			}
		}

		private string _INST_BROKER_CD;
		private bool _INST_BROKER_CDSelectFlag;
		public string INST_BROKER_CD
		{
			get { return _INST_BROKER_CD;  }

			set {
			_INST_BROKER_CDSelectFlag = true;
			_INST_BROKER_CD = value;
			RaisePropertyChangedEvent("INST_BROKER_CD");
			}
		}

		private string _MATURITY_DT;
		private bool _MATURITY_DTSelectFlag;
		public string MATURITY_DT
		{
			get { return _MATURITY_DT;  }

			set {
			_MATURITY_DTSelectFlag = true;
			_MATURITY_DT = value;
			RaisePropertyChangedEvent("MATURITY_DT");
			}
		}

		private string _UNDERLYING_CD;
		private bool _UNDERLYING_CDSelectFlag;
		public string UNDERLYING_CD
		{
			get { return _UNDERLYING_CD;  }

			set {
			_UNDERLYING_CDSelectFlag = true;
			_UNDERLYING_CD = value;
			RaisePropertyChangedEvent("UNDERLYING_CD");
			}
		}

		private int _OPTION_TYP;
		private bool _OPTION_TYPSelectFlag;
		public int OPTION_TYP
		{
			get { return _OPTION_TYP;  }

			set {
			_OPTION_TYPSelectFlag = true;
			_OPTION_TYP = value;
			RaisePropertyChangedEvent("OPTION_TYP");
			}
		}

		private double _STRIKE;
		private bool _STRIKESelectFlag;
		public double STRIKE
		{
			get { return _STRIKE;  }

			set {
			_STRIKESelectFlag = true;
			_STRIKE = value;
			RaisePropertyChangedEvent("STRIKE");
			}
		}

		private int _INDEX_MULTIPLIER;
		private bool _INDEX_MULTIPLIERSelectFlag;
		public int INDEX_MULTIPLIER
		{
			get { return _INDEX_MULTIPLIER;  }

			set {
			_INDEX_MULTIPLIERSelectFlag = true;
			_INDEX_MULTIPLIER = value;
			RaisePropertyChangedEvent("INDEX_MULTIPLIER");
			}
		}

		private string _BROKER_CD;
		private bool _BROKER_CDSelectFlag;
		public string BROKER_CD
		{
			get { return _BROKER_CD;  }

			set {
			_BROKER_CDSelectFlag = true;
			_BROKER_CD = value;
			RaisePropertyChangedEvent("BROKER_CD");
			}
		}

		#endregion
	

        public string QuaryLog_ { get; set; }

		// Values of the row as last loaded or saved; Update matches the stored row on these.
		private clsTRADABLE_KRX_INDEXOPTION_TB _original;

		private void AddOriginalParameters(IDbCommand cmd)
		{
			clsTRADABLE_KRX_INDEXOPTION_TB o = _original ?? this;
			AddParameter(cmd, "@O_INST_KRX_CD", o._INST_KRX_CD);
			AddParameter(cmd, "@O_INST_NM", o._INST_NM);
			AddParameter(cmd, "@O_INST_BROKER_CD", o._INST_BROKER_CD);
			AddParameter(cmd, "@O_MATURITY_DT", o._MATURITY_DT);
			AddParameter(cmd, "@O_UNDERLYING_CD", o._UNDERLYING_CD);
			AddParameter(cmd, "@O_OPTION_TYP", o._OPTION_TYP);
			AddParameter(cmd, "@O_STRIKE", o._STRIKE);
			AddParameter(cmd, "@O_INDEX_MULTIPLIER", o._INDEX_MULTIPLIER);
			AddParameter(cmd, "@O_BROKER_CD", o._BROKER_CD);
		}

		#region P__A__R__A__M__E__T__E__R
		/// <summary>
		/// A null value is sent as an empty string, not as a database NULL. A string property left
		/// null therefore binds '' and matches only empty-string cells, never NULL ones.
		/// </summary>
		private static void AddParameter(IDbCommand cmd, string name, object value)
		{
			IDbDataParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = name;
			parameter.Value = value ?? (object)string.Empty;
			cmd.Parameters.Add(parameter);
		}

		/// <summary>
		/// Binds exactly the flagged columns that Select and SelectOwn add to their WHERE clause.
		/// The two sets of checks must stay in step, or the query names a parameter that has no
		/// value.
		/// </summary>
		private void AddSelectParameters(IDbCommand cmd)
		{
			if(_INST_KRX_CDSelectFlag)
				AddParameter(cmd, "@INST_KRX_CD", _INST_KRX_CD);
			if(_INST_NMSelectFlag)
				AddParameter(cmd, "@INST_NM", _INST_NM);
			if(_INST_BROKER_CDSelectFlag)
				AddParameter(cmd, "@INST_BROKER_CD", _INST_BROKER_CD);
			if(_MATURITY_DTSelectFlag)
				AddParameter(cmd, "@MATURITY_DT", _MATURITY_DT);
			if(_UNDERLYING_CDSelectFlag)
				AddParameter(cmd, "@UNDERLYING_CD", _UNDERLYING_CD);
			if(_OPTION_TYPSelectFlag)
				AddParameter(cmd, "@OPTION_TYP", _OPTION_TYP);
			if(_STRIKESelectFlag)
				AddParameter(cmd, "@STRIKE", _STRIKE);
			if(_INDEX_MULTIPLIERSelectFlag)
				AddParameter(cmd, "@INDEX_MULTIPLIER", _INDEX_MULTIPLIER);
			if(_BROKER_CDSelectFlag)
				AddParameter(cmd, "@BROKER_CD", _BROKER_CD);
		}

		/// <summary>
		/// Reads through the public getters and binds all nine columns regardless of flags. These
		/// supply Insert's values, Update's SET list and Delete's WHERE clause.
		/// </summary>
		private void AddParameters(IDbCommand cmd)
		{
			AddParameter(cmd, "@INST_KRX_CD", INST_KRX_CD);
			AddParameter(cmd, "@INST_NM", INST_NM);
			AddParameter(cmd, "@INST_BROKER_CD", INST_BROKER_CD);
			AddParameter(cmd, "@MATURITY_DT", MATURITY_DT);
			AddParameter(cmd, "@UNDERLYING_CD", UNDERLYING_CD);
			AddParameter(cmd, "@OPTION_TYP", OPTION_TYP);
			AddParameter(cmd, "@STRIKE", STRIKE);
			AddParameter(cmd, "@INDEX_MULTIPLIER", INDEX_MULTIPLIER);
			AddParameter(cmd, "@BROKER_CD", BROKER_CD);
		}
		#endregion

		#region S__E__L__E__C__T
		public DataTable Select()
		{
			DataTable resultTable = new DataTable();

			try
			{
				string StrQuery;

				StrQuery = "SELECT INST_KRX_CD,INST_NM,INST_BROKER_CD,MATURITY_DT,UNDERLYING_CD,OPTION_TYP,STRIKE,INDEX_MULTIPLIER,BROKER_CD FROM TRADABLE_KRX_INDEXOPTION_TB ";
				// 1=1 lets each optional condition below begin with AND, whether or not an earlier
				// one was added.
				StrQuery += "WHERE 1=1";
	
				if(_INST_KRX_CDSelectFlag)
				{
				StrQuery += " AND INST_KRX_CD = @INST_KRX_CD";
				} 
				if(_INST_NMSelectFlag)
				{
				StrQuery += " AND INST_NM = @INST_NM";
				} 
				if(_INST_BROKER_CDSelectFlag)
				{
				StrQuery += " AND INST_BROKER_CD = @INST_BROKER_CD";
				} 
				if(_MATURITY_DTSelectFlag)
				{
				StrQuery += " AND MATURITY_DT = @MATURITY_DT";
				} 
				if(_UNDERLYING_CDSelectFlag)
				{
				StrQuery += " AND UNDERLYING_CD = @UNDERLYING_CD";
				} 
				if(_OPTION_TYPSelectFlag)
				{
				StrQuery += " AND OPTION_TYP = @OPTION_TYP";
				} 
				if(_STRIKESelectFlag)
				{
				StrQuery += " AND STRIKE = @STRIKE";
				} 
				if(_INDEX_MULTIPLIERSelectFlag)
				{
				StrQuery += " AND INDEX_MULTIPLIER = @INDEX_MULTIPLIER";
				} 
				if(_BROKER_CDSelectFlag)
				{
				StrQuery += " AND BROKER_CD = @BROKER_CD";
				} 
				DbDataAdapter adapter = ConnectionManager.get_adapter(StrQuery); 
				AddSelectParameters(adapter.SelectCommand);

				adapter.Fill(resultTable); 

				
			}
			catch(Exception ex)
			{
				// Callers receive a plain Exception carrying only the message, without the
				// original exception type or stack trace. Every catch block in this class behaves
				// the same way.
				throw new Exception(ex.Message);
			}	
			return resultTable;
		}
		#endregion

		#region S__E__L__E__C__T
		/// <summary>
		/// Runs the same filtered query as Select, copies the result into this object's backing
		/// fields and returns the row count. With several matches, the loop leaves the last row's
		/// values. With none, the fields and the snapshot stay as they were.
		/// </summary>
		public int SelectOwn()
		{
			DataTable resultTable = new DataTable();

			try
			{
				string StrQuery;

				StrQuery = "SELECT INST_KRX_CD,INST_NM,INST_BROKER_CD,MATURITY_DT,UNDERLYING_CD,OPTION_TYP,STRIKE,INDEX_MULTIPLIER,BROKER_CD FROM TRADABLE_KRX_INDEXOPTION_TB ";
				StrQuery += "WHERE 1=1";
	
				if(_INST_KRX_CDSelectFlag)
				{
				StrQuery += " AND INST_KRX_CD = @INST_KRX_CD";
				} 
				if(_INST_NMSelectFlag)
				{
				StrQuery += " AND INST_NM = @INST_NM";
				} 
				if(_INST_BROKER_CDSelectFlag)
				{
				StrQuery += " AND INST_BROKER_CD = @INST_BROKER_CD";
				} 
				if(_MATURITY_DTSelectFlag)
				{
				StrQuery += " AND MATURITY_DT = @MATURITY_DT";
				} 
				if(_UNDERLYING_CDSelectFlag)
				{
				StrQuery += " AND UNDERLYING_CD = @UNDERLYING_CD";
				} 
				if(_OPTION_TYPSelectFlag)
				{
				StrQuery += " AND OPTION_TYP = @OPTION_TYP";
				} 
				if(_STRIKESelectFlag)
				{
				StrQuery += " AND STRIKE = @STRIKE";
				} 
				if(_INDEX_MULTIPLIERSelectFlag)
				{
				StrQuery += " AND INDEX_MULTIPLIER = @INDEX_MULTIPLIER";
				} 
				if(_BROKER_CDSelectFlag)
				{
				StrQuery += " AND BROKER_CD = @BROKER_CD";
				} 
				DbDataAdapter adapter = ConnectionManager.get_adapter(StrQuery); 
				AddSelectParameters(adapter.SelectCommand);

				adapter.Fill(resultTable); 

				foreach(DataRow dr in resultTable.Select())
				{
					_INST_KRX_CD = Convert.ToString(dr[0]);
					_INST_NM = Convert.ToString(dr[1]);
					_INST_BROKER_CD = Convert.ToString(dr[2]);
					_MATURITY_DT = Convert.ToString(dr[3]);
					_UNDERLYING_CD = Convert.ToString(dr[4]);
					_OPTION_TYP = Convert.ToInt32(dr[5]);
					_STRIKE = Convert.ToDouble(dr[6]);
					_INDEX_MULTIPLIER = Convert.ToInt32(dr[7]);
					_BROKER_CD = Convert.ToString(dr[8]);
				}
				if(resultTable.Rows.Count > 0)
					_original = Clone();
				return resultTable.Rows.Count;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}	
		}
		#endregion

		#region I__N__S__E__R__T
		/// <summary>
		/// Binds all nine current values and returns true once the statement runs. Failures surface
		/// as exceptions, never as false.
		/// </summary>
		public bool Insert()
		{
			try
			{
				string StrQuery;


				StrQuery = "INSERT INTO TRADABLE_KRX_INDEXOPTION_TB ( INST_KRX_CD,INST_NM,INST_BROKER_CD,MATURITY_DT,UNDERLYING_CD,OPTION_TYP,STRIKE,INDEX_MULTIPLIER,BROKER_CD ) VALUES ( @INST_KRX_CD,@INST_NM,@INST_BROKER_CD,@MATURITY_DT,@UNDERLYING_CD,@OPTION_TYP,@STRIKE,@INDEX_MULTIPLIER,@BROKER_CD ) ";

				IDbCommand cmd = ConnectionManager.get_dbcommand(StrQuery); 
				AddParameters(cmd);

				cmd.ExecuteNonQuery(); 
				// The new row becomes the snapshot, so editing properties and then calling Update
				// targets this row.
				_original = Clone();

				return true;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}	
		}
		#endregion
		#region I__N__S__E__R__T__T__E__X__T
		/// <summary>
		/// Splits one text line and assigns fields 0 to 8 in column order through the setters, then
		/// inserts. Example: "A|B|C|D|E|1|250.5|250|F" with '|' gives OPTION_TYP 1, STRIKE 250.5
		/// and INDEX_MULTIPLIER 250. Fewer than nine fields makes the indexing throw, and extra
		/// fields are ignored. Numbers parse with the current culture. Because the setters run, all
		/// nine select flags end up set.
		/// </summary>
		public bool InsertFromText(string line, char delimiter)
		{
			try
			{
				string[] li = line.Split(delimiter);


				INST_KRX_CD = li[0];
				INST_NM = li[1];
				INST_BROKER_CD = li[2];
				MATURITY_DT = li[3];
				UNDERLYING_CD = li[4];
				OPTION_TYP = Convert.ToInt32(li[5]);
				STRIKE = Convert.ToDouble(li[6]);
				INDEX_MULTIPLIER = Convert.ToInt32(li[7]);
				BROKER_CD = li[8];

				Insert();

				return true;
			}
			catch(Exception ex)
			{ 
				throw new Exception(ex.Message);
			}
		}
		#endregion

		#region U__P__D__A__T__E
		public int Update()
		{
			try
			{

				string StrQuery;

				StrQuery = "UPDATE TRADABLE_KRX_INDEXOPTION_TB SET ";
				StrQuery += "INST_KRX_CD = @INST_KRX_CD,";
				StrQuery += "INST_NM = @INST_NM,";
				StrQuery += "INST_BROKER_CD = @INST_BROKER_CD,";
				StrQuery += "MATURITY_DT = @MATURITY_DT,";
				StrQuery += "UNDERLYING_CD = @UNDERLYING_CD,";
				StrQuery += "OPTION_TYP = @OPTION_TYP,";
				StrQuery += "STRIKE = @STRIKE,";
				StrQuery += "INDEX_MULTIPLIER = @INDEX_MULTIPLIER,";
				StrQuery += "BROKER_CD = @BROKER_CD ";
				StrQuery += "WHERE ";
				StrQuery += "INST_KRX_CD = @O_INST_KRX_CD";
				StrQuery += " AND INST_NM = @O_INST_NM";
				StrQuery += " AND INST_BROKER_CD = @O_INST_BROKER_CD";
				StrQuery += " AND MATURITY_DT = @O_MATURITY_DT";
				StrQuery += " AND UNDERLYING_CD = @O_UNDERLYING_CD";
				StrQuery += " AND OPTION_TYP = @O_OPTION_TYP";
				StrQuery += " AND STRIKE = @O_STRIKE";
				StrQuery += " AND INDEX_MULTIPLIER = @O_INDEX_MULTIPLIER";
				StrQuery += " AND BROKER_CD = @O_BROKER_CD  ";

				IDbCommand cmd = ConnectionManager.get_dbcommand(StrQuery); 
				AddParameters(cmd);
				// The @O_ names keep the old-value parameters apart from the new-value ones in the
				// same command.
				AddOriginalParameters(cmd);

				int count = cmd.ExecuteNonQuery(); 
				// The snapshot advances only when a row changed. With 0 rows it keeps the old
				// values, so a retry still targets the same row.
				if(count > 0)
					_original = Clone();
				return count;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}	
		}
		#endregion

		#region D__E__L__E__T__E
		/// <summary>
		/// Deletes rows that match the current property values, not the snapshot, so properties
		/// edited after loading are what the WHERE looks for. Returns true whether or not any row
		/// was removed, and leaves the snapshot as it was.
		/// </summary>
		public bool Delete()
		{
			try
			{
				string StrQuery;

				StrQuery = "DELETE FROM TRADABLE_KRX_INDEXOPTION_TB ";
				StrQuery += "WHERE ";
				StrQuery += "INST_KRX_CD = @INST_KRX_CD";
				StrQuery += " AND INST_NM = @INST_NM";
				StrQuery += " AND INST_BROKER_CD = @INST_BROKER_CD";
				StrQuery += " AND MATURITY_DT = @MATURITY_DT";
				StrQuery += " AND UNDERLYING_CD = @UNDERLYING_CD";
				StrQuery += " AND OPTION_TYP = @OPTION_TYP";
				StrQuery += " AND STRIKE = @STRIKE";
				StrQuery += " AND INDEX_MULTIPLIER = @INDEX_MULTIPLIER";
				StrQuery += " AND BROKER_CD = @BROKER_CD  ";

				IDbCommand cmd = ConnectionManager.get_dbcommand(StrQuery); 
				AddParameters(cmd);

				cmd.ExecuteNonQuery(); 

				return true;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}	
		}
		#endregion

		#region T__A__B__L__E__C__L__E__A__R
		/// <summary>
		/// Removes every row but keeps the table. Snapshots held by existing instances are not
		/// touched.
		/// </summary>
		public static void TableClear()
		{
			try
			{
				string StrQuery;

				StrQuery = "DELETE FROM TRADABLE_KRX_INDEXOPTION_TB ";

				IDbCommand cmd = ConnectionManager.get_dbcommand(StrQuery); 

				cmd.ExecuteNonQuery(); 

			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}	
}
		#endregion
	
		#region C__R__E__A__T__E
		/// <summary>
		/// Builds an instance from a row in the SELECT column order used above. It writes backing
		/// fields, so no flags are set and no events fire, and takes a snapshot so that Update
		/// works on the result at once.
		/// </summary>
		public static clsTRADABLE_KRX_INDEXOPTION_TB Create(DataRow dr)
		{
			try
			{
				clsTRADABLE_KRX_INDEXOPTION_TB retValue = new clsTRADABLE_KRX_INDEXOPTION_TB();

				retValue._INST_KRX_CD = Convert.ToString(dr[0]);
				retValue._INST_NM = Convert.ToString(dr[1]);
				retValue._INST_BROKER_CD = Convert.ToString(dr[2]);
				retValue._MATURITY_DT = Convert.ToString(dr[3]);
				retValue._UNDERLYING_CD = Convert.ToString(dr[4]);
				retValue._OPTION_TYP = Convert.ToInt32(dr[5]);
				retValue._STRIKE = Convert.ToDouble(dr[6]);
				retValue._INDEX_MULTIPLIER = Convert.ToInt32(dr[7]);
				retValue._BROKER_CD = Convert.ToString(dr[8]);
				retValue._original = retValue.Clone();
				return retValue;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		#endregion
	
		#region COPY
		/// <summary>
		/// Copies only the nine column values. The copy has no flags set, no snapshot and no event
		/// subscribers, and strings are shared because they are immutable.
		/// </summary>
		public clsTRADABLE_KRX_INDEXOPTION_TB Clone()
		{
			try
			{
			clsTRADABLE_KRX_INDEXOPTION_TB retValue = new clsTRADABLE_KRX_INDEXOPTION_TB();
			retValue._INST_KRX_CD = _INST_KRX_CD;
			retValue._INST_NM = _INST_NM;
			retValue._INST_BROKER_CD = _INST_BROKER_CD;
			retValue._MATURITY_DT = _MATURITY_DT;
			retValue._UNDERLYING_CD = _UNDERLYING_CD;
			retValue._OPTION_TYP = _OPTION_TYP;
			retValue._STRIKE = _STRIKE;
			retValue._INDEX_MULTIPLIER = _INDEX_MULTIPLIER;
			retValue._BROKER_CD = _BROKER_CD;
				return retValue;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}		}
		#endregion
		#region T__A__B__L__E__C__R__E__A__T__E
		/// <summary>
		/// Creates the nine-column table with no primary key, so duplicate rows are possible. This
		/// is why Update and Delete match on every column.
		/// </summary>
		public static int TableCreate()
		{
			try
			{
				string StrQuery;
				StrQuery = "CREATE TABLE TRADABLE_KRX_INDEXOPTION_TB ( ";
				StrQuery += " INST_KRX_CD NVarChar(12), ";
				StrQuery += " INST_NM NVarChar(50), ";
				StrQuery += " INST_BROKER_CD NVarChar(12), ";
				StrQuery += " MATURITY_DT NChar(8), ";
				StrQuery += " UNDERLYING_CD NVarChar(12), ";
				StrQuery += " OPTION_TYP Int, ";
				StrQuery += " STRIKE Float, ";
				StrQuery += " INDEX_MULTIPLIER Int, ";
				StrQuery += " BROKER_CD NVarChar(12) ";
				StrQuery += ") ";

				IDbCommand cmd = ConnectionManager.get_dbcommand(StrQuery); 

				return cmd.ExecuteNonQuery(); 
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}	
		}
		#endregion
		#region T__A__B__L__E__C__R__E__A__T__E__M__A__R__I__A
		/// <summary>
		/// Same layout as TableCreate, except that MATURITY_DT uses Char(8) instead of NChar(8).
		/// </summary>
		public static int TableCreate_MariaDB()
		{
			try
			{
				string StrQuery;
				StrQuery = "CREATE TABLE TRADABLE_KRX_INDEXOPTION_TB ( ";
				StrQuery += " INST_KRX_CD NVarChar(12), ";
				StrQuery += " INST_NM NVarChar(50), ";
				StrQuery += " INST_BROKER_CD NVarChar(12), ";
				StrQuery += " MATURITY_DT Char(8), ";
				StrQuery += " UNDERLYING_CD NVarChar(12), ";
				StrQuery += " OPTION_TYP Int, ";
				StrQuery += " STRIKE Float, ";
				StrQuery += " INDEX_MULTIPLIER Int, ";
				StrQuery += " BROKER_CD NVarChar(12) ";
				StrQuery += ") ";

				IDbCommand cmd = ConnectionManager.get_dbcommand(StrQuery); 

				return cmd.ExecuteNonQuery(); 
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}	
		}
		#endregion

		#region T__A__B__L__E__D__E__L__E__T__E
		/// <summary>
		/// Drops the table together with its data. A table must be created again before the other
		/// methods here can run against it.
		/// </summary>
		public static int TableDelete()
		{
			try
			{
				string StrQuery;
				StrQuery = "DROP TABLE TRADABLE_KRX_INDEXOPTION_TB";

				IDbCommand cmd = ConnectionManager.get_dbcommand(StrQuery); 

				return cmd.ExecuteNonQuery(); 
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}	
		}
		#endregion
	}
}
