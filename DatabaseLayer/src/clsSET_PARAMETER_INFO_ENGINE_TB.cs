/*
 * Maps rows of the SET_PARAMETER_INFO_ENGINE_TB table to an object with five column values and
 * runs select, insert, update, delete and table-level statements through ConnectionManager. Each
 * property setter marks its column as chosen, and Select and SelectOwn filter only on chosen
 * columns, so an object with nothing set matches every row. The object keeps a private copy of the
 * values last loaded or saved, and Update finds the row by that copy, so load or insert first,
 * then change values, then call Update. The query and table methods rethrow any failure as a plain
 * Exception that keeps only the message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

namespace DatabaseLayer {
	public class clsSET_PARAMETER_INFO_ENGINE_TB : INotifyPropertyChanged {
        #region  Static Member

		#region SqlConnection_
		public static SqlConnection SqlConnection_ { get; set; }
		#endregion
		#region SqlTransaction_
		public static SqlTransaction SqlTransaction_ { get; set; }
		#endregion

		#endregion
		
	    #region "Event"
	    public event PropertyChangedEventHandler PropertyChanged;
	    /// <summary>
	    /// Does nothing when no handler is attached; setters call it after storing the new value.
	    /// </summary>
	    protected void RaisePropertyChangedEvent(String propertyName) {
	        if (PropertyChanged != null)
	        {
	            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	        }
	    }
	    #endregion	

		
		#region FP_ENGINE_TYP
		private int _FP_ENGINE_TYP;
		/// <summary>
		/// Set to true by the setter even when the value is unchanged, and never reset. Select,
		/// SelectOwn and AddFilterParameters use these flags to decide which columns go into the
		/// WHERE clause.
		/// </summary>
		private bool _FP_ENGINE_TYPSelectFlag = false;
		public int FP_ENGINE_TYP {
			get {
				return _FP_ENGINE_TYP;
			}
			set {
				_FP_ENGINE_TYPSelectFlag = true;
				_FP_ENGINE_TYP = value;
				RaisePropertyChangedEvent("FP_ENGINE_TYP");
			}
		}
		#endregion
		#region PARA_NM
		private string _PARA_NM;
		private bool _PARA_NMSelectFlag = false;
		public string PARA_NM {
			get {
				return _PARA_NM;
			}
			set {
				_PARA_NMSelectFlag = true;
				_PARA_NM = value;
				RaisePropertyChangedEvent("PARA_NM");
			}
		}
		#endregion
		#region PARA_TYPE
		private int _PARA_TYPE;
		private bool _PARA_TYPESelectFlag = false;
		public int PARA_TYPE {
			get {
				return _PARA_TYPE;
			}
			set {
				_PARA_TYPESelectFlag = true;
				_PARA_TYPE = value;
				RaisePropertyChangedEvent("PARA_TYPE");
			}
		}
		#endregion
		#region PARA_CD
		private string _PARA_CD;
		private bool _PARA_CDSelectFlag = false;
		public string PARA_CD {
			get {
				return _PARA_CD;
			}
			set {
				_PARA_CDSelectFlag = true;
				_PARA_CD = value;
				RaisePropertyChangedEvent("PARA_CD");
			}
		}
		#endregion
		#region SET_DT
		private string _SET_DT;
		private bool _SET_DTSelectFlag = false;
		public string SET_DT {
			get {
				return _SET_DT;
			}
			set {
				_SET_DTSelectFlag = true;
				_SET_DT = value;
				RaisePropertyChangedEvent("SET_DT");
			}
		}
		#endregion
		
        public string QuaryLog_ { get; set; }

		// Values of the row as last loaded or saved; Update uses them to find that row.
		private clsSET_PARAMETER_INFO_ENGINE_TB _original;

		/// <summary>
		/// A null value is sent as an empty string. A null PARA_NM is therefore written by Insert
		/// as '' rather than NULL, and filters as PARA_NM = ''.
		/// </summary>
		private static void AddParameter(System.Data.IDbCommand command, string name, object value) {
			System.Data.IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.Value = value ?? string.Empty;
			command.Parameters.Add(parameter);
		}

		/// <summary>
		/// Must stay in step with the conditions built in Select and SelectOwn; a placeholder added
		/// there without a matching flag check here would reach the database without a value.
		/// </summary>
		private void AddFilterParameters(System.Data.IDbCommand command) {
			if (_FP_ENGINE_TYPSelectFlag) {
				AddParameter(command, "@FP_ENGINE_TYP", _FP_ENGINE_TYP);
			}
			if (_PARA_NMSelectFlag) {
				AddParameter(command, "@PARA_NM", _PARA_NM);
			}
			if (_PARA_TYPESelectFlag) {
				AddParameter(command, "@PARA_TYPE", _PARA_TYPE);
			}
			if (_PARA_CDSelectFlag) {
				AddParameter(command, "@PARA_CD", _PARA_CD);
			}
			if (_SET_DTSelectFlag) {
				AddParameter(command, "@SET_DT", _SET_DT);
			}
		}

		/// <summary>
		/// Always sends all five current values, whatever the flags. Insert, Update and Delete all
		/// rely on this.
		/// </summary>
		private void AddValueParameters(System.Data.IDbCommand command) {
			AddParameter(command, "@FP_ENGINE_TYP", FP_ENGINE_TYP);
			AddParameter(command, "@PARA_NM", PARA_NM);
			AddParameter(command, "@PARA_TYPE", PARA_TYPE);
			AddParameter(command, "@PARA_CD", PARA_CD);
			AddParameter(command, "@SET_DT", SET_DT);
		}

		/// <summary>
		/// Returns every matching row and leaves this object's values, flags and saved copy
		/// unchanged.
		/// </summary>
		public DataTable Select() {
			DataTable dataTable = new DataTable();
			try {
				string sqlQuery = "" +
				"SELECT FP_ENGINE_TYP,PARA_NM,PARA_TYPE,PARA_CD,SET_DT " +
				"FROM SET_PARAMETER_INFO_ENGINE_TB ";
				// The always-true start lets each chosen column add its condition with AND. With
				// only PARA_CD set the clause becomes "WHERE 1=1 AND PARA_CD = @PARA_CD".
				string sqlFilter = "WHERE 1=1";
				if (_FP_ENGINE_TYPSelectFlag) {
					sqlFilter += " AND FP_ENGINE_TYP = @FP_ENGINE_TYP";
				}
				if (_PARA_NMSelectFlag) {
					sqlFilter += " AND PARA_NM = @PARA_NM";
				}
				if (_PARA_TYPESelectFlag) {
					sqlFilter += " AND PARA_TYPE = @PARA_TYPE";
				}
				if (_PARA_CDSelectFlag) {
					sqlFilter += " AND PARA_CD = @PARA_CD";
				}
				if (_SET_DTSelectFlag) {
					sqlFilter += " AND SET_DT = @SET_DT";
				}
				System.Data.Common.DbDataAdapter selectQury = ConnectionManager.get_adapter(sqlQuery + sqlFilter);
				// Parameters go onto the adapter's select command before Fill, since the filter
				// text already names them.
				AddFilterParameters(selectQury.SelectCommand);
				selectQury.Fill(dataTable);

			} catch (Exception Ex) {
				throw new Exception(Ex.Message);
			}
			return dataTable;
		}

		/// <summary>
		/// Loads matching values into this object and returns how many rows matched.
		/// </summary>
		public int SelectOwn() {
			DataTable dataTable = new DataTable();
			try {
				string sqlQuery = "" +
				"SELECT FP_ENGINE_TYP,PARA_NM,PARA_TYPE,PARA_CD,SET_DT " +
				"FROM SET_PARAMETER_INFO_ENGINE_TB ";
				string sqlFilter = "WHERE 1=1";
				if (_FP_ENGINE_TYPSelectFlag) {
					sqlFilter += " AND FP_ENGINE_TYP = @FP_ENGINE_TYP";
				}
				if (_PARA_NMSelectFlag) {
					sqlFilter += " AND PARA_NM = @PARA_NM";
				}
				if (_PARA_TYPESelectFlag) {
					sqlFilter += " AND PARA_TYPE = @PARA_TYPE";
				}
				if (_PARA_CDSelectFlag) {
					sqlFilter += " AND PARA_CD = @PARA_CD";
				}
				if (_SET_DTSelectFlag) {
					sqlFilter += " AND SET_DT = @SET_DT";
				}
				System.Data.Common.DbDataAdapter selectQury = ConnectionManager.get_adapter(sqlQuery + sqlFilter);
				AddFilterParameters(selectQury.SelectCommand);
				selectQury.Fill(dataTable);
				// Fields are written directly, so flags stay as they were and no PropertyChanged
				// events are raised. With several rows the object ends up holding the last one. A
				// NULL in an Int column makes Convert.ToInt32 throw, while a NULL string column
				// becomes "".
				foreach (DataRow dr in dataTable.Select()) {
					_FP_ENGINE_TYP = Convert.ToInt32(dr[0]);
					_PARA_NM = Convert.ToString(dr[1]);
					_PARA_TYPE = Convert.ToInt32(dr[2]);
					_PARA_CD = Convert.ToString(dr[3]);
					_SET_DT = Convert.ToString(dr[4]);
				}
				// With zero rows the fields and the saved copy keep their previous values.
				if (dataTable.Rows.Count > 0) {
					_original = Clone();
				}
				return dataTable.Rows.Count;
			} catch (Exception Ex) {
				throw new Exception(Ex.Message);
			}
		}

		/// <summary>
		/// Returns true on success; a failure throws instead of returning false. The saved copy is
		/// then taken so a later Update can find the new row.
		/// </summary>
		public bool Insert() {
			try {
				string sqlQuery = "" +
				"INSERT INTO SET_PARAMETER_INFO_ENGINE_TB ( " +
					"FP_ENGINE_TYP," +
					"PARA_NM," +
					"PARA_TYPE," +
					"PARA_CD," +
					"SET_DT " +
				") VALUES ( " +
					"@FP_ENGINE_TYP," +
					"@PARA_NM," +
					"@PARA_TYPE," +
					"@PARA_CD," +
					"@SET_DT " +
				") " +
				"";
				System.Data.IDbCommand SQLCMD = ConnectionManager.get_dbcommand(sqlQuery);
				AddValueParameters(SQLCMD);
				SQLCMD.ExecuteNonQuery();
				_original = Clone();
				return true;
			} catch (Exception Ex) {
				throw new Exception(Ex.Message);
			}
		}

		/// <summary>
		/// Fields are taken in column order. For example "3;N1;0;C1;X" split on ';' gives
		/// FP_ENGINE_TYP 3 and PARA_TYPE 0. Fewer than five parts throws and extra parts are
		/// ignored. Because the properties are set through their setters, all five flags become
		/// true, so a later Select on this object filters on all five columns.
		/// </summary>
		public bool InsertFromText(string line, char delimiter) {
			string[] temp;
			try {
				temp = line.Split(delimiter);
				FP_ENGINE_TYP = Convert.ToInt32(temp[0]);
				PARA_NM = temp[1];
				PARA_TYPE = Convert.ToInt32(temp[2]);
				PARA_CD = temp[3];
				SET_DT = temp[4];
				Insert();
				return true;
			} catch (Exception Ex) {
				throw new Exception(Ex.Message);
			}
		}

		/// <summary>
		/// SET takes the current values and WHERE takes the saved copy. Returns the number of rows
		/// changed; 0 means no row matched the saved copy, and the copy is then left as it was.
		/// </summary>
		public int Update() {
			try {
				string sqlQuery = "" +
				"UPDATE SET_PARAMETER_INFO_ENGINE_TB SET " +
					"FP_ENGINE_TYP = @FP_ENGINE_TYP," +
					"PARA_NM = @PARA_NM," +
					"PARA_TYPE = @PARA_TYPE," +
					"PARA_CD = @PARA_CD," +
					"SET_DT = @SET_DT " +
				"WHERE " +
					"FP_ENGINE_TYP = @ORG_FP_ENGINE_TYP " + 
					"AND PARA_NM = @ORG_PARA_NM " + 
					"AND PARA_TYPE = @ORG_PARA_TYPE " + 
					"AND PARA_CD = @ORG_PARA_CD " + 
					"AND SET_DT = @ORG_SET_DT " + 
				" " +
				"";
				System.Data.IDbCommand SQLCMD = ConnectionManager.get_dbcommand(sqlQuery);
				AddValueParameters(SQLCMD);
				// WHERE takes the values last loaded or saved (the current values if none).
				clsSET_PARAMETER_INFO_ENGINE_TB original = _original ?? this;
				// Without a saved copy, WHERE and SET hold the same values, so the statement can
				// only rewrite a row to what it already contains.
				AddParameter(SQLCMD, "@ORG_FP_ENGINE_TYP", original.FP_ENGINE_TYP);
				AddParameter(SQLCMD, "@ORG_PARA_NM", original.PARA_NM);
				AddParameter(SQLCMD, "@ORG_PARA_TYPE", original.PARA_TYPE);
				AddParameter(SQLCMD, "@ORG_PARA_CD", original.PARA_CD);
				AddParameter(SQLCMD, "@ORG_SET_DT", original.SET_DT);
				int count = SQLCMD.ExecuteNonQuery();
				if (count > 0) {
					_original = Clone();
				}
				return count;
			} catch (Exception Ex) {
				throw new Exception(Ex.Message);
			}
		}

		/// <summary>
		/// Removes every row equal to the current values in all five columns, duplicates included.
		/// Returns true even when no row matched, and the saved copy is kept.
		/// </summary>
		public bool Delete() {
			try {
				string sqlQuery = "" +
				"DELETE " +
				"FROM SET_PARAMETER_INFO_ENGINE_TB " +
				"WHERE " +
					"FP_ENGINE_TYP = @FP_ENGINE_TYP " + 
					"AND PARA_NM = @PARA_NM " + 
					"AND PARA_TYPE = @PARA_TYPE " + 
					"AND PARA_CD = @PARA_CD " + 
					"AND SET_DT = @SET_DT " + 
				" " +
				"";
				System.Data.IDbCommand SQLCMD = ConnectionManager.get_dbcommand(sqlQuery);
				AddValueParameters(SQLCMD);
				SQLCMD.ExecuteNonQuery();
				return true;
			} catch (Exception Ex) {
				throw new Exception(Ex.Message);
			}
		}

		/// <summary>
		/// Empties the table but keeps its definition.
		/// </summary>
		public static void TableClear() {
			try {
				string sqlQuery = "" +
				"DELETE FROM " +
				"SET_PARAMETER_INFO_ENGINE_TB " +
				"";
				System.Data.IDbCommand SQLCMD = ConnectionManager.get_dbcommand(sqlQuery);
				SQLCMD.ExecuteNonQuery();
			} catch (Exception Ex) {
				throw new Exception(Ex.Message);
			}
		}
		
		/// <summary>
		/// Reads the columns by position in the order Select returns them. Fields are set directly,
		/// so no flags are set and Select on the result matches every row. The saved copy lets
		/// Update find this row later.
		/// </summary>
		public static clsSET_PARAMETER_INFO_ENGINE_TB Create(DataRow dr) {
			try {
				clsSET_PARAMETER_INFO_ENGINE_TB Newclass = new clsSET_PARAMETER_INFO_ENGINE_TB();
				Newclass._FP_ENGINE_TYP = Convert.ToInt32(dr[0]);
				Newclass._PARA_NM = Convert.ToString(dr[1]);
				Newclass._PARA_TYPE = Convert.ToInt32(dr[2]);
				Newclass._PARA_CD = Convert.ToString(dr[3]);
				Newclass._SET_DT = Convert.ToString(dr[4]);
				Newclass._original = Newclass.Clone();
				return Newclass;
			} catch (Exception Ex) {
				throw new Exception(Ex.Message);
			}
		}
		
		/// <summary>
		/// Copies only the five values. The copy has no flags and no saved copy of its own, so an
		/// Update on it matches rows by its current values.
		/// </summary>
		public clsSET_PARAMETER_INFO_ENGINE_TB Clone() {
			try {
				clsSET_PARAMETER_INFO_ENGINE_TB Newclass = new clsSET_PARAMETER_INFO_ENGINE_TB();
				Newclass._FP_ENGINE_TYP = _FP_ENGINE_TYP;
				Newclass._PARA_NM = _PARA_NM;
				Newclass._PARA_TYPE = _PARA_TYPE;
				Newclass._PARA_CD = _PARA_CD;
				Newclass._SET_DT = _SET_DT;
				return Newclass;
			} catch (Exception Ex) {
				throw new Exception(Ex.Message);
			}
		}

		/// <summary>
		/// Creates the table with SET_DT as NChar(8). Returns whatever ExecuteNonQuery reports for
		/// the statement.
		/// </summary>
		public static int TableCreate() {
			try {
				string tableScheme = "" +
				"CREATE TABLE SET_PARAMETER_INFO_ENGINE_TB ( " +
					" FP_ENGINE_TYP Int, " +
					" PARA_NM NVarChar(8), " +
					" PARA_TYPE Int, " +
					" PARA_CD NVarChar(8), " +
					" SET_DT NChar(8) " +
				") " +
				"";
				System.Data.IDbCommand SQLCMD = ConnectionManager.get_dbcommand(tableScheme);
				return SQLCMD.ExecuteNonQuery();
			} catch (Exception Ex) {
				throw new Exception(Ex.Message);
			}
		}

		/// <summary>
		/// Differs from TableCreate only in declaring SET_DT as Char(8).
		/// </summary>
		public static int TableCreate_MariaDB() {
			try {
				string tableScheme = "" +
				"CREATE TABLE SET_PARAMETER_INFO_ENGINE_TB ( " +
					" FP_ENGINE_TYP Int, " +
					" PARA_NM NVarChar(8), " +
					" PARA_TYPE Int, " +
					" PARA_CD NVarChar(8), " +
					" SET_DT Char(8) " +
				") " +
				"";
				System.Data.IDbCommand SQLCMD = ConnectionManager.get_dbcommand(tableScheme);
				return SQLCMD.ExecuteNonQuery();
			} catch (Exception Ex) {
				throw new Exception(Ex.Message);
			}
		}

		/// <summary>
		/// Removes the table together with all its rows; TableCreate must run again before any
		/// other method can use it.
		/// </summary>
		public static int TableDelete() {
			try {
				string tableScheme = "" +
				"DROP TABLE SET_PARAMETER_INFO_ENGINE_TB" +
				"";
				System.Data.IDbCommand SQLCMD = ConnectionManager.get_dbcommand(tableScheme);
				return SQLCMD.ExecuteNonQuery();
			} catch (Exception Ex) {
				throw new Exception(Ex.Message);
			}
		}
	}
}
