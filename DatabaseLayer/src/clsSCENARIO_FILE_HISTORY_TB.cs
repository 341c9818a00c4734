/*
 * Maps one row of SCENARIO_FILE_HISTORY_TB to an object: a file's name, full path and type, plus
 * its save and open times, all held as strings. Its SQL runs through ConnectionManager. Property
 * setters mark columns as filters for Select and SelectOwn, while SelectOwn, Create and Clone
 * assign fields directly without marking them. The values Update matches on are kept as a Clone in
 * _original. That copy is taken after Insert, after a SelectOwn that finds rows, in Create, and
 * after an Update that changes rows. SelectRecent lists the latest entries, and DeleteFullPath and
 * UpdateSave address rows by full path alone.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;

namespace DatabaseLayer
{


    public class clsSCENARIO_FILE_HISTORY_TB:INotifyPropertyChanged
    {

        #region INotifyPropertyChangedの実装

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handler is copied to a local so that removing the last subscriber between the check
        /// and the call cannot cause a call on null.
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


        #region FILE_NM
        string _FILE_NM;
        public string FILE_NM
        {
            get{
                return this._FILE_NM;
            }

            set 
            {
                // The flag stays set for the life of the object, even for null, in which case
                // Select filters on ''.
                _FILE_NMSelectFlag=true;    
                _FILE_NM = value;
                RaisePropertyChangedEvent("FILE_NM");
            } 

        }
        /// <summary>
        /// Only the property setter sets this flag. Direct writes to _FILE_NM in SelectOwn, Create
        /// and Clone leave it false.
        /// </summary>
        bool _FILE_NMSelectFlag;
        #endregion


        #region FILE_FULLPATH
        string _FILE_FULLPATH;
        public string FILE_FULLPATH
        {
            get{
                return this._FILE_FULLPATH;
            }

            set 
            {
                _FILE_FULLPATHSelectFlag=true;    
                _FILE_FULLPATH = value;
                RaisePropertyChangedEvent("FILE_FULLPATH");
            } 

        }
        bool _FILE_FULLPATHSelectFlag;
        #endregion


        #region FILE_TYPE
        string _FILE_TYPE;
        public string FILE_TYPE
        {
            get{
                return this._FILE_TYPE;
            }

            set 
            {
                _FILE_TYPESelectFlag=true;    
                _FILE_TYPE = value;
                RaisePropertyChangedEvent("FILE_TYPE");
            } 

        }
        bool _FILE_TYPESelectFlag;
        #endregion


        #region SAVE_TIME
        string _SAVE_TIME;
        public string SAVE_TIME
        {
            get{
                return this._SAVE_TIME;
            }

            set 
            {
                _SAVE_TIMESelectFlag=true;    
                _SAVE_TIME = value;
                RaisePropertyChangedEvent("SAVE_TIME");
            } 

        }
        bool _SAVE_TIMESelectFlag;
        #endregion


        #region OPEN_TIME
        string _OPEN_TIME;
        public string OPEN_TIME
        {
            get{
                return this._OPEN_TIME;
            }

            set 
            {
                _OPEN_TIMESelectFlag=true;    
                _OPEN_TIME = value;
                RaisePropertyChangedEvent("OPEN_TIME");
            } 

        }
        bool _OPEN_TIMESelectFlag;

        // Values of the row as last loaded or saved; Update uses them to find that row.
        clsSCENARIO_FILE_HISTORY_TB _original;
        #endregion


        #region QuaryLog
        /// <summary>
        /// Holds the SQL text with its @ placeholders, not the bound values. Insert, Update,
        /// Delete, DeleteFullPath and UpdateSave set it.
        /// </summary>
        public string QuaryLog_{get; set;}
        #endregion

        #endregion

        #region セレクト処理
        /// <summary>
        /// Builds the query from the filter flags and returns all matching rows in a new DataTable.
        /// "WHERE 1=1" lets every filter start with AND.
        /// </summary>
        public DataTable Select()
        {

            DataTable _dt_ = new DataTable();

            try
            {
                string _selectStr =
                            "SELECT FILE_NM,FILE_FULLPATH,FILE_TYPE,SAVE_TIME,OPEN_TIME FROM SCENARIO_FILE_HISTORY_TB ";

                //インスタンスのプロパティに値が設定されていればその値をWhere条件に使用する。
                string _whereStr="WHERE 1=1";

                if(_FILE_NMSelectFlag==true)
                {
                    // Quotes are doubled before concatenation. For example, FILE_NM a'b gives "
                    // AND FILE_NM = 'a''b'".
                    _whereStr += " AND FILE_NM = '" + EscapeLiteral(_FILE_NM) + "'";
                }
                if(_FILE_FULLPATHSelectFlag==true)
                {
                    _whereStr += " AND FILE_FULLPATH = '" + EscapeLiteral(_FILE_FULLPATH) + "'";
                }
                if(_FILE_TYPESelectFlag==true)
                {
                    _whereStr += " AND FILE_TYPE = '" + EscapeLiteral(_FILE_TYPE) + "'";
                }
                if(_SAVE_TIMESelectFlag==true)
                {
                    // SAVE_TIME and OPEN_TIME are compared as exact strings, so a filter matches
                    // only the identical text.
                    _whereStr += " AND SAVE_TIME = '" + EscapeLiteral(_SAVE_TIME) + "'";
                }
                if(_OPEN_TIMESelectFlag==true)
                {
                    _whereStr += " AND OPEN_TIME = '" + EscapeLiteral(_OPEN_TIME) + "'";
                }

                
                DbDataAdapter _adapter = ConnectionManager.get_adapter(_selectStr+_whereStr);
                _adapter.Fill(_dt_);


                return _dt_;

            
            }

            catch(Exception e)
            {
                // Failures reach the caller as a plain Exception that carries only the original
                // message.
                throw new Exception(e.Message);
            }

        }



        #endregion

        #region セレクト処理 直近の数件だけを取得
        /// <summary>
        /// 直近の数件だけを取得(並び順：SAVE_TIMEとOPEN_TIMEの降順)
        /// </summary>
        public DataTable SelectRecent(int count)
        {

            DataTable _dt_ = new DataTable();

            try
            {
                // Ignores every filter flag. Each row gets ACCESS_TIME, the larger of SAVE_TIME
                // and OPEN_TIME. Both are strings, so "larger" and the descending order follow
                // text comparison, and the stored time format has to sort as text for the order to
                // be by time.
                string _selectStr =
                            "SELECT FILE_NM,FILE_FULLPATH,FILE_TYPE,SAVE_TIME,OPEN_TIME, MAX(SAVE_TIME,OPEN_TIME) AS ACCESS_TIME FROM SCENARIO_FILE_HISTORY_TB ";

                // count is appended as an integer. For example, 5 gives "ORDER BY ACCESS_TIME DESC
                // LIMIT 5", which returns at most 5 rows.
                string _whereStr = "WHERE 1=1 ORDER BY ACCESS_TIME DESC LIMIT " + count.ToString();



                DbDataAdapter _adapter = ConnectionManager.get_adapter(_selectStr + _whereStr);
                _adapter.Fill(_dt_);

                return _dt_;


            }

            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

        }


        #endregion

        #region SelectOwn 自テーブルのSelect処理
        /// <summary>
        /// Runs the same filtered query as Select, loads the result into this object and returns
        /// the number of matching rows.
        /// </summary>
        public int SelectOwn()
        {

            DataTable _dt_ = new DataTable();

            try
            {
                string _selectStr =
                            "SELECT FILE_NM,FILE_FULLPATH,FILE_TYPE,SAVE_TIME,OPEN_TIME FROM SCENARIO_FILE_HISTORY_TB ";

                //インスタンスのプロパティに値が設定されていればその値をWhere条件に使用する。
                string _whereStr="WHERE 1=1";

                if(_FILE_NMSelectFlag==true)
                {
                    _whereStr += " AND FILE_NM = '" + EscapeLiteral(_FILE_NM) + "'";
                }
                if(_FILE_FULLPATHSelectFlag==true)
                {
                    _whereStr += " AND FILE_FULLPATH = '" + EscapeLiteral(_FILE_FULLPATH) + "'";
                }
                if(_FILE_TYPESelectFlag==true)
                {
                    _whereStr += " AND FILE_TYPE = '" + EscapeLiteral(_FILE_TYPE) + "'";
                }
                if(_SAVE_TIMESelectFlag==true)
                {
                    _whereStr += " AND SAVE_TIME = '" + EscapeLiteral(_SAVE_TIME) + "'";
                }
                if(_OPEN_TIMESelectFlag==true)
                {
                    _whereStr += " AND OPEN_TIME = '" + EscapeLiteral(_OPEN_TIME) + "'";
                }

                
                DbDataAdapter _adapter = ConnectionManager.get_adapter(_selectStr+_whereStr);
                _adapter.Fill(_dt_);


                // Each row overwrites the fields, so with several matches the last row wins. These
                // direct writes raise no PropertyChanged and set no filter flags.
                foreach (DataRow dr in _dt_.Select())
                {

                    _FILE_NM = Convert.ToString(dr[0]);
                    _FILE_FULLPATH = Convert.ToString(dr[1]);
                    _FILE_TYPE = Convert.ToString(dr[2]);
                    _SAVE_TIME = Convert.ToString(dr[3]);
                    _OPEN_TIME = Convert.ToString(dr[4]);

                }

                // The saved copy is taken only when a row was found. With 0 rows, any earlier copy
                // remains.
                if(_dt_.Rows.Count > 0) _original = Clone();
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
        /// All five values are bound as parameters, with null sent as ''. Returns true or throws.
        /// </summary>
        public bool Insert()
        {

            try
            {

            string _insertStr =
                " INSERT INTO SCENARIO_FILE_HISTORY_TB ( " +
             " FILE_NM" +
",FILE_FULLPATH" +
",FILE_TYPE" +
",SAVE_TIME" +
",OPEN_TIME" +

                 " ) VALUES ( " +
                   
   " @FILE_NM" +
",@FILE_FULLPATH" +
",@FILE_TYPE" +
",@SAVE_TIME" +
           ",@OPEN_TIME " +

                     " ) " ;

                IDbCommand _command = ConnectionManager.get_dbcommand(_insertStr);
                AddParameter(_command, "@FILE_NM", FILE_NM);
                AddParameter(_command, "@FILE_FULLPATH", FILE_FULLPATH);
                AddParameter(_command, "@FILE_TYPE", FILE_TYPE);
                AddParameter(_command, "@SAVE_TIME", SAVE_TIME);
                AddParameter(_command, "@OPEN_TIME", OPEN_TIME);

                // QuaryLog_ is set before execution, so it holds this statement even when
                // ExecuteNonQuery throws.
                QuaryLog_ = _command.CommandText;

                _command.ExecuteNonQuery();
                // The saved copy lets a later Update on this object find the row it just inserted.
                _original = Clone();

                return true;
                        }

            catch(Exception e)
            {
                throw new Exception(e.Message);
            }

        


        }


        #endregion


        #region アップデート処理
        /// <summary>
        /// The WHERE values are those last loaded or saved through this object (the current values
        /// if none). Returns the number of rows affected.
        /// </summary>
        public int Update()
        {


            try
            {

            string _updateStr =
                  " UPDATE SCENARIO_FILE_HISTORY_TB SET " +	
                             " FILE_NM = @FILE_NM" +
				",FILE_FULLPATH = @FILE_FULLPATH" +
				",FILE_TYPE = @FILE_TYPE" +
				",SAVE_TIME = @SAVE_TIME" +
				",OPEN_TIME = @OPEN_TIME" +

                            " WHERE " +
                               " FILE_NM = @ORG_FILE_NM AND FILE_FULLPATH = @ORG_FILE_FULLPATH AND FILE_TYPE = @ORG_FILE_TYPE AND SAVE_TIME = @ORG_SAVE_TIME AND OPEN_TIME = @ORG_OPEN_TIME " ;

                // Without a saved copy, the object is compared with itself, so the WHERE matches a
                // row equal to the current values and the SET writes those same values back. The
                // properties are read the same way from the clone or from this object.
                clsSCENARIO_FILE_HISTORY_TB _org = _original ?? this;
                IDbCommand _command = ConnectionManager.get_dbcommand(_updateStr);
                AddParameter(_command, "@FILE_NM", FILE_NM);
                AddParameter(_command, "@FILE_FULLPATH", FILE_FULLPATH);
                AddParameter(_command, "@FILE_TYPE", FILE_TYPE);
                AddParameter(_command, "@SAVE_TIME", SAVE_TIME);
                AddParameter(_command, "@OPEN_TIME", OPEN_TIME);
                AddParameter(_command, "@ORG_FILE_NM", _org.FILE_NM);
                AddParameter(_command, "@ORG_FILE_FULLPATH", _org.FILE_FULLPATH);
                AddParameter(_command, "@ORG_FILE_TYPE", _org.FILE_TYPE);
                AddParameter(_command, "@ORG_SAVE_TIME", _org.SAVE_TIME);
                AddParameter(_command, "@ORG_OPEN_TIME", _org.OPEN_TIME);
                QuaryLog_ = _command.CommandText;

                int _count = _command.ExecuteNonQuery();
                // The copy is refreshed only when rows changed. For example, load a row with
                // OPEN_TIME X, set it to Y and call Update: the WHERE matches X, and the saved
                // copy then holds Y. With 0 rows, the old copy stays.
                if(_count > 0) _original = Clone();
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
        /// All five current values must equal the row's columns; the saved copy is not used.
        /// Returns true whether or not a row was removed.
        /// </summary>
        public bool Delete()
        {
            try
            {

                string _updateStr =
                      " DELETE FROM " +
                      " SCENARIO_FILE_HISTORY_TB" +
                                " WHERE " +
                                   " FILE_NM = @FILE_NM AND FILE_FULLPATH = @FILE_FULLPATH AND FILE_TYPE = @FILE_TYPE AND SAVE_TIME = @SAVE_TIME AND OPEN_TIME = @OPEN_TIME ";

                IDbCommand _command = ConnectionManager.get_dbcommand(_updateStr);
                AddParameter(_command, "@FILE_NM", FILE_NM);
                AddParameter(_command, "@FILE_FULLPATH", FILE_FULLPATH);
                AddParameter(_command, "@FILE_TYPE", FILE_TYPE);
                AddParameter(_command, "@SAVE_TIME", SAVE_TIME);
                AddParameter(_command, "@OPEN_TIME", OPEN_TIME);
                QuaryLog_ = _command.CommandText;
                _command.ExecuteNonQuery();

                return true;
            }
            catch(Exception e)
            {
                throw new Exception(e.Message);
            }
 


        }





        #endregion

        #region デリート処理 FileFullPathによる
        /// <summary>
        /// Removes every row whose FILE_FULLPATH equals fullPath, regardless of this object's
        /// values or flags. A null fullPath is bound as ''.
        /// </summary>
        public bool DeleteFullPath(string fullPath)
        {
            try
            {

                string _updateStr = "DELETE FROM SCENARIO_FILE_HISTORY_TB WHERE FILE_FULLPATH = @FILE_FULLPATH";

                IDbCommand _command = ConnectionManager.get_dbcommand(_updateStr);
                AddParameter(_command, "@FILE_FULLPATH", fullPath);

                QuaryLog_ = _command.CommandText;

                _command.ExecuteNonQuery();

                return true;
            }
            catch (Exception e)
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
                  " SCENARIO_FILE_HISTORY_TB";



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
        /// Reads columns 0 to 4 by position, so the row must follow the column order of Select. The
        /// fields are written directly, so no filter flags are set.
        /// </summary>
        public static clsSCENARIO_FILE_HISTORY_TB Create(DataRow dr)
        {
        
            try
            {
                clsSCENARIO_FILE_HISTORY_TB _SCENARIO_FILE_HISTORY_TB = new clsSCENARIO_FILE_HISTORY_TB();

                _SCENARIO_FILE_HISTORY_TB._FILE_NM = Convert.ToString(dr[0]);
_SCENARIO_FILE_HISTORY_TB._FILE_FULLPATH = Convert.ToString(dr[1]);
_SCENARIO_FILE_HISTORY_TB._FILE_TYPE = Convert.ToString(dr[2]);
_SCENARIO_FILE_HISTORY_TB._SAVE_TIME = Convert.ToString(dr[3]);
_SCENARIO_FILE_HISTORY_TB._OPEN_TIME = Convert.ToString(dr[4]);
// The copy taken here lets a later Update find the row this object came from.
_SCENARIO_FILE_HISTORY_TB._original = _SCENARIO_FILE_HISTORY_TB.Clone();


                        return _SCENARIO_FILE_HISTORY_TB;

            }

            catch(Exception e)
            {
                throw new Exception(e.Message);
            }
           
        
        }

        #endregion

        /// <summary>
        /// Copies the five values only. The copy has no filter flags, no saved copy of its own and
        /// no event subscribers.
        /// </summary>
        public clsSCENARIO_FILE_HISTORY_TB Clone()
        {
        
            try
            {
                clsSCENARIO_FILE_HISTORY_TB _SCENARIO_FILE_HISTORY_TB = new clsSCENARIO_FILE_HISTORY_TB();

                _SCENARIO_FILE_HISTORY_TB._FILE_NM = this._FILE_NM;
_SCENARIO_FILE_HISTORY_TB._FILE_FULLPATH = this._FILE_FULLPATH;
_SCENARIO_FILE_HISTORY_TB._FILE_TYPE = this._FILE_TYPE;
_SCENARIO_FILE_HISTORY_TB._SAVE_TIME = this._SAVE_TIME;
_SCENARIO_FILE_HISTORY_TB._OPEN_TIME = this._OPEN_TIME;


                        return _SCENARIO_FILE_HISTORY_TB;

            }

            catch(Exception e)
            {
                throw new Exception(e.Message);
            }
           
        
        }

        /// <summary>
        /// All five columns are NVarChar, so both times are stored as text. Returns the
        /// ExecuteNonQuery result.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
            string _creatTable = " CREATE TABLE SCENARIO_FILE_HISTORY_TB (" +

                                     

									 " FILE_NM NVarChar(255) " + 
",FILE_FULLPATH NVarChar(255) " + 
",FILE_TYPE NVarChar(8) " + 
",SAVE_TIME NVarChar(20) " + 
",OPEN_TIME NVarChar(20) " + 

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
            string _deleteTable = " DROP TABLE SCENARIO_FILE_HISTORY_TB";

           IDbCommand _command = ConnectionManager.get_dbcommand(_deleteTable);

            return _command.ExecuteNonQuery();
            }
            catch(Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// FILE_FULLPATHを条件にUPDATEを行う
        /// </summary>
        public int UpdateSave(string full_path)
        {


            try
            {

                string _updateStr =
                      " UPDATE SCENARIO_FILE_HISTORY_TB SET " +
                                 " FILE_NM = @FILE_NM" +
                    ",FILE_FULLPATH = @FILE_FULLPATH" +
                    ",FILE_TYPE = @FILE_TYPE" +
                    ",SAVE_TIME = @SAVE_TIME" +
                    ",OPEN_TIME = @OPEN_TIME" +

                    " WHERE FILE_FULLPATH = @FILE_FULLPATH";


                    // @FILE_FULLPATH is used in both the SET and the WHERE, bound once to this
                    // object's FILE_FULLPATH. Every row with that path therefore receives the
                    // other four values and keeps its path. Returns the number of such rows.
                    // _original is not refreshed.
                    IDbCommand _command = ConnectionManager.get_dbcommand(_updateStr);
                    AddParameter(_command, "@FILE_NM", FILE_NM);
                    AddParameter(_command, "@FILE_FULLPATH", FILE_FULLPATH);
                    AddParameter(_command, "@FILE_TYPE", FILE_TYPE);
                    AddParameter(_command, "@SAVE_TIME", SAVE_TIME);
                    AddParameter(_command, "@OPEN_TIME", OPEN_TIME);

                    QuaryLog_ = _command.CommandText;

                return _command.ExecuteNonQuery();
            }

            catch (Exception e)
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
        /// Doubles each single quote for use inside a quoted SQL literal. Null gives ''.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? string.Empty : value.Replace("'", "''");
        }
    }
}
