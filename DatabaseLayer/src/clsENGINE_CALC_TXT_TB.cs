/*
 * Maps rows of the ENGINE_CALC_TXT_TB table, which has three text columns, onto one object and
 * runs its DDL, query, insert, update and delete statements through commands and adapters from
 * ConnectionManager. Property setters store a value, switch on that column's filter for Select and
 * SelectOwn, and raise PropertyChanged; the filters are never switched off. The _ORG_ fields hold
 * the row as last loaded, inserted or updated and supply the WHERE values in Update. The try
 * blocks rethrow failures as a plain Exception carrying only the original message.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace DatabaseLayer
{
	public class clsENGINE_CALC_TXT_TB: System.ComponentModel.INotifyPropertyChanged
	{
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent_;
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			// This compare-and-swap loop retries until the combined delegate replaces the exact
			// snapshot it was built from, so concurrent subscriptions are not lost. The remove
			// accessor does the same with Delegate.Remove.
			add {
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent_compareVal__ = PropertyChangedEvent_;
				System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent_xchgVal__;
				do {
					PropertyChangedEvent_xchgVal__ = PropertyChangedEvent_compareVal__;
					PropertyChangedEvent_compareVal__ = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent_, System.Delegate.Combine(PropertyChangedEvent_xchgVal__, value) as System.ComponentModel.PropertyChangedEventHandler, PropertyChangedEvent_xchgVal__);
				} while ((PropertyChangedEvent_compareVal__ != PropertyChangedEvent_xchgVal__));
			}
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
			// The local copy keeps a concurrent unsubscribe from turning the field to null between
			// the check and the invoke.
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
			// Any assignment, null included, switches this filter on for the life of the instance.
			set
			{
				_REF_DTSelectFlag = true;
				_REF_DT = value;
				RaisePropertyChangedEvent("REF_DT");
			}
		}

		private string _INSTRUMENT_ID;
		private bool _INSTRUMENT_IDSelectFlag;
		public string INSTRUMENT_ID
		{
			get { return _INSTRUMENT_ID; }
			set
			{
				_INSTRUMENT_IDSelectFlag = true;
				_INSTRUMENT_ID = value;
				RaisePropertyChangedEvent("INSTRUMENT_ID");
			}
		}

		private string _ENGINE_TXT;
		private bool _ENGINE_TXTSelectFlag;
		public string ENGINE_TXT
		{
			get { return _ENGINE_TXT; }
			set
			{
				_ENGINE_TXTSelectFlag = true;
				_ENGINE_TXT = value;
				RaisePropertyChangedEvent("ENGINE_TXT");
			}
		}

		private static void AddParameter(IDbCommand command, string name, string value)
		{
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			// Null is sent as an empty string, so a null property filters for '' and is stored as
			// '' rather than NULL.
			parameter.Value = value ?? "";
			command.Parameters.Add(parameter);
		}

		// Values as last read from or written to the table; null until then.
		private string _ORG_REF_DT;
		private string _ORG_INSTRUMENT_ID;
		private string _ORG_ENGINE_TXT;



        /// <summary>
        /// INSTRUMENT_ID is declared as a fixed-width NChar(12). No key is declared, so duplicate
        /// rows are allowed.
        /// </summary>
        public static int TableCreate()
		{
			try {
				String qry = @"CREATE TABLE ENGINE_CALC_TXT_TB (  REF_DT NVarChar(8),  INSTRUMENT_ID NChar(12),  ENGINE_TXT Text ) ";

				IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);
                return myCommand.ExecuteNonQuery();
            }
			catch(System.Exception ex)
			{
				throw new System.Exception(ex.Message);
			}
		}
        /// <summary>
        /// Differs from TableCreate only in declaring INSTRUMENT_ID as Char(12).
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                String qry = @"CREATE TABLE ENGINE_CALC_TXT_TB (  REF_DT NVarChar(8),  INSTRUMENT_ID Char(12),  ENGINE_TXT Text ) ";

                IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);
                return myCommand.ExecuteNonQuery();
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }
        public static int TableDelete()
		{
			try {
				String qry = @"DROP TABLE ENGINE_CALC_TXT_TB";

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
				String qry = @"SELECT REF_DT,INSTRUMENT_ID,ENGINE_TXT FROM ENGINE_CALC_TXT_TB ";
				String whereString = "WHERE 1=1";
				if(_REF_DTSelectFlag){
					whereString += " AND REF_DT = @REF_DT";
				}
				if(_INSTRUMENT_IDSelectFlag){
					whereString += " AND INSTRUMENT_ID = @INSTRUMENT_ID";
				}
				if(_ENGINE_TXTSelectFlag){
					// ENGINE_TXT is compared with LIKE and '!' as the escape character, after the
					// value passes through ConvertUtil.EscapeLike.
					whereString += " AND ENGINE_TXT LIKE @ENGINE_TXT ESCAPE '!'";
				}

                // Parameters follow the same flags as the clauses, so each placeholder has exactly
                // one value.
                DbDataAdapter dataAdapter = ConnectionManager.get_adapter(qry + whereString);
				if(_REF_DTSelectFlag){
					AddParameter(dataAdapter.SelectCommand, "@REF_DT", _REF_DT);
				}
				if(_INSTRUMENT_IDSelectFlag){
					AddParameter(dataAdapter.SelectCommand, "@INSTRUMENT_ID", _INSTRUMENT_ID);
				}
				if(_ENGINE_TXTSelectFlag){
					AddParameter(dataAdapter.SelectCommand, "@ENGINE_TXT", ConvertUtil.EscapeLike(_ENGINE_TXT));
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
        /// Runs the Select query, loads the result into the fields and _ORG_ fields without events
        /// or new flags, and returns the row count. Several matches leave the last row loaded. Zero
        /// matches leave the fields untouched.
        /// </summary>
        public int SelectOwn()
        {
            DataTable dataTable = new DataTable();
            try
            {
                // Set the SELECT String.
                String qry = @"SELECT REF_DT,INSTRUMENT_ID,ENGINE_TXT FROM ENGINE_CALC_TXT_TB ";
                String whereString = "WHERE 1=1";
                if (_REF_DTSelectFlag)
                {
                    whereString += " AND REF_DT = @REF_DT";
                }
                if (_INSTRUMENT_IDSelectFlag)
                {
                    whereString += " AND INSTRUMENT_ID = @INSTRUMENT_ID";
                }
                if (_ENGINE_TXTSelectFlag)
                {
                    whereString += " AND ENGINE_TXT LIKE @ENGINE_TXT ESCAPE '!'";
                }

                DbDataAdapter dataAdapter = ConnectionManager.get_adapter(qry + whereString);
                if (_REF_DTSelectFlag)
                {
                    AddParameter(dataAdapter.SelectCommand, "@REF_DT", _REF_DT);
                }
                if (_INSTRUMENT_IDSelectFlag)
                {
                    AddParameter(dataAdapter.SelectCommand, "@INSTRUMENT_ID", _INSTRUMENT_ID);
                }
                if (_ENGINE_TXTSelectFlag)
                {
                    AddParameter(dataAdapter.SelectCommand, "@ENGINE_TXT", ConvertUtil.EscapeLike(_ENGINE_TXT));
                }
                dataAdapter.Fill(dataTable);
                foreach (System.Data.DataRow dataRow in dataTable.Select())
                {
                    _REF_DT = Convert.ToString(dataRow[0]);
                    _INSTRUMENT_ID = Convert.ToString(dataRow[1]);
                    _ENGINE_TXT = Convert.ToString(dataRow[2]);
                    _ORG_REF_DT = _REF_DT;
                    _ORG_INSTRUMENT_ID = _INSTRUMENT_ID;
                    _ORG_ENGINE_TXT = _ENGINE_TXT;
                }
                return dataTable.Rows.Count;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Records the inserted values as _ORG_ values once the statement has run, so Update can
        /// locate this row afterwards.
        /// </summary>
        public bool Insert()
		{
			try {
				// Set the INSERT String.
				String qry = @"INSERT INTO ENGINE_CALC_TXT_TB ( REF_DT,INSTRUMENT_ID,ENGINE_TXT ) VALUES ( @REF_DT,@INSTRUMENT_ID,@ENGINE_TXT ) ";


				IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);

				// Set the necessary fields
				AddParameter(myCommand, "@REF_DT", REF_DT);
				AddParameter(myCommand, "@INSTRUMENT_ID", INSTRUMENT_ID);
				AddParameter(myCommand, "@ENGINE_TXT", ENGINE_TXT);
				
                myCommand.ExecuteNonQuery();
                _ORG_REF_DT = REF_DT;
                _ORG_INSTRUMENT_ID = INSTRUMENT_ID;
                _ORG_ENGINE_TXT = ENGINE_TXT;
                
                return true;
			}
			catch(Exception ex)
			{
				throw new System.Exception(ex.Message);	
			}	
		}
        /// <summary>
        /// Needs at least three parts; fewer raise an index error that is rethrown. Example:
        /// 'D;ID;TXT' with ';' gives ENGINE_TXT 'TXT', and any ';' inside the text would cut it
        /// short. All three filters are switched on.
        /// </summary>
        public bool InsertFromText(String line, char delimiter)
        {
            try
            {
                var parts = line.Split(delimiter);
                REF_DT = parts[0];
                INSTRUMENT_ID = parts[1];
                ENGINE_TXT = parts[2];
                this.Insert();
                return true;
            }
            catch (System.Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }
        /// <summary>
        /// Returns rows affected. WHERE matches the values last loaded or updated, else the current
        /// values.
        /// </summary>
        public int Update()
		{
			try {
				// Set the UPDATE String.
				String qry = @"UPDATE ENGINE_CALC_TXT_TB SET REF_DT = @REF_DT,INSTRUMENT_ID = @INSTRUMENT_ID,ENGINE_TXT = @ENGINE_TXT WHERE REF_DT = @ORG_REF_DT AND INSTRUMENT_ID = @ORG_INSTRUMENT_ID AND ENGINE_TXT LIKE @ORG_ENGINE_TXT ESCAPE '!'  ";

				IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);

				// Set the necessary fields
				AddParameter(myCommand, "@REF_DT", REF_DT);
				AddParameter(myCommand, "@INSTRUMENT_ID", INSTRUMENT_ID);
				AddParameter(myCommand, "@ENGINE_TXT", ENGINE_TXT);
				// Falls back to the current values when nothing has been loaded or inserted yet.
				AddParameter(myCommand, "@ORG_REF_DT", _ORG_REF_DT ?? REF_DT);
				AddParameter(myCommand, "@ORG_INSTRUMENT_ID", _ORG_INSTRUMENT_ID ?? INSTRUMENT_ID);
				AddParameter(myCommand, "@ORG_ENGINE_TXT", ConvertUtil.EscapeLike(_ORG_ENGINE_TXT ?? ENGINE_TXT));
				
                int count = myCommand.ExecuteNonQuery();
                // Example: after a load with INSTRUMENT_ID 'A', setting it to 'B' and updating
                // matches 'A' and then moves _ORG_INSTRUMENT_ID to 'B'. With no match, the _ORG_
                // values stay unchanged.
                if (count > 0)
                {
                    _ORG_REF_DT = REF_DT;
                    _ORG_INSTRUMENT_ID = INSTRUMENT_ID;
                    _ORG_ENGINE_TXT = ENGINE_TXT;
                }
                return count;
                
            }
			catch(Exception ex)
			{
				throw new System.Exception(ex.Message);	
			}	
		}
		
		/// <summary>
		/// Matches on the current values rather than the _ORG_ values. It returns true whenever no
		/// exception occurs, whether or not a row was removed.
		/// </summary>
		public bool Delete()
		{
			try {
				// Set the DELETE String.
				String qry = @"DELETE FROM ENGINE_CALC_TXT_TB WHERE REF_DT = @REF_DT AND INSTRUMENT_ID = @INSTRUMENT_ID AND ENGINE_TXT LIKE @ENGINE_TXT ESCAPE '!'  ";

				IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);

				// Set the necessary fields
				AddParameter(myCommand, "@REF_DT", REF_DT);
				AddParameter(myCommand, "@INSTRUMENT_ID", INSTRUMENT_ID);
				AddParameter(myCommand, "@ENGINE_TXT", ConvertUtil.EscapeLike(ENGINE_TXT));
				
                myCommand.ExecuteNonQuery();
                
                return true;
            }
			catch(Exception ex)
			{
				throw new System.Exception(ex.Message);	
			}	
		}


     public static void TableClear()
        {
            try
            {
                // Set the Clear String.
                String qry = @"DELETE FROM ENGINE_CALC_TXT_TB ";

                IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);
                myCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }
        /// <summary>
        /// Reads columns 0 to 2 in Select's order and sets the _ORG_ values, so the item is ready
        /// for Update with its filters off.
        /// </summary>
        public static clsENGINE_CALC_TXT_TB Create(DataRow dr)
		{
			try {
				clsENGINE_CALC_TXT_TB item = new clsENGINE_CALC_TXT_TB();
				item._REF_DT = Convert.ToString(dr[0]);
				item._INSTRUMENT_ID = Convert.ToString(dr[1]);
				item._ENGINE_TXT = Convert.ToString(dr[2]);
				item._ORG_REF_DT = item._REF_DT;
				item._ORG_INSTRUMENT_ID = item._INSTRUMENT_ID;
				item._ORG_ENGINE_TXT = item._ENGINE_TXT;
				return item;
			}
			catch(Exception ex)
			{
				throw new System.Exception(ex.Message);	
			}	
		}
		
		/// <summary>
		/// The copy gets only the current values. Its _ORG_ fields are null and its filters off.
		/// </summary>
		public clsENGINE_CALC_TXT_TB Clone()
		{
			try {
				clsENGINE_CALC_TXT_TB item = new clsENGINE_CALC_TXT_TB();
				item._REF_DT = this._REF_DT;
				item._INSTRUMENT_ID = this._INSTRUMENT_ID;
				item._ENGINE_TXT = this._ENGINE_TXT;
				return item;
			}
			catch(Exception ex)
			{
				throw new System.Exception(ex.Message);	
			}	
		}
		
        /// <summary>
        /// Runs the same statement as TableClear, as an instance method that returns true once the
        /// statement has run.
        /// </summary>
        public bool DeleteAll()
		{
			try {
				// Set the DELETE String.
				String qry = @"DELETE FROM ENGINE_CALC_TXT_TB ";
				IDbCommand myCommand = ConnectionManager.get_dbcommand(qry);
                myCommand.ExecuteNonQuery();
                return true;
            }
			catch(Exception ex)
			{
				throw new System.Exception(ex.Message);	
			}	
		}

        public string QuaryLog_ { get; set; }

    }
}
