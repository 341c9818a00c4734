/*
 * Maps a table of scenario generation history rows onto an object whose fifteen column properties
 * match its columns, and runs all SQL for that table through commands and adapters from
 * ConnectionManager. Each property setter raises PropertyChanged and marks its column as chosen.
 * Select and SelectOwn turn the chosen columns into a parameterised WHERE clause, so one instance
 * is both a row and a search filter. SelectOwn, Insert, Create and a successful Update store a
 * Clone in _original, and Update matches the row on that copy while writing the current values, so
 * load or save a row before editing it. Static methods create, empty and drop the table, and the
 * public data methods rethrow any failure as a plain Exception with only the message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Collections.Generic;
using System.Data.SqlClient;


namespace DatabaseLayer
{
    /// <summary>
    /// One instance holds one row's column values, the set of columns chosen as filters, and a
    /// snapshot of the row as last read or written. The snapshot lets Update find the row after its
    /// values have been edited.
    /// </summary>
    public class clsSCENARIO_GEN_HISTORY_TXT_TB : INotifyPropertyChanged
    {
        /// <summary>
        /// Each column has a backing field and a select flag. Only the public setter turns a flag
        /// on, and no shown code turns one off again. Assigning a field directly, as SelectOwn,
        /// Create and Clone do, leaves the flag as it was.
        /// </summary>
        private string _REF_DT;
        private bool _REF_DTSelectFlag = false;

        private string _SCENARIO_ID;
        private bool _SCENARIO_IDSelectFlag = false;

        private string _RESULT_ID;
        private bool _RESULT_IDSelectFlag = false;

        private string _SCENARIO_NM;
        private bool _SCENARIO_NMSelectFlag = false;

        private int _GEN_SEQ;
        private bool _GEN_SEQSelectFlag = false;

        private int _GEN_TYPE;
        private bool _GEN_TYPESelectFlag = false;

        private int _SCENARIO_NUM;
        private bool _SCENARIO_NUMSelectFlag = false;

        private int _PROCESS_NUM;
        private bool _PROCESS_NUMSelectFlag = false;

        private int _T_COUNT;
        private bool _T_COUNTSelectFlag = false;

        private double _DT;
        private bool _DTSelectFlag = false;

        private string _STATUS_MESSAGE;
        private bool _STATUS_MESSAGESelectFlag = false;

        private int _STATUS;
        private bool _STATUSSelectFlag = false;

        private string _GEN_START_TIME;
        private bool _GEN_START_TIMESelectFlag = false;

        private string _GEN_END_TIME;
        private bool _GEN_END_TIMESelectFlag = false;

        private string _SCENARIO_TXT;
        private bool _SCENARIO_TXTSelectFlag = false;



        public clsSCENARIO_GEN_HISTORY_TXT_TB()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raised after the setter has stored the new value, so handlers that read the property see
        /// the updated value.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// These are static, so every instance of the class shares one connection value and one
        /// transaction value.
        /// </summary>
        public static SqlConnection SqlConnection_ { get; set; }

        public static SqlTransaction SqlTransaction_ { get; set; }



        public string REF_DT
        {
            get
            {
                return _REF_DT;
            }
            set
            {
                // The flag is set even when the value is unchanged or null, so after any
                // assignment this column takes part in every later Select or SelectOwn on this
                // instance.
                _REF_DTSelectFlag = true;
                _REF_DT = value;
                RaisePropertyChangedEvent("REF_DT");
            }
        }

        public string SCENARIO_ID
        {
            get
            {
                return _SCENARIO_ID;
            }
            set
            {
                _SCENARIO_IDSelectFlag = true;
                _SCENARIO_ID = value;
                RaisePropertyChangedEvent("SCENARIO_ID");
            }
        }

        public string RESULT_ID
        {
            get
            {
                return _RESULT_ID;
            }
            set
            {
                _RESULT_IDSelectFlag = true;
                _RESULT_ID = value;
                RaisePropertyChangedEvent("RESULT_ID");
            }
        }

        public string SCENARIO_NM
        {
            get
            {
                return _SCENARIO_NM;
            }
            set
            {
                _SCENARIO_NMSelectFlag = true;
                _SCENARIO_NM = value;
                RaisePropertyChangedEvent("SCENARIO_NM");
            }
        }

        public int GEN_SEQ
        {
            get
            {
                return _GEN_SEQ;
            }
            set
            {
                _GEN_SEQSelectFlag = true;
                _GEN_SEQ = value;
                RaisePropertyChangedEvent("GEN_SEQ");
            }
        }

        public int GEN_TYPE
        {
            get
            {
                return _GEN_TYPE;
            }
            set
            {
                _GEN_TYPESelectFlag = true;
                _GEN_TYPE = value;
                RaisePropertyChangedEvent("GEN_TYPE");
            }
        }

        public int SCENARIO_NUM
        {
            get
            {
                return _SCENARIO_NUM;
            }
            set
            {
                _SCENARIO_NUMSelectFlag = true;
                _SCENARIO_NUM = value;
                RaisePropertyChangedEvent("SCENARIO_NUM");
            }
        }

        public int PROCESS_NUM
        {
            get
            {
                return _PROCESS_NUM;
            }
            set
            {
                _PROCESS_NUMSelectFlag = true;
                _PROCESS_NUM = value;
                RaisePropertyChangedEvent("PROCESS_NUM");
            }
        }

        public int T_COUNT
        {
            get
            {
                return _T_COUNT;
            }
            set
            {
                _T_COUNTSelectFlag = true;
                _T_COUNT = value;
                RaisePropertyChangedEvent("T_COUNT");
            }
        }

        public double DT
        {
            get
            {
                return _DT;
            }
            set
            {
                _DTSelectFlag = true;
                _DT = value;
                RaisePropertyChangedEvent("DT");
            }
        }

        public string STATUS_MESSAGE
        {
            get
            {
                return _STATUS_MESSAGE;
            }
            set
            {
                _STATUS_MESSAGESelectFlag = true;
                _STATUS_MESSAGE = value;
                RaisePropertyChangedEvent("STATUS_MESSAGE");
            }
        }

        public int STATUS
        {
            get
            {
                return _STATUS;
            }
            set
            {
                _STATUSSelectFlag = true;
                _STATUS = value;
                RaisePropertyChangedEvent("STATUS");
            }
        }

        public string GEN_START_TIME
        {
            get
            {
                return _GEN_START_TIME;
            }
            set
            {
                _GEN_START_TIMESelectFlag = true;
                _GEN_START_TIME = value;
                RaisePropertyChangedEvent("GEN_START_TIME");
            }
        }

        public string GEN_END_TIME
        {
            get
            {
                return _GEN_END_TIME;
            }
            set
            {
                _GEN_END_TIMESelectFlag = true;
                _GEN_END_TIME = value;
                RaisePropertyChangedEvent("GEN_END_TIME");
            }
        }

        public string SCENARIO_TXT
        {
            get
            {
                return _SCENARIO_TXT;
            }
            set
            {
                _SCENARIO_TXTSelectFlag = true;
                _SCENARIO_TXT = value;
                RaisePropertyChangedEvent("SCENARIO_TXT");
            }
        }



        public string QuaryLog_ { get; set; }

        // Values of the row as last loaded or saved; Update uses them to find that row.
        private clsSCENARIO_GEN_HISTORY_TXT_TB _original;

        /// <summary>
        /// Creates a provider parameter on the given command, so the same code serves both adapter
        /// select commands and plain commands.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            // A null value is sent as an empty string, not as a database NULL. An unset string
            // column is therefore inserted as '' and compared against '' in WHERE clauses, so it
            // never matches a NULL column.
            parameter.Value = value ?? string.Empty;
            cmd.Parameters.Add(parameter);
        }

        private string BuildWhereQuery(Dictionary<string, object> parameters)
        {
            // The always-true start lets every condition begin with AND. With no flags set, the
            // clause matches every row in the table.
            string WhereQuery = "WHERE 1=1" ;

            if (_REF_DTSelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND REF_DT = @REF_DT" ;
            	parameters["@REF_DT"] = _REF_DT;
            }

            if (_SCENARIO_IDSelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND SCENARIO_ID = @SCENARIO_ID" ;
            	parameters["@SCENARIO_ID"] = _SCENARIO_ID;
            }

            if (_RESULT_IDSelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND RESULT_ID = @RESULT_ID" ;
            	parameters["@RESULT_ID"] = _RESULT_ID;
            }

            if (_SCENARIO_NMSelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND SCENARIO_NM = @SCENARIO_NM" ;
            	parameters["@SCENARIO_NM"] = _SCENARIO_NM;
            }

            if (_GEN_SEQSelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND GEN_SEQ = @GEN_SEQ" ;
            	parameters["@GEN_SEQ"] = _GEN_SEQ;
            }

            if (_GEN_TYPESelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND GEN_TYPE = @GEN_TYPE" ;
            	parameters["@GEN_TYPE"] = _GEN_TYPE;
            }

            if (_SCENARIO_NUMSelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND SCENARIO_NUM = @SCENARIO_NUM" ;
            	parameters["@SCENARIO_NUM"] = _SCENARIO_NUM;
            }

            if (_PROCESS_NUMSelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND PROCESS_NUM = @PROCESS_NUM" ;
            	parameters["@PROCESS_NUM"] = _PROCESS_NUM;
            }

            if (_T_COUNTSelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND T_COUNT = @T_COUNT" ;
            	parameters["@T_COUNT"] = _T_COUNT;
            }

            if (_DTSelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND DT = @DT" ;
            	parameters["@DT"] = _DT;
            }

            if (_STATUS_MESSAGESelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND STATUS_MESSAGE = @STATUS_MESSAGE" ;
            	parameters["@STATUS_MESSAGE"] = _STATUS_MESSAGE;
            }

            if (_STATUSSelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND STATUS = @STATUS" ;
            	parameters["@STATUS"] = _STATUS;
            }

            if (_GEN_START_TIMESelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND GEN_START_TIME = @GEN_START_TIME" ;
            	parameters["@GEN_START_TIME"] = _GEN_START_TIME;
            }

            if (_GEN_END_TIMESelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND GEN_END_TIME = @GEN_END_TIME" ;
            	parameters["@GEN_END_TIME"] = _GEN_END_TIME;
            }

            // The text column is compared with LIKE and not with =, so its value goes through
            // ConvertUtil.EscapeLike and the pattern declares '!' as its escape character.
            if (_SCENARIO_TXTSelectFlag == true)
            {
            	WhereQuery = WhereQuery + " AND SCENARIO_TXT LIKE @SCENARIO_TXT ESCAPE '!'" ;
            	parameters["@SCENARIO_TXT"] = ConvertUtil.EscapeLike(_SCENARIO_TXT);
            }

            return WhereQuery;
        }

        /// <summary>
        /// Binds all fifteen current values under their plain names. Insert, Update (for its SET
        /// list) and Delete all depend on exactly these names.
        /// </summary>
        private void AddAllParameters(IDbCommand cmd)
        {
            AddParameter(cmd, "@REF_DT", REF_DT);
            AddParameter(cmd, "@SCENARIO_ID", SCENARIO_ID);
            AddParameter(cmd, "@RESULT_ID", RESULT_ID);
            AddParameter(cmd, "@SCENARIO_NM", SCENARIO_NM);
            AddParameter(cmd, "@GEN_SEQ", GEN_SEQ);
            AddParameter(cmd, "@GEN_TYPE", GEN_TYPE);
            AddParameter(cmd, "@SCENARIO_NUM", SCENARIO_NUM);
            AddParameter(cmd, "@PROCESS_NUM", PROCESS_NUM);
            AddParameter(cmd, "@T_COUNT", T_COUNT);
            AddParameter(cmd, "@DT", DT);
            AddParameter(cmd, "@STATUS_MESSAGE", STATUS_MESSAGE);
            AddParameter(cmd, "@STATUS", STATUS);
            AddParameter(cmd, "@GEN_START_TIME", GEN_START_TIME);
            AddParameter(cmd, "@GEN_END_TIME", GEN_END_TIME);
            AddParameter(cmd, "@SCENARIO_TXT", SCENARIO_TXT);
        }

        /// <summary>
        /// Returns every row that matches the flagged columns of this instance as a new DataTable.
        /// The instance itself is not changed, and _original is not touched.
        /// </summary>
        public DataTable Select()
        {
            DataTable dt = new DataTable();
            try
            {
                string SQLQuery =
                	"SELECT REF_DT,SCENARIO_ID,RESULT_ID,SCENARIO_NM,GEN_SEQ,GEN_TYPE,SCENARIO_NUM,PROCESS_NUM,T_COUNT,DT,STATUS_MESSAGE,STATUS,GEN_START_TIME,GEN_END_TIME,SCENARIO_TXT FROM SCENARIO_GEN_HISTORY_TXT_TB " ;
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                string WhereQuery = BuildWhereQuery(parameters);

                // The WHERE text contains only parameter names, and the values are bound below, so
                // no property value is written into the SQL text.
                DbDataAdapter adapter = ConnectionManager.get_adapter(SQLQuery + WhereQuery);
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    AddParameter(adapter.SelectCommand, parameter.Key, parameter.Value);
                }

                // Fill opens and closes the adapter's connection itself if that connection is
                // closed.
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Only the message is kept. Callers receive a plain Exception, so they cannot
                // catch the original exception type.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Runs the same filtered query as Select, then loads a matching row into this instance and
        /// returns how many rows matched.
        /// </summary>
        public int SelectOwn()
        {
            DataTable dt = new DataTable();
            try
            {
                string SQLQuery =
                	"SELECT REF_DT,SCENARIO_ID,RESULT_ID,SCENARIO_NM,GEN_SEQ,GEN_TYPE,SCENARIO_NUM,PROCESS_NUM,T_COUNT,DT,STATUS_MESSAGE,STATUS,GEN_START_TIME,GEN_END_TIME,SCENARIO_TXT FROM SCENARIO_GEN_HISTORY_TXT_TB " ;
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                string WhereQuery = BuildWhereQuery(parameters);

                DbDataAdapter adapter = ConnectionManager.get_adapter(SQLQuery + WhereQuery);
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    AddParameter(adapter.SelectCommand, parameter.Key, parameter.Value);
                }

                adapter.Fill(dt);

                // With several matches, every row is copied in turn, so the fields end up holding
                // the last row while the return value still counts them all. Assigning the fields
                // directly raises no PropertyChanged and changes no select flags.
                foreach (DataRow dr in dt.Select())
                {
                    // Columns are read by position, so these indexes must follow the order of the
                    // SELECT list above. A NULL in a text column becomes "", while a NULL in a
                    // numeric column makes the Convert call throw.
                    _REF_DT = Convert.ToString(dr[0]);
                    _SCENARIO_ID = Convert.ToString(dr[1]);
                    _RESULT_ID = Convert.ToString(dr[2]);
                    _SCENARIO_NM = Convert.ToString(dr[3]);
                    _GEN_SEQ = Convert.ToInt32(dr[4]);
                    _GEN_TYPE = Convert.ToInt32(dr[5]);
                    _SCENARIO_NUM = Convert.ToInt32(dr[6]);
                    _PROCESS_NUM = Convert.ToInt32(dr[7]);
                    _T_COUNT = Convert.ToInt32(dr[8]);
                    _DT = Convert.ToDouble(dr[9]);
                    _STATUS_MESSAGE = Convert.ToString(dr[10]);
                    _STATUS = Convert.ToInt32(dr[11]);
                    _GEN_START_TIME = Convert.ToString(dr[12]);
                    _GEN_END_TIME = Convert.ToString(dr[13]);
                    _SCENARIO_TXT = Convert.ToString(dr[14]);
                }
                // With zero rows the fields and _original keep their earlier values. Only a real
                // match replaces the snapshot that Update later uses to find the row.
                int count = dt.Rows.Count;
                if (count > 0)
                {
                    _original = Clone();
                }

                return count;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Inserts the current values as a new row. The method returns true or throws, and never
        /// returns false.
        /// </summary>
        public bool Insert()
        {
            try
            {
                string SQLQuery = 
                	"INSERT INTO SCENARIO_GEN_HISTORY_TXT_TB ( REF_DT,SCENARIO_ID,RESULT_ID,SCENARIO_NM,GEN_SEQ,GEN_TYPE,SCENARIO_NUM,PROCESS_NUM,T_COUNT,DT,STATUS_MESSAGE,STATUS,GEN_START_TIME,GEN_END_TIME,SCENARIO_TXT ) VALUES ( @REF_DT,@SCENARIO_ID,@RESULT_ID,@SCENARIO_NM,@GEN_SEQ,@GEN_TYPE,@SCENARIO_NUM,@PROCESS_NUM,@T_COUNT,@DT,@STATUS_MESSAGE,@STATUS,@GEN_START_TIME,@GEN_END_TIME,@SCENARIO_TXT ) " ;

                IDbCommand cmd = ConnectionManager.get_dbcommand(SQLQuery);
                // Every column is bound from the current property values, whether or not it was
                // ever set. Unset numbers go in as 0, and unset text goes in as "".
                AddAllParameters(cmd);
                cmd.ExecuteNonQuery();
                // Taking the snapshot after the insert lets a later Update on this instance find
                // the row that was just written.
                _original = Clone();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
		/// Inserts a new SCENARIO_GEN_HISTORY_TXT_TB from a tab delimited text file.
		/// </summary>
		/// <param name = "line">a line of text delimited by the delimiter character.</param>
		/// <param name = "delimiter">Character that delimits data in the text file.</param>
		/// <returns>Boolean value whether the insert was successful or not.</returns>
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // The line needs at least fifteen fields. A shorter line makes an index fail,
                // which surfaces as the rethrown Exception, and fields after the fifteenth are
                // ignored.
                string[] LineArray = line.Split(delimiter);

                // Assigning through the setters raises PropertyChanged and sets every select flag.
                // From then on, a Select or SelectOwn on this instance filters on all fifteen
                // columns.
                REF_DT = LineArray[0];
                SCENARIO_ID = LineArray[1];
                RESULT_ID = LineArray[2];
                SCENARIO_NM = LineArray[3];
                GEN_SEQ = Convert.ToInt32(LineArray[4]);
                GEN_TYPE = Convert.ToInt32(LineArray[5]);
                SCENARIO_NUM = Convert.ToInt32(LineArray[6]);
                PROCESS_NUM = Convert.ToInt32(LineArray[7]);
                T_COUNT = Convert.ToInt32(LineArray[8]);
                DT = Convert.ToDouble(LineArray[9]);
                STATUS_MESSAGE = LineArray[10];
                STATUS = Convert.ToInt32(LineArray[11]);
                GEN_START_TIME = LineArray[12];
                GEN_END_TIME = LineArray[13];
                SCENARIO_TXT = LineArray[14];

                // By this point Insert has stored a new snapshot, so this instance can be passed
                // straight to Update.
                this.Insert();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns the number of rows affected. SET takes the current values, WHERE the values last
        /// loaded or saved (the current values if none).
        /// </summary>
        public int Update()
        {
            // Example: SelectOwn loads a row with STATUS 0, then STATUS is set to 1. Update sends
            // SET STATUS = 1 ... WHERE STATUS = 0 ..., and after one affected row the snapshot
            // holds 1, so a second Update can find the row again.
            try
            {
                string SQLQuery = 
                	"UPDATE SCENARIO_GEN_HISTORY_TXT_TB SET REF_DT = @REF_DT,SCENARIO_ID = @SCENARIO_ID,RESULT_ID = @RESULT_ID,SCENARIO_NM = @SCENARIO_NM,GEN_SEQ = @GEN_SEQ,GEN_TYPE = @GEN_TYPE,SCENARIO_NUM = @SCENARIO_NUM,PROCESS_NUM = @PROCESS_NUM,T_COUNT = @T_COUNT,DT = @DT,STATUS_MESSAGE = @STATUS_MESSAGE,STATUS = @STATUS,GEN_START_TIME = @GEN_START_TIME,GEN_END_TIME = @GEN_END_TIME,SCENARIO_TXT = @SCENARIO_TXT WHERE REF_DT = @ORG_REF_DT AND SCENARIO_ID = @ORG_SCENARIO_ID AND RESULT_ID = @ORG_RESULT_ID AND SCENARIO_NM = @ORG_SCENARIO_NM AND GEN_SEQ = @ORG_GEN_SEQ AND GEN_TYPE = @ORG_GEN_TYPE AND SCENARIO_NUM = @ORG_SCENARIO_NUM AND PROCESS_NUM = @ORG_PROCESS_NUM AND T_COUNT = @ORG_T_COUNT AND DT = @ORG_DT AND STATUS_MESSAGE = @ORG_STATUS_MESSAGE AND STATUS = @ORG_STATUS AND GEN_START_TIME = @ORG_GEN_START_TIME AND GEN_END_TIME = @ORG_GEN_END_TIME AND SCENARIO_TXT LIKE @ORG_SCENARIO_TXT ESCAPE '!'  ";

                // Without a snapshot, the instance itself supplies the WHERE values, so only rows
                // that already equal the current values are matched.
                clsSCENARIO_GEN_HISTORY_TXT_TB original = _original ?? this;
                IDbCommand cmd = ConnectionManager.get_dbcommand(SQLQuery);
                // The plain parameter names carry the new values for SET, and the @ORG_ names
                // below carry the old values for WHERE. Both sets are bound on the same command.
                AddAllParameters(cmd);
                AddParameter(cmd, "@ORG_REF_DT", original.REF_DT);
                AddParameter(cmd, "@ORG_SCENARIO_ID", original.SCENARIO_ID);
                AddParameter(cmd, "@ORG_RESULT_ID", original.RESULT_ID);
                AddParameter(cmd, "@ORG_SCENARIO_NM", original.SCENARIO_NM);
                AddParameter(cmd, "@ORG_GEN_SEQ", original.GEN_SEQ);
                AddParameter(cmd, "@ORG_GEN_TYPE", original.GEN_TYPE);
                AddParameter(cmd, "@ORG_SCENARIO_NUM", original.SCENARIO_NUM);
                AddParameter(cmd, "@ORG_PROCESS_NUM", original.PROCESS_NUM);
                AddParameter(cmd, "@ORG_T_COUNT", original.T_COUNT);
                AddParameter(cmd, "@ORG_DT", original.DT);
                AddParameter(cmd, "@ORG_STATUS_MESSAGE", original.STATUS_MESSAGE);
                AddParameter(cmd, "@ORG_STATUS", original.STATUS);
                AddParameter(cmd, "@ORG_GEN_START_TIME", original.GEN_START_TIME);
                AddParameter(cmd, "@ORG_GEN_END_TIME", original.GEN_END_TIME);
                // Only the WHERE copy of the text is escaped for LIKE. The SET value, bound as
                // @SCENARIO_TXT, is written as it stands.
                AddParameter(cmd, "@ORG_SCENARIO_TXT", ConvertUtil.EscapeLike(original.SCENARIO_TXT));

                // Every column must equal its snapshot value, including the floating-point DT, so
                // a row changed elsewhere since it was loaded gives a count of 0 and the snapshot
                // is kept.
                int count = cmd.ExecuteNonQuery();
                if (count > 0)
                {
                    _original = Clone();
                }
                return count;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the rows whose columns all equal the current values, whatever the select flags
        /// are. It returns true even when no row matched.
        /// </summary>
        public bool Delete()
        {
            try
            {
                string SQLQuery = 
                	"DELETE FROM SCENARIO_GEN_HISTORY_TXT_TB WHERE REF_DT = @REF_DT AND SCENARIO_ID = @SCENARIO_ID AND RESULT_ID = @RESULT_ID AND SCENARIO_NM = @SCENARIO_NM AND GEN_SEQ = @GEN_SEQ AND GEN_TYPE = @GEN_TYPE AND SCENARIO_NUM = @SCENARIO_NUM AND PROCESS_NUM = @PROCESS_NUM AND T_COUNT = @T_COUNT AND DT = @DT AND STATUS_MESSAGE = @STATUS_MESSAGE AND STATUS = @STATUS AND GEN_START_TIME = @GEN_START_TIME AND GEN_END_TIME = @GEN_END_TIME AND SCENARIO_TXT LIKE @SCENARIO_TXT_PATTERN ESCAPE '!'  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(SQLQuery);
                AddAllParameters(cmd);
                // The text column is matched with LIKE, so it gets its own escaped parameter
                // alongside the unescaped @SCENARIO_TXT that AddAllParameters binds.
                AddParameter(cmd, "@SCENARIO_TXT_PATTERN", ConvertUtil.EscapeLike(SCENARIO_TXT));
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

		/// <summary>
        /// Clear the database table.
		/// </summary>
		public static void TableClear()
		{
			try
			{
				// Without a WHERE clause, every row is removed and the table itself stays in
				// place.
				string SQLQuery = "DELETE FROM SCENARIO_GEN_HISTORY_TXT_TB ";

				IDbCommand cmd = ConnectionManager.get_dbcommand(SQLQuery);
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}


        /// <summary>
        /// Builds an instance from a row whose columns come in the same order as the SELECT lists
        /// in this class, such as the rows returned by Select.
        /// </summary>
        public static clsSCENARIO_GEN_HISTORY_TXT_TB Create(DataRow dr)
        {
            try
            {
                clsSCENARIO_GEN_HISTORY_TXT_TB _clsSCENARIO_GEN_HISTORY_TXT_TB = new clsSCENARIO_GEN_HISTORY_TXT_TB();

                // Direct field assignment leaves every select flag off and raises no events, so
                // the new object filters on nothing until its properties are set.
                _clsSCENARIO_GEN_HISTORY_TXT_TB._REF_DT = Convert.ToString(dr[0]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._SCENARIO_ID = Convert.ToString(dr[1]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._RESULT_ID = Convert.ToString(dr[2]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._SCENARIO_NM = Convert.ToString(dr[3]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._GEN_SEQ = Convert.ToInt32(dr[4]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._GEN_TYPE = Convert.ToInt32(dr[5]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._SCENARIO_NUM = Convert.ToInt32(dr[6]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._PROCESS_NUM = Convert.ToInt32(dr[7]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._T_COUNT = Convert.ToInt32(dr[8]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._DT = Convert.ToDouble(dr[9]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._STATUS_MESSAGE = Convert.ToString(dr[10]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._STATUS = Convert.ToInt32(dr[11]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._GEN_START_TIME = Convert.ToString(dr[12]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._GEN_END_TIME = Convert.ToString(dr[13]);
                _clsSCENARIO_GEN_HISTORY_TXT_TB._SCENARIO_TXT = Convert.ToString(dr[14]);
                // The snapshot makes the object ready for Update straight away, with its WHERE
                // values taken from the row as read.
                _clsSCENARIO_GEN_HISTORY_TXT_TB._original = _clsSCENARIO_GEN_HISTORY_TXT_TB.Clone();

                return _clsSCENARIO_GEN_HISTORY_TXT_TB;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Copies only the fifteen column values. The copy has no select flags, no snapshot and no
        /// subscribers, which is exactly what _original needs to hold.
        /// </summary>
        public clsSCENARIO_GEN_HISTORY_TXT_TB Clone()
        {
            try
            {
                clsSCENARIO_GEN_HISTORY_TXT_TB info = new clsSCENARIO_GEN_HISTORY_TXT_TB();

                info._REF_DT = this._REF_DT;
                info._SCENARIO_ID = this._SCENARIO_ID;
                info._RESULT_ID = this._RESULT_ID;
                info._SCENARIO_NM = this._SCENARIO_NM;
                info._GEN_SEQ = this._GEN_SEQ;
                info._GEN_TYPE = this._GEN_TYPE;
                info._SCENARIO_NUM = this._SCENARIO_NUM;
                info._PROCESS_NUM = this._PROCESS_NUM;
                info._T_COUNT = this._T_COUNT;
                info._DT = this._DT;
                info._STATUS_MESSAGE = this._STATUS_MESSAGE;
                info._STATUS = this._STATUS;
                info._GEN_START_TIME = this._GEN_START_TIME;
                info._GEN_END_TIME = this._GEN_END_TIME;
                info._SCENARIO_TXT = this._SCENARIO_TXT;

                return info;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

		/// <summary>
        /// Create a database table for this class.
		/// </summary>
		public static int TableCreate()
		{
			try
			{
				// Text lengths limit the data that fits: REF_DT holds 8 characters, the two ids
				// 12, the name and message 255, and the two times 17. SCENARIO_TXT is the only
				// Text column.
				string SQLQuery = 
					"CREATE TABLE SCENARIO_GEN_HISTORY_TXT_TB (" +
 					"  REF_DT NVarChar(8)," +
 					"  SCENARIO_ID NVarChar(12)," +
 					"  RESULT_ID NVarChar(12)," +
 					"  SCENARIO_NM NVarChar(255)," +
 					"  GEN_SEQ Int," +
 					"  GEN_TYPE Int," +
 					"  SCENARIO_NUM Int," +
 					"  PROCESS_NUM Int," +
 					"  T_COUNT Int," +
 					"  DT Float," +
 					"  STATUS_MESSAGE NVarChar(255)," +
 					"  STATUS Int," +
 					"  GEN_START_TIME NVarChar(17)," +
 					"  GEN_END_TIME NVarChar(17)," +
 					"  SCENARIO_TXT Text" +
 					" ) ";

				IDbCommand cmd = ConnectionManager.get_dbcommand(SQLQuery);
				return cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}


		/// <summary>
        /// Create a MariaDB database table for this class.
		/// </summary>
		public static int TableCreate_MariaDB()
		{
			try
			{
				// The statement text is identical to the one in TableCreate.
				string SQLQuery = 
					"CREATE TABLE SCENARIO_GEN_HISTORY_TXT_TB (" +
 					"  REF_DT NVarChar(8)," +
 					"  SCENARIO_ID NVarChar(12)," +
 					"  RESULT_ID NVarChar(12)," +
 					"  SCENARIO_NM NVarChar(255)," +
 					"  GEN_SEQ Int," +
 					"  GEN_TYPE Int," +
 					"  SCENARIO_NUM Int," +
 					"  PROCESS_NUM Int," +
 					"  T_COUNT Int," +
 					"  DT Float," +
 					"  STATUS_MESSAGE NVarChar(255)," +
 					"  STATUS Int," +
 					"  GEN_START_TIME NVarChar(17)," +
 					"  GEN_END_TIME NVarChar(17)," +
 					"  SCENARIO_TXT Text" +
 					" ) ";

				IDbCommand cmd = ConnectionManager.get_dbcommand(SQLQuery);
				return cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
        /// Delete a database table for this class.
		/// </summary>
		public static int TableDelete()
		{
			try
			{
				// This removes the table and all its rows. Every other method fails until
				// TableCreate or TableCreate_MariaDB runs again.
				string SQLQuery = 
					"DROP TABLE SCENARIO_GEN_HISTORY_TXT_TB";

				IDbCommand cmd = ConnectionManager.get_dbcommand(SQLQuery);
				return cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

        /// <summary>
        /// Filters only on the RESULT_ID argument, which hides the property of the same name.
        /// Select flags and instance values are ignored.
        /// </summary>
        public DataTable SelectSCENARIO_ID_List(string RESULT_ID)
        {
            DataTable dt = new DataTable();
            try
            {
                string SQLQuery = "SELECT REF_DT,SCENARIO_ID,RESULT_ID,SCENARIO_NM,GEN_SEQ,GEN_TYPE,SCENARIO_NUM,PROCESS_NUM,T_COUNT,DT,STATUS_MESSAGE,STATUS,GEN_START_TIME,GEN_END_TIME,SCENARIO_TXT FROM SCENARIO_GEN_HISTORY_TXT_TB "
                                    + " WHERE RESULT_ID = @RESULT_ID";
                DbDataAdapter adapter = ConnectionManager.get_adapter(SQLQuery);
                // A null argument is sent as "" by AddParameter, so it matches rows with an empty
                // RESULT_ID and not NULL ones.
                AddParameter(adapter.SelectCommand, "@RESULT_ID", RESULT_ID);

                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

    }
}
