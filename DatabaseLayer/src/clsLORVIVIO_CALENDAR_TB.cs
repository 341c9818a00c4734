/*
 * Maps rows of the LORVIVIO_CALENDAR_TB holiday table to an object and runs its SQL through
 * adapters and commands taken from ConnectionManager. Select and SelectOwn build a parameterised
 * WHERE clause from whichever columns have been assigned through their properties. Rows read by
 * SelectOwn or Create, or written by Insert or a successful Update, are copied into the _ORG_
 * fields. Update finds the stored row by those copies, while Delete matches on the current values.
 * Static methods create, drop or empty the whole table, and every method rethrows failures as a
 * new Exception carrying only the original message.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Data.SqlClient;
using System.ComponentModel;

namespace DatabaseLayer
{
    /// <summary>
    /// One row of LORVIVIO_CALENDAR_TB. Property setters mark columns as Select filters and raise
    /// PropertyChanged; commands come from ConnectionManager.
    /// </summary>
    public class clsLORVIVIO_CALENDAR_TB : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Copies the delegate to a local first, so a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public static SqlConnection SqlConnection_
        {
            get;
            set;
        }

        public static SqlTransaction SqlTransaction_
        {
            get;
            set;
        }

        private string _COUNTRY_NM;
        /// <summary>
        /// Each ...SelectFlag becomes true the first time its property is set, even to null or to
        /// the same value, and no code here clears it. Create, Clone and SelectOwn write the
        /// backing fields directly and leave the flags untouched.
        /// </summary>
        private bool _COUNTRY_NMSelectFlag;

        /// <summary>
        /// _COUNTRY_TYP starts at 0, the same as COUNTRY_TYP_Type.SOUTH_KOREA. The property is a
        /// plain int and accepts values outside the enum.
        /// </summary>
        private int _COUNTRY_TYP;
        private bool _COUNTRY_TYPSelectFlag;

        /// <summary>
        /// { SOUTH_KOREA = 0, UNITED_STATE = 1, JAPAN = 2 }
        /// </summary>
        public enum COUNTRY_TYP_Type : int
        {
            SOUTH_KOREA = 0,
            UNITED_STATE = 1,
            JAPAN = 2
        }

        private string _HOLIDAY_DT;
        private bool _HOLIDAY_DTSelectFlag;

        private string _HOLIDAY_NM;
        private bool _HOLIDAY_NMSelectFlag;

        private string _START_DT;
        private bool _START_DTSelectFlag;

        private string _END_DT;
        private bool _END_DTSelectFlag;

        // Column values as last read from or written to the table; Update locates the stored row
        // by these. They stay null until then.
        private string _ORG_COUNTRY_NM;
        /// <summary>
        /// Nullable so Update can tell a value that was never read or written (null) from a stored
        /// 0. After KeepOriginal has run it always holds a value.
        /// </summary>
        private int? _ORG_COUNTRY_TYP;
        private string _ORG_HOLIDAY_DT;
        private string _ORG_HOLIDAY_NM;
        private string _ORG_START_DT;
        private string _ORG_END_DT;

        public string COUNTRY_NM
        {
            get { return _COUNTRY_NM; }
            // The setter does not compare old and new values, so assigning the current value still
            // sets the flag and raises PropertyChanged.
            set { _COUNTRY_NMSelectFlag = true; _COUNTRY_NM = value; RaisePropertyChangedEvent("COUNTRY_NM"); }
        }

        public int COUNTRY_TYP
        {
            get { return _COUNTRY_TYP; }
            set { _COUNTRY_TYPSelectFlag = true; _COUNTRY_TYP = value; RaisePropertyChangedEvent("COUNTRY_TYP"); }
        }

        public string HOLIDAY_DT
        {
            get { return _HOLIDAY_DT; }
            set { _HOLIDAY_DTSelectFlag = true; _HOLIDAY_DT = value; RaisePropertyChangedEvent("HOLIDAY_DT"); }
        }

        public string HOLIDAY_NM
        {
            get { return _HOLIDAY_NM; }
            set { _HOLIDAY_NMSelectFlag = true; _HOLIDAY_NM = value; RaisePropertyChangedEvent("HOLIDAY_NM"); }
        }

        public string START_DT
        {
            get { return _START_DT; }
            set { _START_DTSelectFlag = true; _START_DT = value; RaisePropertyChangedEvent("START_DT"); }
        }

        public string END_DT
        {
            get { return _END_DT; }
            set { _END_DTSelectFlag = true; _END_DT = value; RaisePropertyChangedEvent("END_DT"); }
        }


        public string QuaryLog_
        {
            get;
            set;
        }

        public clsLORVIVIO_CALENDAR_TB()
        {
        }

        /// <summary>
        /// Null becomes an empty string, so a null column is stored as '' and a null filter or key
        /// matches '' rather than SQL NULL. Value types such as COUNTRY_TYP are passed through
        /// unchanged.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = value ?? "";
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Adds a parameter for each flagged column under the same conditions as the WHERE clauses
        /// in Select and SelectOwn, so every placeholder gets exactly one parameter. A new column
        /// needs a matching entry in all three places.
        /// </summary>
        private void AddSelectParameters(IDbCommand cmd)
        {
            if (_COUNTRY_NMSelectFlag == true)
            {
                AddParameter(cmd, "@COUNTRY_NM", _COUNTRY_NM);
            }

            if (_COUNTRY_TYPSelectFlag == true)
            {
                AddParameter(cmd, "@COUNTRY_TYP", _COUNTRY_TYP);
            }

            if (_HOLIDAY_DTSelectFlag == true)
            {
                AddParameter(cmd, "@HOLIDAY_DT", _HOLIDAY_DT);
            }

            if (_HOLIDAY_NMSelectFlag == true)
            {
                AddParameter(cmd, "@HOLIDAY_NM", _HOLIDAY_NM);
            }

            if (_START_DTSelectFlag == true)
            {
                AddParameter(cmd, "@START_DT", _START_DT);
            }

            if (_END_DTSelectFlag == true)
            {
                AddParameter(cmd, "@END_DT", _END_DT);
            }
        }

        /// <summary>
        /// Snapshots the current values as the row's identity for the next Update. It is called
        /// only after the values are known to match a stored row.
        /// </summary>
        private void KeepOriginal()
        {
            _ORG_COUNTRY_NM = _COUNTRY_NM;
            _ORG_COUNTRY_TYP = _COUNTRY_TYP;
            _ORG_HOLIDAY_DT = _HOLIDAY_DT;
            _ORG_HOLIDAY_NM = _HOLIDAY_NM;
            _ORG_START_DT = _START_DT;
            _ORG_END_DT = _END_DT;
        }

        /// <summary>
        /// Binds all six columns regardless of the select flags. Insert, the SET part of Update,
        /// and Delete all rely on it.
        /// </summary>
        private void AddAllParameters(IDbCommand cmd)
        {
            AddParameter(cmd, "@COUNTRY_NM", COUNTRY_NM);
            AddParameter(cmd, "@COUNTRY_TYP", COUNTRY_TYP);
            AddParameter(cmd, "@HOLIDAY_DT", HOLIDAY_DT);
            AddParameter(cmd, "@HOLIDAY_NM", HOLIDAY_NM);
            AddParameter(cmd, "@START_DT", START_DT);
            AddParameter(cmd, "@END_DT", END_DT);
        }

        /// <summary>
        /// Returns every row whose flagged columns equal the values that were set. With no flags
        /// set the clause stays 'WHERE 1=1' and the whole table comes back. The object's own fields
        /// are not changed.
        /// </summary>
        public DataTable Select()
        {
            DataTable dt = new DataTable();
            string strSql;
            string strWhere;

            try
            {
                strSql = "SELECT COUNTRY_NM," +
                                "COUNTRY_TYP," +
                                "HOLIDAY_DT," +
                                "HOLIDAY_NM," +
                                "START_DT," +
                                "END_DT " +
                            "FROM LORVIVIO_CALENDAR_TB ";

                // The always-true condition lets every filter be appended with a leading AND
                // without tracking which one comes first.
                strWhere = "WHERE 1=1";

                if (_COUNTRY_NMSelectFlag == true)
                {
                    strWhere = strWhere + " AND COUNTRY_NM = @COUNTRY_NM";
                }

                if (_COUNTRY_TYPSelectFlag == true)
                {
                    strWhere = strWhere + " AND COUNTRY_TYP = @COUNTRY_TYP";
                }

                if (_HOLIDAY_DTSelectFlag == true)
                {
                    strWhere = strWhere + " AND HOLIDAY_DT = @HOLIDAY_DT";
                }

                if (_HOLIDAY_NMSelectFlag == true)
                {
                    strWhere = strWhere + " AND HOLIDAY_NM = @HOLIDAY_NM";
                }

                if (_START_DTSelectFlag == true)
                {
                    strWhere = strWhere + " AND START_DT = @START_DT";
                }

                if (_END_DTSelectFlag == true)
                {
                    strWhere = strWhere + " AND END_DT = @END_DT";
                }

                // The adapter supplies the select command, and its parameters must be attached
                // before Fill runs the query.
                DbDataAdapter da = ConnectionManager.get_adapter(strSql + strWhere);
                AddSelectParameters(da.SelectCommand);
                da.Fill(dt);
            }
            catch (Exception ex)
            {
                // Only the message survives, so callers cannot catch provider-specific exception
                // types or see the original stack.
                throw new Exception(ex.Message);
            }

            return dt;
        }

        /// <summary>
        /// select 후 하나의 행을 성공적으로 가지고 왔는지를 반환
        /// </summary>
        /// <returns>select count</returns>
        public int SelectOwn()
        {
            // Runs the same filtered query as Select, then loads the fields from the result. With
            // several matches each row overwrites the previous one, so the fields and originals
            // end up holding the last row. With no match they stay as they were and 0 is returned.
            DataTable dt = new DataTable();
            string strSql;
            string strWhere;

            try
            {
                strSql = "SELECT COUNTRY_NM," +
                                "COUNTRY_TYP," +
                                "HOLIDAY_DT," +
                                "HOLIDAY_NM," +
                                "START_DT," +
                                "END_DT " +
                            "FROM LORVIVIO_CALENDAR_TB ";

                strWhere = "WHERE 1=1";

                if (_COUNTRY_NMSelectFlag == true)
                {
                    strWhere = strWhere + " AND COUNTRY_NM = @COUNTRY_NM";
                }

                if (_COUNTRY_TYPSelectFlag == true)
                {
                    strWhere = strWhere + " AND COUNTRY_TYP = @COUNTRY_TYP";
                }

                if (_HOLIDAY_DTSelectFlag == true)
                {
                    strWhere = strWhere + " AND HOLIDAY_DT = @HOLIDAY_DT";
                }

                if (_HOLIDAY_NMSelectFlag == true)
                {
                    strWhere = strWhere + " AND HOLIDAY_NM = @HOLIDAY_NM";
                }

                if (_START_DTSelectFlag == true)
                {
                    strWhere = strWhere + " AND START_DT = @START_DT";
                }

                if (_END_DTSelectFlag == true)
                {
                    strWhere = strWhere + " AND END_DT = @END_DT";
                }

                DbDataAdapter da = ConnectionManager.get_adapter(strSql + strWhere);
                AddSelectParameters(da.SelectCommand);
                da.Fill(dt);

                foreach (DataRow dr in dt.Select())
                {
                    // Writes the backing fields directly, so no PropertyChanged fires and the
                    // flags keep their state, and a repeated call uses the same filters.
                    // Convert.ToString turns DBNull into an empty string, while Convert.ToInt32
                    // throws on a DBNull COUNTRY_TYP.
                    _COUNTRY_NM = Convert.ToString(dr[0]);
                    _COUNTRY_TYP = Convert.ToInt32(dr[1]);
                    _HOLIDAY_DT = Convert.ToString(dr[2]);
                    _HOLIDAY_NM = Convert.ToString(dr[3]);
                    _START_DT = Convert.ToString(dr[4]);
                    _END_DT = Convert.ToString(dr[5]);
                    KeepOriginal();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return dt.Rows.Count;
        }

        public bool Insert()
        {
            try
            {
                string strSql = "INSERT INTO LORVIVIO_CALENDAR_TB ( COUNTRY_NM,COUNTRY_TYP,HOLIDAY_DT,HOLIDAY_NM,START_DT,END_DT ) " +
							"VALUES ( @COUNTRY_NM,@COUNTRY_TYP,@HOLIDAY_DT,@HOLIDAY_NM,@START_DT,@END_DT ) ";

                // No key is declared on the table, so inserting the same values twice stores two
                // identical rows.
                IDbCommand cmd = ConnectionManager.get_dbcommand(strSql);
                AddAllParameters(cmd);
                cmd.ExecuteNonQuery();
                // Recording the inserted values lets a later Update on this object find the new
                // row.
                KeepOriginal();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public bool InsertFromText(string line, char delimiter)
        {
            string[] values;

            try
            {
                // Example: "A|1|B|C|D|E" split on '|' gives six fields, with COUNTRY_TYP 1. Fewer
                // than six fields throws an index error and extra fields are ignored. A
                // non-numeric second field fails in Convert.ToInt32, and all of these fail before
                // anything is written.
                values = line.Split(delimiter);

                // Going through the properties sets every select flag and raises PropertyChanged
                // for each column, so a later Select on this object filters on all six values.
                COUNTRY_NM = values[0];
                COUNTRY_TYP = Convert.ToInt32(values[1]);
                HOLIDAY_DT = values[2];
                HOLIDAY_NM = values[3];
                START_DT = values[4];
                END_DT = values[5];

                Insert();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public int Update()
        {
            try
            {

                // The SET clause takes the current values and the WHERE clause the values last read
                // or written, or the current ones when none were. The return value is the number
                // of affected rows.
                string strSql = "UPDATE LORVIVIO_CALENDAR_TB SET COUNTRY_NM = @COUNTRY_NM,COUNTRY_TYP = @COUNTRY_TYP,HOLIDAY_DT = @HOLIDAY_DT,HOLIDAY_NM = @HOLIDAY_NM,START_DT = @START_DT,END_DT = @END_DT WHERE COUNTRY_NM = @ORG_COUNTRY_NM AND COUNTRY_TYP = @ORG_COUNTRY_TYP AND HOLIDAY_DT = @ORG_HOLIDAY_DT AND HOLIDAY_NM = @ORG_HOLIDAY_NM AND START_DT = @ORG_START_DT AND END_DT = @ORG_END_DT  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(strSql);
                AddAllParameters(cmd);
                AddParameter(cmd, "@ORG_COUNTRY_NM", _ORG_COUNTRY_NM ?? COUNTRY_NM);
                AddParameter(cmd, "@ORG_COUNTRY_TYP", _ORG_COUNTRY_TYP ?? COUNTRY_TYP);
                AddParameter(cmd, "@ORG_HOLIDAY_DT", _ORG_HOLIDAY_DT ?? HOLIDAY_DT);
                AddParameter(cmd, "@ORG_HOLIDAY_NM", _ORG_HOLIDAY_NM ?? HOLIDAY_NM);
                AddParameter(cmd, "@ORG_START_DT", _ORG_START_DT ?? START_DT);
                AddParameter(cmd, "@ORG_END_DT", _ORG_END_DT ?? END_DT);
                int nCount = cmd.ExecuteNonQuery();
                // When nothing matched, the originals are kept, so a retry still targets the same
                // stored row. Identical rows all change together, and the returned count includes
                // each of them.
                if (nCount > 0)
                {
                    KeepOriginal();
                }
                return nCount;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public bool Delete()
        {
            try
            {

                // Matches on the current values rather than the _ORG_ copies, so after a property
                // change without Update it targets a row holding the new values. Every identical
                // row is removed, and true is returned even when none matched.
                string strSql = "DELETE FROM LORVIVIO_CALENDAR_TB WHERE COUNTRY_NM = @COUNTRY_NM AND COUNTRY_TYP = @COUNTRY_TYP AND HOLIDAY_DT = @HOLIDAY_DT AND HOLIDAY_NM = @HOLIDAY_NM AND START_DT = @START_DT AND END_DT = @END_DT  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(strSql);
                AddAllParameters(cmd);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static void TableClear()
        {
            try
            {
                // Removes all rows but keeps the table and its columns, unlike TableDelete.
                string strSql = "DELETE FROM LORVIVIO_CALENDAR_TB ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(strSql);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static clsLORVIVIO_CALENDAR_TB Create(DataRow dr)
        {
            try
            {
                // Reads the row by position 0 to 5, so it expects the column order of Select's
                // query. Fields are set directly, so no flags are set and the new object's Select
                // returns the whole table. KeepOriginal readies it for Update.
                clsLORVIVIO_CALENDAR_TB oLORVIVIO_CALENDAR_TB = new clsLORVIVIO_CALENDAR_TB();
                oLORVIVIO_CALENDAR_TB._COUNTRY_NM = Convert.ToString(dr[0]);
                oLORVIVIO_CALENDAR_TB._COUNTRY_TYP = Convert.ToInt32(dr[1]);
                oLORVIVIO_CALENDAR_TB._HOLIDAY_DT = Convert.ToString(dr[2]);
                oLORVIVIO_CALENDAR_TB._HOLIDAY_NM = Convert.ToString(dr[3]);
                oLORVIVIO_CALENDAR_TB._START_DT = Convert.ToString(dr[4]);
                oLORVIVIO_CALENDAR_TB._END_DT = Convert.ToString(dr[5]);
                oLORVIVIO_CALENDAR_TB.KeepOriginal();

                return oLORVIVIO_CALENDAR_TB;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public clsLORVIVIO_CALENDAR_TB Clone()
        {
            try
            {
                // Copies only the six column values. The copy has no select flags and null
                // originals, so its Update matches by its current values and its Select returns
                // the whole table.
                clsLORVIVIO_CALENDAR_TB oLORVIVIO_CALENDAR_TB = new clsLORVIVIO_CALENDAR_TB();
                oLORVIVIO_CALENDAR_TB._COUNTRY_NM = _COUNTRY_NM;
                oLORVIVIO_CALENDAR_TB._COUNTRY_TYP = _COUNTRY_TYP;
                oLORVIVIO_CALENDAR_TB._HOLIDAY_DT = _HOLIDAY_DT;
                oLORVIVIO_CALENDAR_TB._HOLIDAY_NM = _HOLIDAY_NM;
                oLORVIVIO_CALENDAR_TB._START_DT = _START_DT;
                oLORVIVIO_CALENDAR_TB._END_DT = _END_DT;
                return oLORVIVIO_CALENDAR_TB;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static int TableCreate()
        {
            try
            {
                // No primary key or constraint is declared, so identical rows can exist, and
                // Update and Delete identify a row by all six columns. The three date columns are
                // fixed-width eight characters.
                string strSql = "CREATE TABLE LORVIVIO_CALENDAR_TB (  " +
                                    "COUNTRY_NM NVarChar(50), " +
                                    "COUNTRY_TYP Int, " +
                                    "HOLIDAY_DT NChar(8), " +
                                    "HOLIDAY_NM NVarChar(50), " +
                                    "START_DT NChar(8), " +
                                    "END_DT NChar(8) " +
                                ") ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(strSql);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static int TableCreate_MariaDB()
        {
            try
            {
                // Same layout as TableCreate, except the three date columns use Char(8) instead of
                // NChar(8).
                string strSql = "CREATE TABLE LORVIVIO_CALENDAR_TB (  " +
                                    "COUNTRY_NM NVarChar(50), " +
                                    "COUNTRY_TYP Int, " +
                                    "HOLIDAY_DT Char(8), " +
                                    "HOLIDAY_NM NVarChar(50), " +
                                    "START_DT Char(8), " +
                                    "END_DT Char(8) " +
                                ") ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(strSql);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static int TableDelete()
        {
            try
            {
                // Drops the table with its data. TableCreate or TableCreate_MariaDB must run again
                // before any other method here can succeed.
                string strSql = "DROP TABLE LORVIVIO_CALENDAR_TB";

                IDbCommand cmd = ConnectionManager.get_dbcommand(strSql);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
