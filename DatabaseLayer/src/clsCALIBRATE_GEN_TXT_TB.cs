/*
 * Maps rows of the CALIBRATE_GEN_TXT_TB table, which has four text columns, onto one object and
 * runs its create, drop, clear, query, insert, update and delete statements through commands and
 * adapters obtained from ConnectionManager. Each property setter stores its value, switches on
 * that column's filter for Select and SelectOwn, and raises PropertyChanged. The _ORG_ fields hold
 * the row as last loaded, inserted or updated, and Update uses them to find the row, so load or
 * insert before changing values and calling Update. The try blocks rethrow failures as a plain
 * Exception carrying only the original message.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace DatabaseLayer
{
	/// <summary>
	/// Filter flags are set only by property setters and are never cleared, so a filter stays
	/// active for the life of the instance. Create and Clone write the backing fields directly and
	/// leave every flag off.
	/// </summary>
	public class clsCALIBRATE_GEN_TXT_TB: System.ComponentModel.INotifyPropertyChanged
	{
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent_;
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// This is a lock-free subscribe. The handler is combined with a snapshot of the field
			// and swapped in only if the field still holds that snapshot. If another thread
			// changed the field in between, the loop retries with the newer value, so no
			// concurrent subscription is lost.
			add {
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent_compareVal__ = PropertyChangedEvent_;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent_xchgVal__;
				do {
					PropertyChangedEvent_xchgVal__ = PropertyChangedEvent_compareVal__;
					PropertyChangedEvent_compareVal__ = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent_, System.Delegate.Combine(PropertyChangedEvent_xchgVal__, value) as System.ComponentModel.PropertyChangedEventHandler, PropertyChangedEvent_xchgVal__);
				} while ((PropertyChangedEvent_compareVal__ != PropertyChangedEvent_xchgVal__));
			}
			// Uses the same compare-and-swap retry as add, with Delegate.Remove. Removing a
			// handler that was never added leaves the list unchanged.
			remove {
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent_compareVal__0 = PropertyChangedEvent_;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent_xchgVal__0;
				do {
					PropertyChangedEvent_xchgVal__0 = PropertyChangedEvent_compareVal__0;
					PropertyChangedEvent_compareVal__0 = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent_, System.Delegate.Remove(PropertyChangedEvent_xchgVal__0, value) as System.ComponentModel.PropertyChangedEventHandler, PropertyChangedEvent_xchgVal__0);
				} while ((PropertyChangedEvent_compareVal__0 != PropertyChangedEvent_xchgVal__0));
			}
		}
		protected void RaisePropertyChangedEvent (string propertyName)
		{
			// The field is copied first so that a concurrent unsubscribe setting it to null cannot
			// cause a null call between the check and the invoke.
			var eventHandler = PropertyChangedEvent_;
			eventHandler?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}

		public static SqlConnection SqlConnection_ { get; set; }
		public static SqlTransaction SqlTransaction_ { get; set; }

		private string _REF_DT;
		private bool _REF_DTSelectFlag;
		public string REF_DT
		{
			get { return _REF_DT; }
			// Any assignment switches the REF_DT filter on, including null or an unchanged value.
			set
			{
				_REF_DTSelectFlag = true;
				_REF_DT = value;
				RaisePropertyChangedEvent("REF_DT");
			}
		}

		private string _CALIBRATE_ID;
		private bool _CALIBRATE_IDSelectFlag;
		public string CALIBRATE_ID
		{
			get { return _CALIBRATE_ID; }
			set
			{
				_CALIBRATE_IDSelectFlag = true;
				_CALIBRATE_ID = value;
				RaisePropertyChangedEvent("CALIBRATE_ID");
			}
		}

		private string _CALIBRATE_NM;
		private bool _CALIBRATE_NMSelectFlag;
		public string CALIBRATE_NM
		{
			get { return _CALIBRATE_NM; }
			set
			{
				_CALIBRATE_NMSelectFlag = true;
				_CALIBRATE_NM = value;
				RaisePropertyChangedEvent("CALIBRATE_NM");
			}
		}

		private string _CALIBRATE_TXT;
		private bool _CALIBRATE_TXTSelectFlag;
		public string CALIBRATE_TXT
		{
			get { return _CALIBRATE_TXT; }
			set
			{
				_CALIBRATE_TXTSelectFlag = true;
				_CALIBRATE_TXT = value;
				RaisePropertyChangedEvent("CALIBRATE_TXT");
			}
		}

		// Values as last read from or written to the table; null until then.
		private string _ORG_REF_DT;
		private string _ORG_CALIBRATE_ID;
		private string _ORG_CALIBRATE_NM;
		private string _ORG_CALIBRATE_TXT;

		/// <summary>
		/// Null is sent as an empty string. A null property therefore matches rows holding ''
		/// rather than NULL, and is written as ''.
		/// </summary>
		private static void AddParameter(IDbCommand command, string name, string value)
		{
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.Value = value ?? "";
			command.Parameters.Add(parameter);
		}


		/// <summary>
		/// Returns whatever ExecuteNonQuery reports for the statement. No key or uniqueness
		/// constraint is declared, so duplicate rows are allowed and Update and Delete act on every
		/// row matching all four columns.
		/// </summary>
		public static int TableCreate()
		{
			try {
				String qry = @"CREATE TABLE CALIBRATE_GEN_TXT_TB (  REF_DT NVarChar(8),  CALIBRATE_ID NVarChar(12),  CALIBRATE_NM NVarChar(255),  CALIBRATE_TXT Text ) ";

				IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);
                return myCommand.ExecuteNonQuery();
            }
			catch(System.Exception ex)
			{
				throw new System.Exception(ex.Message);
			}
		}
        /// <summary>
        /// Sends the same statement as TableCreate.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                String qry = @"CREATE TABLE CALIBRATE_GEN_TXT_TB (  REF_DT NVarChar(8),  CALIBRATE_ID NVarChar(12),  CALIBRATE_NM NVarChar(255),  CALIBRATE_TXT Text ) ";

                IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);
                return myCommand.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }
        /// <summary>
        /// Drops the table together with its data. If the table does not exist, the failure is
        /// rethrown.
        /// </summary>
        public static int TableDelete()
		{
			try {
				String qry = @"DROP TABLE CALIBRATE_GEN_TXT_TB";

				IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);
                return myCommand.ExecuteNonQuery();
            }
			catch(System.Exception ex)
			{
				throw new System.Exception(ex.Message);
			}
		}
		
		
        public DataTable Select()
		{
			DataTable dataTable = new DataTable();
			try {

				// Set the SELECT String.
				String qry = @"SELECT REF_DT,CALIBRATE_ID,CALIBRATE_NM,CALIBRATE_TXT FROM CALIBRATE_GEN_TXT_TB ";
				String whereString = "WHERE 1=1";
				if(_REF_DTSelectFlag){
					whereString += " AND REF_DT = @REF_DT";
				}
				if(_CALIBRATE_IDSelectFlag){
					whereString += " AND CALIBRATE_ID = @CALIBRATE_ID";
				}
				if(_CALIBRATE_NMSelectFlag){
					whereString += " AND CALIBRATE_NM = @CALIBRATE_NM";
				}
				if(_CALIBRATE_TXTSelectFlag){
					// The text column is compared with LIKE rather than '=', with '!' declared as
					// the escape character. The bound value passes through ConvertUtil.EscapeLike
					// first.
					whereString += " AND CALIBRATE_TXT LIKE @CALIBRATE_TXT ESCAPE '!'";
				}

                DbDataAdapter dataAdapter = ConnectionManager.get_adapter(qry + whereString);
				// Parameters are added under the same flags as the clauses above, so placeholders
				// and parameters stay paired. Adding a filter means changing both blocks.
				if(_REF_DTSelectFlag){
					AddParameter(dataAdapter.SelectCommand, "@REF_DT", _REF_DT);
				}
				if(_CALIBRATE_IDSelectFlag){
					AddParameter(dataAdapter.SelectCommand, "@CALIBRATE_ID", _CALIBRATE_ID);
				}
				if(_CALIBRATE_NMSelectFlag){
					AddParameter(dataAdapter.SelectCommand, "@CALIBRATE_NM", _CALIBRATE_NM);
				}
				if(_CALIBRATE_TXTSelectFlag){
					AddParameter(dataAdapter.SelectCommand, "@CALIBRATE_TXT", ConvertUtil.EscapeLike(_CALIBRATE_TXT));
				}
                dataAdapter.Fill(dataTable);
				return dataTable;
			}
			catch(System.Exception ex)
			{
				throw new System.Exception(ex.Message);
			}
        }
        /// <summary>
        /// Runs the same filtered query as Select, copies the result into this object's fields and
        /// _ORG_ fields, and returns the number of matching rows. If several rows match, the last
        /// one stays loaded. If none match, the fields keep their previous values and 0 is
        /// returned.
        /// </summary>
        public int SelectOwn()
        {
            DataTable dataTable = new DataTable();
            try
            {
                // Set the SELECT String.
                String qry = @"SELECT REF_DT,CALIBRATE_ID,CALIBRATE_NM,CALIBRATE_TXT FROM CALIBRATE_GEN_TXT_TB ";
                String whereString = "WHERE 1=1";
                if (_REF_DTSelectFlag)
                {
                    whereString += " AND REF_DT = @REF_DT";
                }
                if (_CALIBRATE_IDSelectFlag)
                {
                    whereString += " AND CALIBRATE_ID = @CALIBRATE_ID";
                }
                if (_CALIBRATE_NMSelectFlag)
                {
                    whereString += " AND CALIBRATE_NM = @CALIBRATE_NM";
                }
                if (_CALIBRATE_TXTSelectFlag)
                {
                    whereString += " AND CALIBRATE_TXT LIKE @CALIBRATE_TXT ESCAPE '!'";
                }

                DbDataAdapter dataAdapter = ConnectionManager.get_adapter(qry + whereString);
                if (_REF_DTSelectFlag)
                {
                    AddParameter(dataAdapter.SelectCommand, "@REF_DT", _REF_DT);
                }
                if (_CALIBRATE_IDSelectFlag)
                {
                    AddParameter(dataAdapter.SelectCommand, "@CALIBRATE_ID", _CALIBRATE_ID);
                }
                if (_CALIBRATE_NMSelectFlag)
                {
                    AddParameter(dataAdapter.SelectCommand, "@CALIBRATE_NM", _CALIBRATE_NM);
                }
                if (_CALIBRATE_TXTSelectFlag)
                {
                    AddParameter(dataAdapter.SelectCommand, "@CALIBRATE_TXT", ConvertUtil.EscapeLike(_CALIBRATE_TXT));
                }
                dataAdapter.Fill(dataTable);
                foreach (System.Data.DataRow dataRow in dataTable.Select())
                {
                    // Writes the backing fields directly, so no PropertyChanged event fires and no
                    // filter flag changes.
                    _REF_DT = Convert.ToString(dataRow[0]);
                    _CALIBRATE_ID = Convert.ToString(dataRow[1]);
                    _CALIBRATE_NM = Convert.ToString(dataRow[2]);
                    _CALIBRATE_TXT = Convert.ToString(dataRow[3]);
                    _ORG_REF_DT = _REF_DT;
                    _ORG_CALIBRATE_ID = _CALIBRATE_ID;
                    _ORG_CALIBRATE_NM = _CALIBRATE_NM;
                    _ORG_CALIBRATE_TXT = _CALIBRATE_TXT;
                }
                return dataTable.Rows.Count;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Binds the current values and, once the statement has run, records them as the _ORG_
        /// values so a later Update can find this row. Returns true whenever no exception occurs.
        /// </summary>
        public bool Insert()
		{
			try {
				// Set the INSERT String.
				String qry = @"INSERT INTO CALIBRATE_GEN_TXT_TB ( REF_DT,CALIBRATE_ID,CALIBRATE_NM,CALIBRATE_TXT ) VALUES ( @REF_DT,@CALIBRATE_ID,@CALIBRATE_NM,@CALIBRATE_TXT ) ";


				IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);

				// Set the necessary fields
				AddParameter(myCommand, "@REF_DT", REF_DT);
				AddParameter(myCommand, "@CALIBRATE_ID", CALIBRATE_ID);
				AddParameter(myCommand, "@CALIBRATE_NM", CALIBRATE_NM);
				AddParameter(myCommand, "@CALIBRATE_TXT", CALIBRATE_TXT);
				
                myCommand.ExecuteNonQuery();
                _ORG_REF_DT = REF_DT;
                _ORG_CALIBRATE_ID = CALIBRATE_ID;
                _ORG_CALIBRATE_NM = CALIBRATE_NM;
                _ORG_CALIBRATE_TXT = CALIBRATE_TXT;
                
                return true;
			}
			catch(Exception ex)
			{
				throw new System.Exception(ex.Message);	
			}	
		}
        /// <summary>
        /// Needs at least four parts. Fewer cause an index error that is rethrown, and any parts
        /// after the fourth are ignored. Example: 'D|ID|NM|TXT' with '|' gives REF_DT 'D' and
        /// CALIBRATE_TXT 'TXT'; text that itself contains the delimiter is cut at that point.
        /// Because the setters are used, all four filters are switched on.
        /// </summary>
        public bool InsertFromText(String line, char delimiter)
        {
            try
            {
                var parts = line.Split(delimiter);
                REF_DT = parts[0];
                CALIBRATE_ID = parts[1];
                CALIBRATE_NM = parts[2];
                CALIBRATE_TXT = parts[3];
                this.Insert();
                return true;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }
        /// <summary>
        /// WHERE matches the values last loaded or updated, else the current values. Returns the
        /// number of rows affected.
        /// </summary>
        public int Update()
		{
			try {
				// Set the UPDATE String.
				String qry = @"UPDATE CALIBRATE_GEN_TXT_TB SET REF_DT = @REF_DT,CALIBRATE_ID = @CALIBRATE_ID,CALIBRATE_NM = @CALIBRATE_NM,CALIBRATE_TXT = @CALIBRATE_TXT WHERE REF_DT = @ORG_REF_DT AND CALIBRATE_ID = @ORG_CALIBRATE_ID AND CALIBRATE_NM = @ORG_CALIBRATE_NM AND CALIBRATE_TXT LIKE @ORG_CALIBRATE_TXT ESCAPE '!'  ";

				IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);

				// Set the necessary fields
				AddParameter(myCommand, "@REF_DT", REF_DT);
				AddParameter(myCommand, "@CALIBRATE_ID", CALIBRATE_ID);
				AddParameter(myCommand, "@CALIBRATE_NM", CALIBRATE_NM);
				AddParameter(myCommand, "@CALIBRATE_TXT", CALIBRATE_TXT);
				// The ?? fallback covers objects set only through properties. The WHERE then uses
				// the current values, so the SET changes nothing but still reports the matching
				// rows.
				AddParameter(myCommand, "@ORG_REF_DT", _ORG_REF_DT ?? REF_DT);
				AddParameter(myCommand, "@ORG_CALIBRATE_ID", _ORG_CALIBRATE_ID ?? CALIBRATE_ID);
				AddParameter(myCommand, "@ORG_CALIBRATE_NM", _ORG_CALIBRATE_NM ?? CALIBRATE_NM);
				AddParameter(myCommand, "@ORG_CALIBRATE_TXT", ConvertUtil.EscapeLike(_ORG_CALIBRATE_TXT ?? CALIBRATE_TXT));
				
                int count = myCommand.ExecuteNonQuery();
                // The _ORG_ values advance only when a row matched. Example: after Insert with
                // REF_DT '20160322', setting REF_DT to '20160323' and calling Update matches the
                // old date and moves _ORG_REF_DT to '20160323', so the next Update finds the
                // changed row.
                if (count > 0)
                {
                    _ORG_REF_DT = REF_DT;
                    _ORG_CALIBRATE_ID = CALIBRATE_ID;
                    _ORG_CALIBRATE_NM = CALIBRATE_NM;
                    _ORG_CALIBRATE_TXT = CALIBRATE_TXT;
                }
                return count;
                
            }
			catch(Exception ex)
			{
				throw new System.Exception(ex.Message);	
			}	
		}
		
		/// <summary>
		/// Matches on the current values, not the _ORG_ values, so changing a property after
		/// loading makes the statement hit other rows or none. The affected count is ignored, true
		/// is returned whenever no exception occurs, and the _ORG_ fields are left as they were.
		/// </summary>
		public bool Delete()
		{
			try {
				// Set the DELETE String.
				String qry = @"DELETE FROM CALIBRATE_GEN_TXT_TB WHERE REF_DT = @REF_DT AND CALIBRATE_ID = @CALIBRATE_ID AND CALIBRATE_NM = @CALIBRATE_NM AND CALIBRATE_TXT LIKE @CALIBRATE_TXT ESCAPE '!'  ";

				IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);

				// Set the necessary fields
				AddParameter(myCommand, "@REF_DT", REF_DT);
				AddParameter(myCommand, "@CALIBRATE_ID", CALIBRATE_ID);
				AddParameter(myCommand, "@CALIBRATE_NM", CALIBRATE_NM);
				AddParameter(myCommand, "@CALIBRATE_TXT", ConvertUtil.EscapeLike(CALIBRATE_TXT));
				
                myCommand.ExecuteNonQuery();
                
                return true;
            }
			catch(Exception ex)
			{
				throw new System.Exception(ex.Message);	
			}	
		}


     /// <summary>
     /// Removes every row but keeps the table.
     /// </summary>
     public static void TableClear()
        {
            try
            {
                // Set the Clear String.
                String qry = @"DELETE FROM CALIBRATE_GEN_TXT_TB ";

                IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);
                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }
        /// <summary>
        /// Reads columns by position 0 to 3, which must be in Select's column order.
        /// Convert.ToString turns DBNull into an empty string. Setting the _ORG_ fields lets the
        /// item be updated at once, and no filter flag is set.
        /// </summary>
        public static clsCALIBRATE_GEN_TXT_TB Create(DataRow dr)
		{
			try {
				clsCALIBRATE_GEN_TXT_TB item = new clsCALIBRATE_GEN_TXT_TB();
				item._REF_DT = Convert.ToString(dr[0]);
				item._CALIBRATE_ID = Convert.ToString(dr[1]);
				item._CALIBRATE_NM = Convert.ToString(dr[2]);
				item._CALIBRATE_TXT = Convert.ToString(dr[3]);
				item._ORG_REF_DT = item._REF_DT;
				item._ORG_CALIBRATE_ID = item._CALIBRATE_ID;
				item._ORG_CALIBRATE_NM = item._CALIBRATE_NM;
				item._ORG_CALIBRATE_TXT = item._CALIBRATE_TXT;
				return item;
			}
			catch(Exception ex)
			{
				throw new System.Exception(ex.Message);	
			}	
		}
		
		/// <summary>
		/// Copies only the four current values. The copy has null _ORG_ fields, all filters off and
		/// no subscribers, so an Update on it matches by its current values.
		/// </summary>
		public clsCALIBRATE_GEN_TXT_TB Clone()
		{
			try {
				clsCALIBRATE_GEN_TXT_TB item = new clsCALIBRATE_GEN_TXT_TB();
				item._REF_DT = this._REF_DT;
				item._CALIBRATE_ID = this._CALIBRATE_ID;
				item._CALIBRATE_NM = this._CALIBRATE_NM;
				item._CALIBRATE_TXT = this._CALIBRATE_TXT;
				return item;
			}
			catch(Exception ex)
			{
				throw new System.Exception(ex.Message);	
			}	
		}
		
        public enum STATUS_Type
        {
            NOT_CALIBRATED = 0,
            CALIBRATED = 1,
            ERROR = 2,
        }

		
        /// <summary>
        /// Inserts one fixed sample row through the setters and Insert. Each call adds another
        /// identical row.
        /// </summary>
        public static void TableInitialize()
        {
            clsCALIBRATE_GEN_TXT_TB item = new clsCALIBRATE_GEN_TXT_TB();
            item.REF_DT = "20160322";
            item.CALIBRATE_ID = "TESTCALIID01";
            item.CALIBRATE_NM = "testCalibrateName01";
            item.CALIBRATE_TXT = "#CALIBRATIONENVIROMENTREFERENCE_DATE=20150322;CALIBRATE_ID=TESTCALIID01;#CALIBRATIONENVIROMENT_END#CALIBRATIONINFO[PROCESS]NAME=CD91;MODEL_TYPE=HW1FACTOR;FITTING_CURVE_TENOR=3M|6M|9M|12M|24M|36M|48M|60M|120M|240M|1200M|;FITTING_CURVE_VALUE=0.03|0.031|0.032|0.033|0.034|0.035|0.036|0.037|0.038|0.039|0.042|;PARA_TENOR=100Y|;PARA_ALPHA_VALUE=0.1|;PARA_SIGMA_VALUE=0.01|;CALIBRATION_TOOL=CAP;CAPFLOOR_VOL_TYPE = CURVE;CALIBRATION_PARA_TENOR=1Y|2Y|3Y|4Y|5Y|6Y|7Y|8Y|9Y|10Y;CALIBRATION_PARA_ALPHA_FIX=True|True|True|True|True|True|True|True|True|True;CALIBRATION_PARA_ALPHA_VALUE=0.2|0.2|0.2|0.2|0.2|0.2|0.2|0.2|0.2|0.2;CALIBRATION_PARA_SIGMA_FIX=False|False|False|False|False|False|False|False|False|False;CALIBRATION_PARA_SIGMA_VALUE=0.01|0.01|0.01|0.01|0.01|0.01|0.01|0.01|0.01|0.01;CAP_VOL_CURVE_INDEX_CD=krw_libor_cap;CAP_VOL_CURVE_REFERENCE_RATE=cd91;CAP_VOL_CURVE_STRIKE=0.02;CAP_VOL_CURVE_TENOR=1Y|2Y|3Y|4Y|5Y|6Y|7Y|8Y|9Y|10Y;CAP_VOL_CURVE_VALUE=0.21|0.22|0.23|0.24|0.25|0.26|0.27|0.28|0.29|0.3;#CALIBRATIONINFO_END";
            item.Insert();
        }
        public string QuaryLog_ { get; set; }

    }
}
