/*
 * Maps one row of RESULTS_CALC_TXT_TB (REF_DT, INSTRUMENT_ID and RESULTS_TXT, all held as strings)
 * to an object, and runs its SQL through the adapters and commands that ConnectionManager
 * supplies. Each property setter marks its column as a filter, and Select and SelectOwn add a
 * condition only for marked columns, so a fresh object selects every row. Insert, a SelectOwn that
 * finds rows, Create and an Update that changes rows all save the current values through
 * KeepOriginal. Update then finds its row by those saved values, while Delete matches on the
 * current values. Static methods create, empty or drop the table itself.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;

namespace DatabaseLayer
{


    public class clsRESULTS_CALC_TXT_TB:INotifyPropertyChanged
    {

        #region INotifyPropertyChangedの実装

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handler is copied to a local first, so a subscriber removed between the null check
        /// and the call cannot cause a call on null. With no subscribers, nothing is raised.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }

        }

        #endregion

        #region SqlConnection & SqlTransaction

        public static SqlConnection SqlConnection_{get;set;}

        public static SqlTransaction SqlTransaction_{get;set;}
    
        #endregion

        #region フィールド


        #region REF_DT
        string _REF_DT;
        public string REF_DT
        {
            get{
                return this._REF_DT;
            }

            set 
            {
                // The flag stays set for the life of the object, even when value is null. In that
                // case Select filters on an empty string, because EscapeLiteral turns null into
                // ''.
                _REF_DTSelectFlag=true;    
                _REF_DT = value;
                RaisePropertyChangedEvent("REF_DT");
            } 

        }
        /// <summary>
        /// Only the property setter sets this flag. Direct writes to _REF_DT in SelectOwn, Create
        /// and Clone leave it false.
        /// </summary>
        bool _REF_DTSelectFlag;
        #endregion


        #region INSTRUMENT_ID
        string _INSTRUMENT_ID;
        public string INSTRUMENT_ID
        {
            get{
                return this._INSTRUMENT_ID;
            }

            set 
            {
                _INSTRUMENT_IDSelectFlag=true;    
                _INSTRUMENT_ID = value;
                RaisePropertyChangedEvent("INSTRUMENT_ID");
            } 

        }
        bool _INSTRUMENT_IDSelectFlag;
        #endregion


        #region RESULTS_TXT
        string _RESULTS_TXT;
        public string RESULTS_TXT
        {
            get{
                return this._RESULTS_TXT;
            }

            set 
            {
                _RESULTS_TXTSelectFlag=true;    
                _RESULTS_TXT = value;
                RaisePropertyChangedEvent("RESULTS_TXT");
            } 

        }
        bool _RESULTS_TXTSelectFlag;

        // Values of the row as last loaded or saved; Update uses them to find that row.
        string _REF_DTOriginal;
        string _INSTRUMENT_IDOriginal;
        string _RESULTS_TXTOriginal;
        /// <summary>
        /// Update reads this to tell whether the saved values exist. Only KeepOriginal sets it, and
        /// nothing clears it afterwards.
        /// </summary>
        bool _originalKept;
        #endregion


        #region QuaryLog
        public string QuaryLog_{get; set;}
        #endregion

        #endregion

        #region セレクト処理
        /// <summary>
        /// Builds the query from the filter flags and returns every matching row in a new
        /// DataTable. Starting with "WHERE 1=1" lets each filter be appended with a leading AND,
        /// whether or not another filter comes before it.
        /// </summary>
        public DataTable Select()
        {

            DataTable _dt_ = new DataTable();

            try
            {
                string _selectStr =
                            "SELECT REF_DT,INSTRUMENT_ID,RESULTS_TXT FROM RESULTS_CALC_TXT_TB ";

                //インスタンスのプロパティに値が設定されていればその値をWhere条件に使用する。
                string _whereStr="WHERE 1=1";

                if(_REF_DTSelectFlag==true)
                {
                    // The value is written into the SQL text with its quotes doubled. For example,
                    // REF_DT a'b becomes " AND REF_DT = 'a''b'".
                    _whereStr += " AND REF_DT = '" + EscapeLiteral(_REF_DT) + "'";
                }
                if(_INSTRUMENT_IDSelectFlag==true)
                {
                    _whereStr += " AND INSTRUMENT_ID = '" + EscapeLiteral(_INSTRUMENT_ID) + "'";
                }
                if(_RESULTS_TXTSelectFlag==true)
                {
                    // RESULTS_TXT is compared with LIKE, not =. The value passes through
                    // ConvertUtil.EscapeLike, then through quote doubling, and the clause declares
                    // '!' as the LIKE escape character.
                    _whereStr += " AND RESULTS_TXT LIKE '" + EscapeLiteral(ConvertUtil.EscapeLike(_RESULTS_TXT)) + "' ESCAPE '!'";
                }

                
                DbDataAdapter _adapter = ConnectionManager.get_adapter(_selectStr+_whereStr);
                _adapter.Fill(_dt_);


                return _dt_;

            
            }

            catch(Exception e)
            {
                // Any failure reaches the caller as a plain Exception that carries only the
                // original message.
                throw new Exception(e.Message);
            }

        }



        #endregion


        #region SelectOwn 自テーブルのSelect処理
        /// <summary>
        /// Runs the same filtered query as Select, but loads the result into this object instead of
        /// returning it, and returns the number of matching rows.
        /// </summary>
        public int SelectOwn()
        {

            DataTable _dt_ = new DataTable();

            try
            {
                string _selectStr =
                            "SELECT REF_DT,INSTRUMENT_ID,RESULTS_TXT FROM RESULTS_CALC_TXT_TB ";

                //インスタンスのプロパティに値が設定されていればその値をWhere条件に使用する。
                string _whereStr="WHERE 1=1";

                if(_REF_DTSelectFlag==true)
                {
                    _whereStr += " AND REF_DT = '" + EscapeLiteral(_REF_DT) + "'";
                }
                if(_INSTRUMENT_IDSelectFlag==true)
                {
                    _whereStr += " AND INSTRUMENT_ID = '" + EscapeLiteral(_INSTRUMENT_ID) + "'";
                }
                if(_RESULTS_TXTSelectFlag==true)
                {
                    _whereStr += " AND RESULTS_TXT LIKE '" + EscapeLiteral(ConvertUtil.EscapeLike(_RESULTS_TXT)) + "' ESCAPE '!'";
                }

                
                DbDataAdapter _adapter = ConnectionManager.get_adapter(_selectStr+_whereStr);
                _adapter.Fill(_dt_);


                // Each row overwrites the fields in turn, so with several matches the object keeps
                // the last row. For example, 3 matches leave row 3's values and return 3. Direct
                // field writes raise no PropertyChanged and leave the filter flags unchanged.
                foreach (DataRow dr in _dt_.Select())
                {

                    _REF_DT = Convert.ToString(dr[0]);
                    _INSTRUMENT_ID = Convert.ToString(dr[1]);
                    _RESULTS_TXT = Convert.ToString(dr[2]);

                }

                // The values are saved only when a row was found. With 0 rows, the fields and any
                // earlier saved values stay as they were.
                if(_dt_.Rows.Count > 0) KeepOriginal();
                return _dt_.Rows.Count;


            
            }

            catch(Exception e)
            {
                throw new Exception(e.Message);
            }

        }



        #endregion


        #region インサート更新処理
        /// <summary>
        /// The values are bound as parameters rather than concatenated into the SQL text. Returns
        /// true or throws.
        /// </summary>
        public bool Insert()
        {

            try
            {

            string _insertStr =
                " INSERT INTO RESULTS_CALC_TXT_TB ( " +
             " REF_DT" +
",INSTRUMENT_ID" +
",RESULTS_TXT" +

                 " ) VALUES ( " +
                   
   " @REF_DT" +
",@INSTRUMENT_ID" +
           ",@RESULTS_TXT" +

                     " ) " ;

                IDbCommand _command = ConnectionManager.get_dbcommand(_insertStr);
                AddParameter(_command, "@REF_DT", REF_DT);
                AddParameter(_command, "@INSTRUMENT_ID", INSTRUMENT_ID);
                AddParameter(_command, "@RESULTS_TXT", RESULTS_TXT);

                _command.ExecuteNonQuery();
                // Saving the values here lets a later Update on this object target the row it just
                // inserted.
                KeepOriginal();

                return true;
                        }

            catch(Exception e)
            {
                throw new Exception(e.Message);
            }

        


        }


        #endregion


        /// <summary>
        /// Splits line on delimiter and assigns the first three fields through the properties,
        /// which also marks all three as Select filters. For example, "A,B,C" with ',' inserts
        /// REF_DT A, INSTRUMENT_ID B and RESULTS_TXT C. Fields after the third are ignored. With
        /// fewer than three fields, the array index throws, and that is rethrown as a plain
        /// Exception.
        /// </summary>
        public bool InsertFromText(string line,char delimiter)
        {

            try
            {
                string[] array=line.Split(delimiter);

                REF_DT = array[0];
                INSTRUMENT_ID = array[1];
                RESULTS_TXT = array[2];

                this.Insert();

                return true;
            }

            catch(Exception e)
            {
                throw new Exception(e.Message);
            }

        }



        #region アップデート処理
        /// <summary>
        /// Sets all three columns to the current values on rows that match the saved values, and
        /// returns the number of rows changed.
        /// </summary>
        public int Update()
        {


            try
            {

            string _updateStr =
                  " UPDATE RESULTS_CALC_TXT_TB SET " +	
                             " REF_DT = @REF_DT" +
				",INSTRUMENT_ID = @INSTRUMENT_ID" +
				",RESULTS_TXT = @RESULTS_TXT" +

                            " WHERE " +
                               " REF_DT = @ORG_REF_DT AND INSTRUMENT_ID = @ORG_INSTRUMENT_ID AND RESULTS_TXT LIKE @ORG_RESULTS_TXT ESCAPE '!' " ;

                // An object filled only through setters has no saved values yet, so its current
                // values become them. The WHERE then matches a row equal to the current values,
                // and the SET writes those same values back.
                if(!_originalKept) KeepOriginal();
                IDbCommand _command = ConnectionManager.get_dbcommand(_updateStr);
                AddParameter(_command, "@REF_DT", REF_DT);
                AddParameter(_command, "@INSTRUMENT_ID", INSTRUMENT_ID);
                AddParameter(_command, "@RESULTS_TXT", RESULTS_TXT);
                AddParameter(_command, "@ORG_REF_DT", _REF_DTOriginal);
                AddParameter(_command, "@ORG_INSTRUMENT_ID", _INSTRUMENT_IDOriginal);
                // The saved RESULTS_TXT goes through EscapeLike because the WHERE compares it with
                // LIKE and '!' as the escape character.
                AddParameter(_command, "@ORG_RESULTS_TXT", ConvertUtil.EscapeLike(_RESULTS_TXTOriginal));

                int _count = _command.ExecuteNonQuery();
                // The saved values are refreshed only when a row changed. For example, load
                // (A,B,C), set INSTRUMENT_ID to D and call Update: the WHERE matches B, and the
                // saved values become (A,D,C), so a second Update finds the row again. With 0
                // rows, the old saved values remain.
                if(_count > 0) KeepOriginal();
                return _count;
            }

            catch(Exception e)
            {
                throw new Exception(e.Message);
            }
 
        }





        #endregion


        #region デリート処理
        /// <summary>
        /// Matches on the current values, not the saved ones, so after a property change it looks
        /// for a row holding the new values. Returns true whether or not any row was removed.
        /// </summary>
        public bool Delete()
        {
            try
            {

            string _updateStr =
                  " DELETE " +
                  " FROM RESULTS_CALC_TXT_TB" +	
                            " WHERE " +
                               " REF_DT = @REF_DT AND INSTRUMENT_ID = @INSTRUMENT_ID AND RESULTS_TXT LIKE @RESULTS_TXT ESCAPE '!' " ;

                IDbCommand _command = ConnectionManager.get_dbcommand(_updateStr);
                AddParameter(_command, "@REF_DT", REF_DT);
                AddParameter(_command, "@INSTRUMENT_ID", INSTRUMENT_ID);
                AddParameter(_command, "@RESULTS_TXT", ConvertUtil.EscapeLike(RESULTS_TXT));

                _command.ExecuteNonQuery();
                return true;
            }
            catch(Exception e)
            {
                throw new Exception(e.Message);
            }
 


        }





        #endregion

        /// <summary>
        /// Removes every row and leaves the table in place.
        /// </summary>
        public static void TableClear()
        {

            try
            {

            string _updateStr =
                  " DELETE FROM " +
                  " RESULTS_CALC_TXT_TB";



                IDbCommand _command = ConnectionManager.get_dbcommand(_updateStr);

                _command.ExecuteNonQuery();

            }
            catch(Exception e)
            {
                throw new Exception(e.Message);
            }
 

        }

        #region クリエイトメソッド
        /// <summary>
        /// Reads columns 0, 1 and 2 by position, so the row must list REF_DT, INSTRUMENT_ID and
        /// RESULTS_TXT in the order Select returns them. Fields are written directly, so no filter
        /// flag is set and no event is raised. The values are saved so that Update targets this
        /// row.
        /// </summary>
        public static clsRESULTS_CALC_TXT_TB Create(DataRow dr)
        {
        
            try
            {
                clsRESULTS_CALC_TXT_TB _RESULTS_CALC_TXT_TB = new clsRESULTS_CALC_TXT_TB();

                _RESULTS_CALC_TXT_TB._REF_DT = Convert.ToString(dr[0]);
_RESULTS_CALC_TXT_TB._INSTRUMENT_ID = Convert.ToString(dr[1]);
_RESULTS_CALC_TXT_TB._RESULTS_TXT = Convert.ToString(dr[2]);
_RESULTS_CALC_TXT_TB.KeepOriginal();


                        return _RESULTS_CALC_TXT_TB;

            }

            catch(Exception e)
            {
                throw new Exception(e.Message);
            }
           
        
        }

        #endregion

        /// <summary>
        /// Copies only the three values. The copy has no filter flags and no saved values, so its
        /// first Update matches its own current values.
        /// </summary>
        public clsRESULTS_CALC_TXT_TB Clone()
        {
        
            try
            {
                clsRESULTS_CALC_TXT_TB _RESULTS_CALC_TXT_TB = new clsRESULTS_CALC_TXT_TB();

                _RESULTS_CALC_TXT_TB._REF_DT = this._REF_DT;
_RESULTS_CALC_TXT_TB._INSTRUMENT_ID = this._INSTRUMENT_ID;
_RESULTS_CALC_TXT_TB._RESULTS_TXT = this._RESULTS_TXT;


                        return _RESULTS_CALC_TXT_TB;

            }

            catch(Exception e)
            {
                throw new Exception(e.Message);
            }
           
        
        }

        /// <summary>
        /// Returns whatever ExecuteNonQuery reports for the CREATE statement.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
            string _creatTable = " CREATE TABLE RESULTS_CALC_TXT_TB (" +

                                     

									 " REF_DT NVarChar(8) " + 
",INSTRUMENT_ID NChar(12) " + 
",RESULTS_TXT Text " + 

                                 " ) ";

           IDbCommand _command = ConnectionManager.get_dbcommand(_creatTable);

            return _command.ExecuteNonQuery();
            }
            catch(Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Differs from TableCreate only in declaring INSTRUMENT_ID as Char(12) instead of
        /// NChar(12).
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
            string _creatTable = " CREATE TABLE RESULTS_CALC_TXT_TB (" +

                                     

									 " REF_DT NVarChar(8) " + 
",INSTRUMENT_ID Char(12) " + 
",RESULTS_TXT Text" + 

                                 " ) ";

           IDbCommand _command = ConnectionManager.get_dbcommand(_creatTable);

            return _command.ExecuteNonQuery();
            }
            catch(Exception e)
            {
                throw new Exception(e.Message);
            }
        }



        /// <summary>
        /// Drops the table together with all its rows.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
            string _deleteTable = " DROP TABLE RESULTS_CALC_TXT_TB";

           IDbCommand _command = ConnectionManager.get_dbcommand(_deleteTable);

            return _command.ExecuteNonQuery();
            }
            catch(Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// A null value is bound as an empty string, so the column receives '' rather than a
        /// database NULL.
        /// </summary>
        private static void AddParameter(IDbCommand command, string name, string value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. Null gives
        /// ''.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }

        /// <summary>
        /// Records the current values as the row identity that Update matches on.
        /// </summary>
        private void KeepOriginal()
        {
            _REF_DTOriginal = _REF_DT;
            _INSTRUMENT_IDOriginal = _INSTRUMENT_ID;
            _RESULTS_TXTOriginal = _RESULTS_TXT;
            _originalKept = true;
        }


    }
}
