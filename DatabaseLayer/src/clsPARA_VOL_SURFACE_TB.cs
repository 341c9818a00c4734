/*
 * Maps rows of the PARA_VOL_SURFACE_TB table, twelve columns from REF_DT to CALC_TYP, to one
 * object each, and runs filtered selects, inserts, updates, deletes and table DDL against it.
 * Assigning a public property both stores the value and marks that column as a filter, and Select
 * and SelectOwn build their WHERE clause from only the marked columns. SelectOwn, Create, Insert
 * and a successful Update take a Clone snapshot into _original, which Update uses to find the row
 * to change, so an object should be loaded or saved before its values are changed and Update is
 * called. Select, SelectOwn, Insert, Update and Delete record their SQL text in QuaryLog_, and the
 * public methods rethrow any failure as a plain Exception carrying only the message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;

namespace DatabaseLayer
{
	/// <summary>
	/// Each instance holds one row's twelve column values and, per column, a flag that only the
	/// property setter sets; the flags are never cleared, so once a property has been assigned it
	/// keeps filtering every later Select and SelectOwn on that instance.
	/// </summary>
	public class clsPARA_VOL_SURFACE_TB : INotifyPropertyChanged
	{
        #region Constructors
        
		/// <summary>
		/// Leaves every flag false and every value at its default (null strings, zero numbers), so
		/// Select on a fresh instance returns the whole table.
		/// </summary>
		public clsPARA_VOL_SURFACE_TB()
		{}


        #endregion Constructors
        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called from every setter, even when the new value equals the old one; writes made
        /// straight to the backing fields by SelectOwn, Create and Clone raise no event.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion INotifyPropertyChanged Members

        #region Public Properties
        /// <summary>
        /// Static, so one connection and one transaction value are shared by every instance of the
        /// class.
        /// </summary>
        public static SqlConnection SqlConnection_ { set; get; }
        public static SqlTransaction SqlTransaction_ { set; get; }

        private string _REF_DT;
        private bool _REF_DTSelectFlag;
        
        public string REF_DT
        {
            get { return _REF_DT;}
            set 
            { 
                // Assigning null still sets the flag; Select then looks for the empty string
                // rather than NULL.
                _REF_DTSelectFlag = true;
                _REF_DT = value;
                RaisePropertyChangedEvent("REF_DT");
            }
        }
        private string _PARA_CD;
        private bool _PARA_CDSelectFlag;
        
        public string PARA_CD
        {
            get { return _PARA_CD;}
            set 
            { 
                _PARA_CDSelectFlag = true;
                _PARA_CD = value;
                RaisePropertyChangedEvent("PARA_CD");
            }
        }
        private string _PARA_NM;
        private bool _PARA_NMSelectFlag;
        
        public string PARA_NM
        {
            get { return _PARA_NM;}
            set 
            { 
                _PARA_NMSelectFlag = true;
                _PARA_NM = value;
                RaisePropertyChangedEvent("PARA_NM");
            }
        }
        private string _PARA_TYP;
        private bool _PARA_TYPSelectFlag;
        
        public string PARA_TYP
        {
            get { return _PARA_TYP;}
            set 
            { 
                _PARA_TYPSelectFlag = true;
                _PARA_TYP = value;
                RaisePropertyChangedEvent("PARA_TYP");
            }
        }
        /// <summary>
        /// A value type, so an unassigned TENOR_SEQ is 0; Insert and Update send that 0, while
        /// Select filters on it only after it has been assigned.
        /// </summary>
        private int _TENOR_SEQ;
        private bool _TENOR_SEQSelectFlag;
        
        public int TENOR_SEQ
        {
            get { return _TENOR_SEQ;}
            set 
            { 
                _TENOR_SEQSelectFlag = true;
                _TENOR_SEQ = value;
                RaisePropertyChangedEvent("TENOR_SEQ");
            }
        }
        private string _TENOR;
        private bool _TENORSelectFlag;
        
        public string TENOR
        {
            get { return _TENOR;}
            set 
            { 
                _TENORSelectFlag = true;
                _TENOR = value;
                RaisePropertyChangedEvent("TENOR");
            }
        }
        private int _MATURITY_SEQ;
        private bool _MATURITY_SEQSelectFlag;
        
        public int MATURITY_SEQ
        {
            get { return _MATURITY_SEQ;}
            set 
            { 
                _MATURITY_SEQSelectFlag = true;
                _MATURITY_SEQ = value;
                RaisePropertyChangedEvent("MATURITY_SEQ");
            }
        }
        private string _MATURITY;
        private bool _MATURITYSelectFlag;
        
        public string MATURITY
        {
            get { return _MATURITY;}
            set 
            { 
                _MATURITYSelectFlag = true;
                _MATURITY = value;
                RaisePropertyChangedEvent("MATURITY");
            }
        }
        private int _STRIKE_SEQ;
        private bool _STRIKE_SEQSelectFlag;
        
        public int STRIKE_SEQ
        {
            get { return _STRIKE_SEQ;}
            set 
            { 
                _STRIKE_SEQSelectFlag = true;
                _STRIKE_SEQ = value;
                RaisePropertyChangedEvent("STRIKE_SEQ");
            }
        }
        /// <summary>
        /// Compared by exact equality in Select, Update and Delete, so a double that differs from
        /// the stored Float in its last bit does not match.
        /// </summary>
        private double _STRIKE;
        private bool _STRIKESelectFlag;
        
        public double STRIKE
        {
            get { return _STRIKE;}
            set 
            { 
                _STRIKESelectFlag = true;
                _STRIKE = value;
                RaisePropertyChangedEvent("STRIKE");
            }
        }
        private double _VOL;
        private bool _VOLSelectFlag;
        
        public double VOL
        {
            get { return _VOL;}
            set 
            { 
                _VOLSelectFlag = true;
                _VOL = value;
                RaisePropertyChangedEvent("VOL");
            }
        }
        private string _CALC_TYP;
        private bool _CALC_TYPSelectFlag;
        
        public string CALC_TYP
        {
            get { return _CALC_TYP;}
            set 
            { 
                _CALC_TYPSelectFlag = true;
                _CALC_TYP = value;
                RaisePropertyChangedEvent("CALC_TYP");
            }
        }


		/// <summary>
		/// Method intended to help debug. This will contain the 
		/// last sql statement that ran through this class.
		/// </summary>
		public string QuaryLog_ {get; set;}

		/// <summary>
		/// 読込時の値(更新時の検索条件)
		/// </summary>
		private clsPARA_VOL_SURFACE_TB _original;

        #endregion Public Properties

        #region Public Methods      
		
		/// <summary>
		/// Returns every row that matches the flagged columns as a new DataTable and leaves this
		/// object unchanged; with no flags set, the WHERE is just 1=1 and the whole table comes
		/// back.
		/// </summary>
		public DataTable Select()
		{
			try
			{
                DataTable dt = new DataTable();

                string QueryStr_;
                string WhereStr_;
                List<SqlParameter> Params_ = new List<SqlParameter>();

                // This column order fixes the ordinals 0 to 11 that SelectOwn and Create read.
                QueryStr_ = "SELECT REF_DT,PARA_CD,PARA_NM,PARA_TYP,TENOR_SEQ,TENOR,MATURITY_SEQ,MATURITY,STRIKE_SEQ,STRIKE,VOL,CALC_TYP " ;
                QueryStr_ += "FROM PARA_VOL_SURFACE_TB ";

                // Starting from 1=1 lets each flagged column be appended the same way with AND;
                // with only PARA_CD and TENOR_SEQ set, for example, the text ends WHERE 1=1 AND
                // PARA_CD = @PARA_CD AND TENOR_SEQ = @TENOR_SEQ and two parameters are added.
                WhereStr_ = "WHERE 1=1";

                if(_REF_DTSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND REF_DT = @REF_DT";
					// A null string is sent as the empty string, so a REF_DT assigned null matches
					// rows whose REF_DT is '' and not rows holding NULL.
					Params_.Add(new SqlParameter("@REF_DT", (object)_REF_DT ?? string.Empty));
                }

                if(_PARA_CDSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND PARA_CD = @PARA_CD";
					Params_.Add(new SqlParameter("@PARA_CD", (object)_PARA_CD ?? string.Empty));
                }

                if(_PARA_NMSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND PARA_NM = @PARA_NM";
					Params_.Add(new SqlParameter("@PARA_NM", (object)_PARA_NM ?? string.Empty));
                }

                if(_PARA_TYPSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND PARA_TYP = @PARA_TYP";
					Params_.Add(new SqlParameter("@PARA_TYP", (object)_PARA_TYP ?? string.Empty));
                }

                if(_TENOR_SEQSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND TENOR_SEQ = @TENOR_SEQ";
					// Numbers cannot be null, so the value is passed as it is, with no
					// substitution.
					Params_.Add(new SqlParameter("@TENOR_SEQ", _TENOR_SEQ));
                }

                if(_TENORSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND TENOR = @TENOR";
					Params_.Add(new SqlParameter("@TENOR", (object)_TENOR ?? string.Empty));
                }

                if(_MATURITY_SEQSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND MATURITY_SEQ = @MATURITY_SEQ";
					Params_.Add(new SqlParameter("@MATURITY_SEQ", _MATURITY_SEQ));
                }

                if(_MATURITYSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND MATURITY = @MATURITY";
					Params_.Add(new SqlParameter("@MATURITY", (object)_MATURITY ?? string.Empty));
                }

                if(_STRIKE_SEQSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND STRIKE_SEQ = @STRIKE_SEQ";
					Params_.Add(new SqlParameter("@STRIKE_SEQ", _STRIKE_SEQ));
                }

                if(_STRIKESelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND STRIKE = @STRIKE";
					Params_.Add(new SqlParameter("@STRIKE", _STRIKE));
                }

                if(_VOLSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND VOL = @VOL";
					Params_.Add(new SqlParameter("@VOL", _VOL));
                }

                if(_CALC_TYPSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND CALC_TYP = @CALC_TYP";
					Params_.Add(new SqlParameter("@CALC_TYP", (object)_CALC_TYP ?? string.Empty));
                }

                // Insert, Update and Delete get their commands from
                // ConnectionManager.get_dbcommand, but this command is built directly on
                // DataBaseConnection.SqlConnection_, and no transaction is assigned to it.
                SqlCommand myCommand =
                        new SqlCommand(QueryStr_ + WhereStr_, 
                        DataBaseConnection.SqlConnection_);
                myCommand.Parameters.AddRange(Params_.ToArray());

                // Only the command text with its @ placeholders is kept; the parameter values do
                // not appear in the log.
                QuaryLog_ = myCommand.CommandText;

                SqlDataAdapter da = new SqlDataAdapter(myCommand);
                // Fill opens the connection itself if it is closed and returns it to that state
                // afterwards.
                da.Fill(dt);

                return dt;
			}
			catch(Exception ex)
			{
				// Only the message survives; the original exception type, inner exception and
				// stack trace are dropped, so callers can catch only Exception.
				throw new Exception(ex.Message);
			}
		}
		
		/// <summary>
		/// Runs the same filtered query as Select, but loads the result into this object and
		/// returns the number of matching rows.
		/// </summary>
		public int SelectOwn()
		{
			try
			{
                DataTable dt = new DataTable();

                string QueryStr_;
                string WhereStr_;
                List<SqlParameter> Params_ = new List<SqlParameter>();

                QueryStr_ = "SELECT REF_DT,PARA_CD,PARA_NM,PARA_TYP,TENOR_SEQ,TENOR,MATURITY_SEQ,MATURITY,STRIKE_SEQ,STRIKE,VOL,CALC_TYP " ;
                QueryStr_ += "FROM PARA_VOL_SURFACE_TB ";

                WhereStr_ = "WHERE 1=1";

                if(_REF_DTSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND REF_DT = @REF_DT";
					Params_.Add(new SqlParameter("@REF_DT", (object)_REF_DT ?? string.Empty));
                }

                if(_PARA_CDSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND PARA_CD = @PARA_CD";
					Params_.Add(new SqlParameter("@PARA_CD", (object)_PARA_CD ?? string.Empty));
                }

                if(_PARA_NMSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND PARA_NM = @PARA_NM";
					Params_.Add(new SqlParameter("@PARA_NM", (object)_PARA_NM ?? string.Empty));
                }

                if(_PARA_TYPSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND PARA_TYP = @PARA_TYP";
					Params_.Add(new SqlParameter("@PARA_TYP", (object)_PARA_TYP ?? string.Empty));
                }

                if(_TENOR_SEQSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND TENOR_SEQ = @TENOR_SEQ";
					Params_.Add(new SqlParameter("@TENOR_SEQ", _TENOR_SEQ));
                }

                if(_TENORSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND TENOR = @TENOR";
					Params_.Add(new SqlParameter("@TENOR", (object)_TENOR ?? string.Empty));
                }

                if(_MATURITY_SEQSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND MATURITY_SEQ = @MATURITY_SEQ";
					Params_.Add(new SqlParameter("@MATURITY_SEQ", _MATURITY_SEQ));
                }

                if(_MATURITYSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND MATURITY = @MATURITY";
					Params_.Add(new SqlParameter("@MATURITY", (object)_MATURITY ?? string.Empty));
                }

                if(_STRIKE_SEQSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND STRIKE_SEQ = @STRIKE_SEQ";
					Params_.Add(new SqlParameter("@STRIKE_SEQ", _STRIKE_SEQ));
                }

                if(_STRIKESelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND STRIKE = @STRIKE";
					Params_.Add(new SqlParameter("@STRIKE", _STRIKE));
                }

                if(_VOLSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND VOL = @VOL";
					Params_.Add(new SqlParameter("@VOL", _VOL));
                }

                if(_CALC_TYPSelectFlag  == true)
                {
					WhereStr_ = WhereStr_ + " AND CALC_TYP = @CALC_TYP";
					Params_.Add(new SqlParameter("@CALC_TYP", (object)_CALC_TYP ?? string.Empty));
                }

                SqlCommand myCommand =
                        new SqlCommand(QueryStr_ + WhereStr_, 
                        DataBaseConnection.SqlConnection_);
                myCommand.Parameters.AddRange(Params_.ToArray());

                QuaryLog_ = myCommand.CommandText;

                SqlDataAdapter da = new SqlDataAdapter(myCommand);
                da.Fill(dt);
				
				// Each row overwrites the fields, and the query has no ORDER BY, so with several
				// matches the object ends up holding whichever row came back last; three matches,
				// for example, leave the third row's values and return 3.
				foreach (DataRow dr in dt.Select())
				{
                    // The fields are written directly, so no PropertyChanged event fires and the
                    // flags keep their earlier state; a repeated SelectOwn therefore filters on
                    // the loaded values of the columns that were flagged before.
                    _REF_DT = Convert.ToString(dr[0]);
                    _PARA_CD = Convert.ToString(dr[1]);
                    _PARA_NM = Convert.ToString(dr[2]);
                    _PARA_TYP = Convert.ToString(dr[3]);
                    _TENOR_SEQ = Convert.ToInt32(dr[4]);
                    _TENOR = Convert.ToString(dr[5]);
                    _MATURITY_SEQ = Convert.ToInt32(dr[6]);
                    _MATURITY = Convert.ToString(dr[7]);
                    _STRIKE_SEQ = Convert.ToInt32(dr[8]);
                    _STRIKE = Convert.ToDouble(dr[9]);
                    _VOL = Convert.ToDouble(dr[10]);
                    _CALC_TYP = Convert.ToString(dr[11]);
				}

				// With no match, the fields and _original stay as they were and 0 is returned, so
				// the count, not an exception, tells the caller that nothing was loaded.
				if (dt.Rows.Count > 0)
				{
					_original = Clone();
				}

                return dt.Rows.Count;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}


		/// <summary>
		/// Saves record. If successful returns true.
		/// </summary>
		public bool Insert()
		{
			try{


                // Returns true on success; any failure surfaces as an exception. Null string
                // properties are sent as DBNull and stored as NULL, with none of the
                // empty-string mapping that Select applies.
                string QueryStr_ = "INSERT INTO PARA_VOL_SURFACE_TB ( REF_DT,PARA_CD,PARA_NM,PARA_TYP,TENOR_SEQ,TENOR,MATURITY_SEQ,MATURITY,STRIKE_SEQ,STRIKE,VOL,CALC_TYP ) "
                                    + "VALUES ( @REF_DT,@PARA_CD,@PARA_NM,@PARA_TYP,@TENOR_SEQ,@TENOR,@MATURITY_SEQ,@MATURITY,@STRIKE_SEQ,@STRIKE,@VOL,@CALC_TYP ) ";

                IDbCommand myCommand;

                myCommand = ConnectionManager.get_dbcommand(QueryStr_);

                myCommand.Parameters.Add(new SqlParameter("@REF_DT", (object)REF_DT ?? DBNull.Value));
				myCommand.Parameters.Add(new SqlParameter("@PARA_CD", (object)PARA_CD ?? DBNull.Value));
				myCommand.Parameters.Add(new SqlParameter("@PARA_NM", (object)PARA_NM ?? DBNull.Value));
				myCommand.Parameters.Add(new SqlParameter("@PARA_TYP", (object)PARA_TYP ?? DBNull.Value));
				// Numeric columns are always sent as values, so an unassigned TENOR_SEQ,
				// MATURITY_SEQ or STRIKE_SEQ is stored as 0.
				myCommand.Parameters.Add(new SqlParameter("@TENOR_SEQ", TENOR_SEQ));
				myCommand.Parameters.Add(new SqlParameter("@TENOR", (object)TENOR ?? DBNull.Value));
				myCommand.Parameters.Add(new SqlParameter("@MATURITY_SEQ", MATURITY_SEQ));
				myCommand.Parameters.Add(new SqlParameter("@MATURITY", (object)MATURITY ?? DBNull.Value));
				myCommand.Parameters.Add(new SqlParameter("@STRIKE_SEQ", STRIKE_SEQ));
				myCommand.Parameters.Add(new SqlParameter("@STRIKE", STRIKE));
				myCommand.Parameters.Add(new SqlParameter("@VOL", VOL));
				myCommand.Parameters.Add(new SqlParameter("@CALC_TYP", (object)CALC_TYP ?? DBNull.Value));

				QuaryLog_ = myCommand.CommandText;

                myCommand.ExecuteNonQuery();
                // The inserted values become the baseline, so a later Update on this object
                // targets the row just written.
                _original = Clone();

				return true;

			} catch(Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		
		/// <summary>
		/// Rewrites all twelve columns of the rows that still hold the baseline values and returns
		/// how many rows changed.
		/// </summary>
		public int Update()
		{
			try{
				

                // SET takes the current property values, WHERE the values last loaded or saved
                // (the current values if none).
                string QueryStr_ = "UPDATE PARA_VOL_SURFACE_TB " 
                                 + "SET REF_DT = @REF_DT,PARA_CD = @PARA_CD,PARA_NM = @PARA_NM,PARA_TYP = @PARA_TYP,TENOR_SEQ = @TENOR_SEQ,TENOR = @TENOR,MATURITY_SEQ = @MATURITY_SEQ,MATURITY = @MATURITY,STRIKE_SEQ = @STRIKE_SEQ,STRIKE = @STRIKE,VOL = @VOL,CALC_TYP = @CALC_TYP "
                                 + "WHERE REF_DT = @ORG_REF_DT AND PARA_CD = @ORG_PARA_CD AND PARA_NM = @ORG_PARA_NM AND PARA_TYP = @ORG_PARA_TYP AND TENOR_SEQ = @ORG_TENOR_SEQ AND TENOR = @ORG_TENOR AND MATURITY_SEQ = @ORG_MATURITY_SEQ AND MATURITY = @ORG_MATURITY AND STRIKE_SEQ = @ORG_STRIKE_SEQ AND STRIKE = @ORG_STRIKE AND VOL = @ORG_VOL AND CALC_TYP = @ORG_CALC_TYP  ";

                IDbCommand myCommand;

                myCommand = ConnectionManager.get_dbcommand(QueryStr_);

                // Without a baseline the object compares against itself, so the WHERE and SET
                // values are the same; a row matches only if it already holds exactly the current
                // values, and it is rewritten unchanged.
                clsPARA_VOL_SURFACE_TB org = _original ?? this;
				// SqlClient binds parameters by name, so the ORG_ parameters can be added first
				// even though they appear last in the text.
				myCommand.Parameters.Add(new SqlParameter("@ORG_REF_DT", org.REF_DT));
				myCommand.Parameters.Add(new SqlParameter("@ORG_PARA_CD", org.PARA_CD));
				myCommand.Parameters.Add(new SqlParameter("@ORG_PARA_NM", org.PARA_NM));
				myCommand.Parameters.Add(new SqlParameter("@ORG_PARA_TYP", org.PARA_TYP));
				myCommand.Parameters.Add(new SqlParameter("@ORG_TENOR_SEQ", org.TENOR_SEQ));
				myCommand.Parameters.Add(new SqlParameter("@ORG_TENOR", org.TENOR));
				myCommand.Parameters.Add(new SqlParameter("@ORG_MATURITY_SEQ", org.MATURITY_SEQ));
				myCommand.Parameters.Add(new SqlParameter("@ORG_MATURITY", org.MATURITY));
				myCommand.Parameters.Add(new SqlParameter("@ORG_STRIKE_SEQ", org.STRIKE_SEQ));
				myCommand.Parameters.Add(new SqlParameter("@ORG_STRIKE", org.STRIKE));
				myCommand.Parameters.Add(new SqlParameter("@ORG_VOL", org.VOL));
				myCommand.Parameters.Add(new SqlParameter("@ORG_CALC_TYP", org.CALC_TYP));
				myCommand.Parameters.Add(new SqlParameter("@REF_DT", REF_DT));
				myCommand.Parameters.Add(new SqlParameter("@PARA_CD", PARA_CD));
				myCommand.Parameters.Add(new SqlParameter("@PARA_NM", PARA_NM));
				myCommand.Parameters.Add(new SqlParameter("@PARA_TYP", PARA_TYP));
				myCommand.Parameters.Add(new SqlParameter("@TENOR_SEQ", TENOR_SEQ));
				myCommand.Parameters.Add(new SqlParameter("@TENOR", TENOR));
				myCommand.Parameters.Add(new SqlParameter("@MATURITY_SEQ", MATURITY_SEQ));
				myCommand.Parameters.Add(new SqlParameter("@MATURITY", MATURITY));
				myCommand.Parameters.Add(new SqlParameter("@STRIKE_SEQ", STRIKE_SEQ));
				myCommand.Parameters.Add(new SqlParameter("@STRIKE", STRIKE));
				myCommand.Parameters.Add(new SqlParameter("@VOL", VOL));
				myCommand.Parameters.Add(new SqlParameter("@CALC_TYP", CALC_TYP));

				QuaryLog_ = myCommand.CommandText;

				// Every row equal to the baseline on all twelve columns is changed, so the count
				// can exceed 1 when duplicate rows exist; STRIKE and VOL must match the baseline
				// exactly.
				int count = myCommand.ExecuteNonQuery();
				// A count of 0 leaves _original as it was, so a later Update still looks for the
				// earlier values.
				if (count > 0)
				{
					_original = Clone();
				}
				return count;

			} catch(Exception ex) {
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// This deletes a record from the PARA_VOL_SURFACE_TB table
		/// </summary>
		public bool Delete()
		{
			try{
				
                // Rows are matched on the current property values, not on _original, so for a
                // loaded object whose properties were changed afterwards, the changed values are
                // what is looked for; every row equal on all twelve columns is removed.
                string QueryStr_ = "DELETE FROM PARA_VOL_SURFACE_TB "
                                 + "WHERE REF_DT = @REF_DT AND PARA_CD = @PARA_CD AND PARA_NM = @PARA_NM AND PARA_TYP = @PARA_TYP AND TENOR_SEQ = @TENOR_SEQ AND TENOR = @TENOR AND MATURITY_SEQ = @MATURITY_SEQ AND MATURITY = @MATURITY AND STRIKE_SEQ = @STRIKE_SEQ AND STRIKE = @STRIKE AND VOL = @VOL AND CALC_TYP = @CALC_TYP  ";

                IDbCommand myCommand;

                myCommand = ConnectionManager.get_dbcommand(QueryStr_);

                myCommand.Parameters.Add(new SqlParameter("@REF_DT", REF_DT));
				myCommand.Parameters.Add(new SqlParameter("@PARA_CD", PARA_CD));
				myCommand.Parameters.Add(new SqlParameter("@PARA_NM", PARA_NM));
				myCommand.Parameters.Add(new SqlParameter("@PARA_TYP", PARA_TYP));
				myCommand.Parameters.Add(new SqlParameter("@TENOR_SEQ", TENOR_SEQ));
				myCommand.Parameters.Add(new SqlParameter("@TENOR", TENOR));
				myCommand.Parameters.Add(new SqlParameter("@MATURITY_SEQ", MATURITY_SEQ));
				myCommand.Parameters.Add(new SqlParameter("@MATURITY", MATURITY));
				myCommand.Parameters.Add(new SqlParameter("@STRIKE_SEQ", STRIKE_SEQ));
				myCommand.Parameters.Add(new SqlParameter("@STRIKE", STRIKE));
				myCommand.Parameters.Add(new SqlParameter("@VOL", VOL));
				myCommand.Parameters.Add(new SqlParameter("@CALC_TYP", CALC_TYP));

				QuaryLog_ = myCommand.CommandText;

                // The deleted count is ignored and _original is kept, so true comes back even when
                // no row matched.
                myCommand.ExecuteNonQuery();

				return true;

			} catch(Exception ex) {
				throw new Exception(ex.Message);
			}


		}
		
		/// <summary>
		/// Removes every row with no filter; the table and its schema remain, whereas TableDelete
		/// drops the table itself.
		/// </summary>
		public static void TableClear()
		{
			try{
				
                string QueryStr_ = "DELETE FROM PARA_VOL_SURFACE_TB ";

                IDbCommand myCommand;

                myCommand = ConnectionManager.get_dbcommand(QueryStr_);

                myCommand.ExecuteNonQuery();

			} catch(Exception ex) {
				throw new Exception(ex.Message);
			}
		}


        #endregion Public Methods

        #region Public Static Parsing Methods

		/// <summary>
		/// Builds an object from a row whose columns are in the same order as Select's result,
		/// reading cells by position 0 to 11, so each row of a DataTable from Select can be turned
		/// into an object.
		/// </summary>
		public static clsPARA_VOL_SURFACE_TB Create(DataRow dr)
		{
			try
			{
				 clsPARA_VOL_SURFACE_TB PARA_VOL_SURFACE_TB = new clsPARA_VOL_SURFACE_TB();
                 // The fields are set directly, leaving every flag false, so Select on the result
                 // returns the whole table unless properties are assigned afterwards; as in
                 // SelectOwn, a NULL numeric cell makes the conversion throw.
                 PARA_VOL_SURFACE_TB._REF_DT = Convert.ToString(dr[0]);
                 PARA_VOL_SURFACE_TB._PARA_CD = Convert.ToString(dr[1]);
                 PARA_VOL_SURFACE_TB._PARA_NM = Convert.ToString(dr[2]);
                 PARA_VOL_SURFACE_TB._PARA_TYP = Convert.ToString(dr[3]);
                 PARA_VOL_SURFACE_TB._TENOR_SEQ = Convert.ToInt32(dr[4]);
                 PARA_VOL_SURFACE_TB._TENOR = Convert.ToString(dr[5]);
                 PARA_VOL_SURFACE_TB._MATURITY_SEQ = Convert.ToInt32(dr[6]);
                 PARA_VOL_SURFACE_TB._MATURITY = Convert.ToString(dr[7]);
                 PARA_VOL_SURFACE_TB._STRIKE_SEQ = Convert.ToInt32(dr[8]);
                 PARA_VOL_SURFACE_TB._STRIKE = Convert.ToDouble(dr[9]);
                 PARA_VOL_SURFACE_TB._VOL = Convert.ToDouble(dr[10]);
                 PARA_VOL_SURFACE_TB._CALC_TYP = Convert.ToString(dr[11]);
                 // The snapshot gives Update the values of the source row, so Update on this
                 // object can find it.
                 PARA_VOL_SURFACE_TB._original = PARA_VOL_SURFACE_TB.Clone();

				return PARA_VOL_SURFACE_TB;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}

		}

		/// <summary>
		/// Copies the twelve column values only; the copy has all flags false, a null _original and
		/// QuaryLog_, and no PropertyChanged subscribers. Strings are immutable, so later
		/// assignments on either object do not affect the other.
		/// </summary>
		public clsPARA_VOL_SURFACE_TB Clone()
		{
			try
			{
				 clsPARA_VOL_SURFACE_TB PARA_VOL_SURFACE_TB = new clsPARA_VOL_SURFACE_TB();
                 PARA_VOL_SURFACE_TB._REF_DT = this._REF_DT;
                 PARA_VOL_SURFACE_TB._PARA_CD = this._PARA_CD;
                 PARA_VOL_SURFACE_TB._PARA_NM = this._PARA_NM;
                 PARA_VOL_SURFACE_TB._PARA_TYP = this._PARA_TYP;
                 PARA_VOL_SURFACE_TB._TENOR_SEQ = this._TENOR_SEQ;
                 PARA_VOL_SURFACE_TB._TENOR = this._TENOR;
                 PARA_VOL_SURFACE_TB._MATURITY_SEQ = this._MATURITY_SEQ;
                 PARA_VOL_SURFACE_TB._MATURITY = this._MATURITY;
                 PARA_VOL_SURFACE_TB._STRIKE_SEQ = this._STRIKE_SEQ;
                 PARA_VOL_SURFACE_TB._STRIKE = this._STRIKE;
                 PARA_VOL_SURFACE_TB._VOL = this._VOL;
                 PARA_VOL_SURFACE_TB._CALC_TYP = this._CALC_TYP;

				return PARA_VOL_SURFACE_TB;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}

		}
		

        #endregion Public Static Parsing Methods

        #region DB Create Drop For S/Program
		
		/// <summary>
		/// Creates the table with no key or constraints, so duplicate rows are accepted; the column
		/// widths cap string values, for example at most 4 characters for TENOR and MATURITY and 8
		/// for REF_DT.
		/// </summary>
		public static int TableCreate()
		{
			try
			{
				
				string QueryStr_ = 
					"CREATE TABLE PARA_VOL_SURFACE_TB ("
					+"  REF_DT NVarChar(8),"
					+"  PARA_CD NVarChar(12),"
					+"  PARA_NM NVarChar(12),"
					+"  PARA_TYP NVarChar(12),"
					+"  TENOR_SEQ Int,"
					+"  TENOR NVarChar(4),"
					+"  MATURITY_SEQ Int,"
					+"  MATURITY NVarChar(4),"
					+"  STRIKE_SEQ Int,"
					+"  STRIKE Float,"
					+"  VOL Float,"
					+"  CALC_TYP NVarChar(12)"                    
					+" ) ";


                IDbCommand myCommand;

                myCommand = ConnectionManager.get_dbcommand(QueryStr_);

				// For a DDL statement, ExecuteNonQuery returns -1, so the result is not a row
				// count.
				return myCommand.ExecuteNonQuery();

			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		/// <summary>
		/// Drops the table together with its data; this fails if the table does not exist, and
		/// TableCreate must run again before the other methods can work.
		/// </summary>
		public static int TableDelete()
		{
			try
			{
				
				string QueryStr_ = 
					"DROP TABLE PARA_VOL_SURFACE_TB";

                IDbCommand myCommand;

                myCommand = ConnectionManager.get_dbcommand(QueryStr_);

				return myCommand.ExecuteNonQuery();

			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

        #endregion DB Create Drop For S/Program
	}
}
