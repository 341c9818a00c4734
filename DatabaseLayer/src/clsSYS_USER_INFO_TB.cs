/*
 * Maps one table of user records, seven text columns, to a bindable object that also builds its
 * own parameterized SQL through ConnectionManager. Setting any property marks that column as a
 * filter, and Select, SelectOwn and SelectOwn_Last add one equality condition per marked column.
 * SelectOwn, SelectOwn_Last, Insert, a successful Update and Create store a snapshot of the row,
 * and Update later uses it to find the row it changes. Static methods create, drop, clear and seed
 * the table. Every method that catches an exception rethrows a plain Exception carrying only the
 * original message, so callers lose the original type and stack trace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Data.Common;

namespace DatabaseLayer
{
    public class clsSYS_USER_INFO_TB : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing delegate for PropertyChanged; handlers are only ever swapped in whole through
        /// Interlocked, never changed in place.
        /// </summary>
        private PropertyChangedEventHandler ce;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Lock-free subscribe: build the combined delegate from the value just read, and
                // publish it only if ce still holds that value. If another thread swapped ce in
                // between, CompareExchange returns the newer value and the loop retries with it,
                // so no subscription is lost.
                PropertyChangedEventHandler c = ce, d;
                do
                {
                    d = c;
                    PropertyChangedEventHandler v = (PropertyChangedEventHandler)Delegate.Combine(d, value);
                    c = System.Threading.Interlocked.CompareExchange(ref ce, v, d);
                } while (c != d);
            }
            remove
            {
                // Same retry loop as add, but with Delegate.Remove. Removing a handler that was
                // never added leaves the delegate unchanged, and the loop ends on the first pass.
                PropertyChangedEventHandler c = ce, d;
                do
                {
                    d = c;
                    PropertyChangedEventHandler v = (PropertyChangedEventHandler)Delegate.Remove(d, value);
                    c = System.Threading.Interlocked.CompareExchange(ref ce, v, d);
                } while (c != d);
            }
        }
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Reads into a local first so a handler removed on another thread between the null
            // check and the call cannot leave a null to invoke.
            PropertyChangedEventHandler handler = ce;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        private string _WINID;
        /// <summary>
        /// Each SelectFlag is set by the matching property setter and never cleared here. Create,
        /// Clone, SelectOwn and SelectOwn_Last write the backing fields directly, so those writes
        /// do not turn filters on.
        /// </summary>
        private bool _WINIDSelectFlag;
        private string _EMAIL;
        private bool _EMAILSelectFlag;
        private string _MODULUS;
        private bool _MODULUSSelectFlag;
        private string _EXPONENT;
        private bool _EXPONENTSelectFlag;
        private string _PASSWORD_HASH;
        private bool _PASSWORD_HASHSelectFlag;
        private string _ISPASSWORDSAVE;
        private bool _ISPASSWORDSAVESelectFlag;
        private string _LASTTIMESTAMP;
        private bool _LASTTIMESTAMPSelectFlag;

        public clsSYS_USER_INFO_TB()
        {
        }
        public static SqlConnection SqlConnection_ { get; set; }
        public static SqlTransaction SqlTransaction_ { get; set; }
        public string WINID
        {
            set
            {
                _WINIDSelectFlag = true;
                _WINID = value;
                RaisePropertyChangedEvent("WINID");
            }
            get
            {
                return _WINID;
            }
        }
        public string EMAIL
        {
            set
            {
                _EMAILSelectFlag = true;
                _EMAIL = value;
                RaisePropertyChangedEvent("EMAIL");
            }
            get
            {
                return _EMAIL;
            }
        }
        public string MODULUS
        {
            set
            {
                _MODULUSSelectFlag = true;
                _MODULUS = value;
                RaisePropertyChangedEvent("MODULUS");
            }
            get
            {
                return _MODULUS;
            }
        }
        public string EXPONENT
        {
            set
            {
                _EXPONENTSelectFlag = true;
                _EXPONENT = value;
                RaisePropertyChangedEvent("EXPONENT");
            }
            get
            {
                return _EXPONENT;
            }
        }
        public string PASSWORD_HASH
        {
            set
            {
                _PASSWORD_HASHSelectFlag = true;
                _PASSWORD_HASH = value;
                RaisePropertyChangedEvent("PASSWORD_HASH");
            }
            get
            {
                return _PASSWORD_HASH;
            }
        }
        public string ISPASSWORDSAVE
        {
            set
            {
                _ISPASSWORDSAVESelectFlag = true;
                _ISPASSWORDSAVE = value;
                RaisePropertyChangedEvent("ISPASSWORDSAVE");
            }
            get
            {
                return _ISPASSWORDSAVE;
            }
        }
        public string LASTTIMESTAMP
        {
            set
            {
                _LASTTIMESTAMPSelectFlag = true;
                _LASTTIMESTAMP = value;
                RaisePropertyChangedEvent("LASTTIMESTAMP");
            }
            get
            {
                return _LASTTIMESTAMP;
            }
        }

        public string QuaryLog_ { get; set; }

        private static void AddParameter(IDbCommand cmd, string name, string value)
        {
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? string.Empty;
            cmd.Parameters.Add(parameter);
        }
        /// <summary>
        /// Adds parameters in the same flag order that the Select methods use to append conditions.
        /// Each name must match its placeholder, so a new column needs both a condition and a line
        /// here.
        /// </summary>
        private void AddFilterParameters(IDbCommand cmd)
        {
            if (_WINIDSelectFlag)
                AddParameter(cmd, "@WINID", _WINID);
            if (_EMAILSelectFlag)
                AddParameter(cmd, "@EMAIL", _EMAIL);
            if (_MODULUSSelectFlag)
                AddParameter(cmd, "@MODULUS", _MODULUS);
            if (_EXPONENTSelectFlag)
                AddParameter(cmd, "@EXPONENT", _EXPONENT);
            if (_PASSWORD_HASHSelectFlag)
                AddParameter(cmd, "@PASSWORD_HASH", _PASSWORD_HASH);
            if (_ISPASSWORDSAVESelectFlag)
                AddParameter(cmd, "@ISPASSWORDSAVE", _ISPASSWORDSAVE);
            if (_LASTTIMESTAMPSelectFlag)
                AddParameter(cmd, "@LASTTIMESTAMP", _LASTTIMESTAMP);
        }
        /// <summary>
        /// Binds all seven columns whatever the flags say, reading through the getters. Insert,
        /// Update, Delete and UpdateUsingEmail rely on every placeholder being present.
        /// </summary>
        private void AddValueParameters(IDbCommand cmd)
        {
            AddParameter(cmd, "@WINID", WINID);
            AddParameter(cmd, "@EMAIL", EMAIL);
            AddParameter(cmd, "@MODULUS", MODULUS);
            AddParameter(cmd, "@EXPONENT", EXPONENT);
            AddParameter(cmd, "@PASSWORD_HASH", PASSWORD_HASH);
            AddParameter(cmd, "@ISPASSWORDSAVE", ISPASSWORDSAVE);
            AddParameter(cmd, "@LASTTIMESTAMP", LASTTIMESTAMP);
        }
        /// <summary>
        /// Snapshot of the row as last loaded or saved. Index order 0..6 follows the column order
        /// and must stay in step with AddOriginalParameters.
        /// </summary>
        private string[] _originalValues;
        private void KeepOriginalValues()
        {
            _originalValues = new[] { _WINID, _EMAIL, _MODULUS, _EXPONENT, _PASSWORD_HASH, _ISPASSWORDSAVE, _LASTTIMESTAMP };
        }
        private void AddOriginalParameters(IDbCommand cmd)
        {
            // Without a snapshot, for example on a fresh or cloned object, the current values
            // become the OLD values. Update then only matches a row that already equals them.
            string[] o = _originalValues ?? new[] { _WINID, _EMAIL, _MODULUS, _EXPONENT, _PASSWORD_HASH, _ISPASSWORDSAVE, _LASTTIMESTAMP };
            AddParameter(cmd, "@OLD_WINID", o[0]);
            AddParameter(cmd, "@OLD_EMAIL", o[1]);
            AddParameter(cmd, "@OLD_MODULUS", o[2]);
            AddParameter(cmd, "@OLD_EXPONENT", o[3]);
            AddParameter(cmd, "@OLD_PASSWORD_HASH", o[4]);
            AddParameter(cmd, "@OLD_ISPASSWORDSAVE", o[5]);
            AddParameter(cmd, "@OLD_LASTTIMESTAMP", o[6]);
        }
        private static bool IsPlainIdentifier(string name)
        {
            // ORDER BY cannot take a bound parameter, so the column name is joined into the SQL
            // text. This allows only letters, digits and underscores: "LASTTIMESTAMP" passes,
            // while "LASTTIMESTAMP DESC" fails on the space. char.IsLetterOrDigit also accepts
            // non-ASCII letters.
            return !string.IsNullOrEmpty(name) && name.All(ch => char.IsLetterOrDigit(ch) || ch == '_');
        }

        public DataTable Select()
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlSelect = "SELECT WINID,EMAIL,MODULUS,EXPONENT,PASSWORD_HASH,ISPASSWORDSAVE,LASTTIMESTAMP FROM SYS_USER_INFO_TB ";
                // Starting from 1=1 lets each marked column append " AND ..." with no
                // first-condition case. With WINID and EMAIL set the clause becomes "WHERE 1=1 AND
                // WINID = @WINID AND EMAIL = @EMAIL". With no flags it returns every row.
                string sqlWhere = "WHERE 1=1";

                if (_WINIDSelectFlag)
                    sqlWhere += " AND WINID = @WINID";
                if (_EMAILSelectFlag)
                    sqlWhere += " AND EMAIL = @EMAIL";
                if (_MODULUSSelectFlag)
                    sqlWhere += " AND MODULUS = @MODULUS";
                if (_EXPONENTSelectFlag)
                    sqlWhere += " AND EXPONENT = @EXPONENT";
                if (_PASSWORD_HASHSelectFlag)
                    sqlWhere += " AND PASSWORD_HASH = @PASSWORD_HASH";
                if (_ISPASSWORDSAVESelectFlag)
                    sqlWhere += " AND ISPASSWORDSAVE = @ISPASSWORDSAVE";
                if (_LASTTIMESTAMPSelectFlag)
                    sqlWhere += " AND LASTTIMESTAMP = @LASTTIMESTAMP";
                DbDataAdapter adapter = ConnectionManager.get_adapter(sqlSelect + sqlWhere);
                // Parameters must be attached to the adapter's SelectCommand before Fill runs that
                // command.
                AddFilterParameters(adapter.SelectCommand);
                adapter.Fill(dt);

                return dt;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public int SelectOwn()
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlSelect = "SELECT WINID,EMAIL,MODULUS,EXPONENT,PASSWORD_HASH,ISPASSWORDSAVE,LASTTIMESTAMP FROM SYS_USER_INFO_TB ";
                string sqlWhere = "WHERE 1=1";

                if (_WINIDSelectFlag)
                    sqlWhere += " AND WINID = @WINID";
                if (_EMAILSelectFlag)
                    sqlWhere += " AND EMAIL = @EMAIL";
                if (_MODULUSSelectFlag)
                    sqlWhere += " AND MODULUS = @MODULUS";
                if (_EXPONENTSelectFlag)
                    sqlWhere += " AND EXPONENT = @EXPONENT";
                if (_PASSWORD_HASHSelectFlag)
                    sqlWhere += " AND PASSWORD_HASH = @PASSWORD_HASH";
                if (_ISPASSWORDSAVESelectFlag)
                    sqlWhere += " AND ISPASSWORDSAVE = @ISPASSWORDSAVE";
                if (_LASTTIMESTAMPSelectFlag)
                    sqlWhere += " AND LASTTIMESTAMP = @LASTTIMESTAMP";
                DbDataAdapter adapter = ConnectionManager.get_adapter(sqlSelect + sqlWhere);
                AddFilterParameters(adapter.SelectCommand);
                adapter.Fill(dt);

                // Every row overwrites the same fields, so after three rows the object holds the
                // third. Direct field writes raise no PropertyChanged and leave the filter flags
                // as they were.
                foreach (DataRow dr in dt.Select())
                {
                    _WINID = Convert.ToString(dr[0]);
                    _EMAIL = Convert.ToString(dr[1]);
                    _MODULUS = Convert.ToString(dr[2]);
                    _EXPONENT = Convert.ToString(dr[3]);
                    _PASSWORD_HASH = Convert.ToString(dr[4]);
                    _ISPASSWORDSAVE = Convert.ToString(dr[5]);
                    _LASTTIMESTAMP = Convert.ToString(dr[6]);
                }
                // With zero rows the fields and any earlier snapshot stay as they were. The return
                // value tells the caller whether anything loaded.
                if (dt.Rows.Count > 0)
                    KeepOriginalValues();
                return dt.Rows.Count;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public bool Insert()
        {
            try
            {
                string sqlInsert = "INSERT INTO SYS_USER_INFO_TB ( WINID,EMAIL,MODULUS,EXPONENT,PASSWORD_HASH,ISPASSWORDSAVE,LASTTIMESTAMP ) VALUES ( @WINID,@EMAIL,@MODULUS,@EXPONENT,@PASSWORD_HASH,@ISPASSWORDSAVE,@LASTTIMESTAMP ) ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlInsert);
                AddValueParameters(cmd);
                cmd.ExecuteNonQuery();
                // Snapshotting after a successful insert lets a following Update find the row just
                // written.
                KeepOriginalValues();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // Fields are taken by position. A line with fewer than seven fields fails on the
                // array index and surfaces as a plain Exception. Fields after the seventh are
                // ignored. "a,b,c,d,e,f,g" yields WINID "a" through LASTTIMESTAMP "g".
                string[] sArray = line.Split(delimiter);
                // Goes through the setters, so all seven filter flags become true and
                // PropertyChanged fires once per column.
                WINID = sArray[0];
                EMAIL = sArray[1];
                MODULUS = sArray[2];
                EXPONENT = sArray[3];
                PASSWORD_HASH = sArray[4];
                ISPASSWORDSAVE = sArray[5];
                LASTTIMESTAMP = sArray[6];

                // Insert either returns true or throws, so reaching the next line means the row
                // was written.
                this.Insert();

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
                // Every column is in the WHERE clause and bound to the values last loaded or
                // saved (the current values if there are none). Rows
                // holding NULL in any column cannot match.
                string sqlUpdate = "UPDATE SYS_USER_INFO_TB SET WINID = @WINID,EMAIL = @EMAIL,MODULUS = @MODULUS,EXPONENT = @EXPONENT,PASSWORD_HASH = @PASSWORD_HASH,ISPASSWORDSAVE = @ISPASSWORDSAVE,LASTTIMESTAMP = @LASTTIMESTAMP WHERE WINID = @OLD_WINID AND EMAIL = @OLD_EMAIL AND MODULUS = @OLD_MODULUS AND EXPONENT = @OLD_EXPONENT AND PASSWORD_HASH = @OLD_PASSWORD_HASH AND ISPASSWORDSAVE = @OLD_ISPASSWORDSAVE AND LASTTIMESTAMP = @OLD_LASTTIMESTAMP  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlUpdate);
                AddValueParameters(cmd);
                AddOriginalParameters(cmd);

                int count = cmd.ExecuteNonQuery();
                // The snapshot moves to the new values only when a row changed. A second Update
                // then matches the row as just saved. With zero matches the old snapshot stays in
                // place. Several identical rows are all updated, and the count reflects that.
                if (count > 0)
                    KeepOriginalValues();
                return count;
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
                // Matches on the current property values, not the snapshot. Changing a property
                // and then calling Delete looks for a row holding the changed value.
                string sqlDelete = "DELETE FROM SYS_USER_INFO_TB WHERE WINID = @WINID AND EMAIL = @EMAIL AND MODULUS = @MODULUS AND EXPONENT = @EXPONENT AND PASSWORD_HASH = @PASSWORD_HASH AND ISPASSWORDSAVE = @ISPASSWORDSAVE AND LASTTIMESTAMP = @LASTTIMESTAMP  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlDelete);
                AddValueParameters(cmd);
                // Returns true whether or not any row matched; the affected-row count is
                // discarded.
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
                // Removes every row but keeps the table, unlike TableDelete.
                string sqlTableClear = "DELETE FROM SYS_USER_INFO_TB ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlTableClear);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public static clsSYS_USER_INFO_TB Create(DataRow dr)
        {
            try
            {
                clsSYS_USER_INFO_TB tmp = new clsSYS_USER_INFO_TB();
                // Reads columns by position, so the DataRow must follow the SELECT column order
                // used here. Convert.ToString turns DBNull into an empty string.
                tmp._WINID = Convert.ToString(dr[0]);
                tmp._EMAIL = Convert.ToString(dr[1]);
                tmp._MODULUS = Convert.ToString(dr[2]);
                tmp._EXPONENT = Convert.ToString(dr[3]);
                tmp._PASSWORD_HASH = Convert.ToString(dr[4]);
                tmp._ISPASSWORDSAVE = Convert.ToString(dr[5]);
                tmp._LASTTIMESTAMP = Convert.ToString(dr[6]);
                // The snapshot lets a row taken from Select() be edited and saved with Update. No
                // flags are set, so a later Select on this object returns every row.
                tmp.KeepOriginalValues();

                return tmp;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public clsSYS_USER_INFO_TB Clone()
        {
            try
            {
                // Copies only the seven values. Filter flags, snapshot and event subscribers are
                // not carried over, so Update on a clone uses its current values as the OLD
                // values.
                clsSYS_USER_INFO_TB tmp = new clsSYS_USER_INFO_TB();
                tmp._WINID = _WINID;
                tmp._EMAIL = _EMAIL;
                tmp._MODULUS = _MODULUS;
                tmp._EXPONENT = _EXPONENT;
                tmp._PASSWORD_HASH = _PASSWORD_HASH;
                tmp._ISPASSWORDSAVE = _ISPASSWORDSAVE;
                tmp._LASTTIMESTAMP = _LASTTIMESTAMP;

                return tmp;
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
                // The column types, including Text with an explicit length, are sent as written.
                // Whether they are accepted depends on the database behind ConnectionManager.
                string sqlTableCreationQuery = "CREATE TABLE SYS_USER_INFO_TB (  WINID NVarChar(30),  EMAIL NVarChar(30),  MODULUS Text(2147483647),  EXPONENT Text(2147483647),  PASSWORD_HASH Text(2147483647),  ISPASSWORDSAVE NVarChar(30),  LASTTIMESTAMP NVarChar(32) ) ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlTableCreationQuery);

                // Returns whatever the command reports for a DDL statement, not a row count from
                // this table.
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
                // Sends exactly the same statement as TableCreate.
                string sqlTableCreationQuery = "CREATE TABLE SYS_USER_INFO_TB (  WINID NVarChar(30),  EMAIL NVarChar(30),  MODULUS Text(2147483647),  EXPONENT Text(2147483647),  PASSWORD_HASH Text(2147483647),  ISPASSWORDSAVE NVarChar(30),  LASTTIMESTAMP NVarChar(32) ) ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlTableCreationQuery);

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
                // Fails, and rethrows as a plain Exception, if the table does not exist.
                string sqlTableDeletionQuery = "DROP TABLE SYS_USER_INFO_TB";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlTableDeletionQuery);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public int SelectOwn_Last(string ordering_column, string ASCORDESC)
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlSelect = "SELECT WINID,EMAIL,MODULUS,EXPONENT,PASSWORD_HASH,ISPASSWORDSAVE,LASTTIMESTAMP FROM SYS_USER_INFO_TB ";
                string sqlWhere = "WHERE 1=1";

                if (_WINIDSelectFlag)
                    sqlWhere += " AND WINID = @WINID";
                if (_EMAILSelectFlag)
                    sqlWhere += " AND EMAIL = @EMAIL";
                if (_MODULUSSelectFlag)
                    sqlWhere += " AND MODULUS = @MODULUS";
                if (_EXPONENTSelectFlag)
                    sqlWhere += " AND EXPONENT = @EXPONENT";
                if (_PASSWORD_HASHSelectFlag)
                    sqlWhere += " AND PASSWORD_HASH = @PASSWORD_HASH";
                if (_ISPASSWORDSAVESelectFlag)
                    sqlWhere += " AND ISPASSWORDSAVE = @ISPASSWORDSAVE";
                if (_LASTTIMESTAMPSelectFlag)
                    sqlWhere += " AND LASTTIMESTAMP = @LASTTIMESTAMP";
                // Checked only after the WHERE text is built but before any query runs, so a bad
                // column name never reaches the database.
                if (!IsPlainIdentifier(ordering_column))
                    throw new ArgumentException("Invalid ordering column.");
                // Only "DESC", in any letter case, gives descending order. Anything else,
                // including null or "descending", falls back to ASC.
                string direction = string.Equals(ASCORDESC, "DESC", StringComparison.OrdinalIgnoreCase) ? "DESC" : "ASC";
                sqlWhere += " ORDER BY " + ordering_column + " " + direction;
                DbDataAdapter adapter = ConnectionManager.get_adapter(sqlSelect + sqlWhere);
                AddFilterParameters(adapter.SelectCommand);
                adapter.Fill(dt);

                // As in SelectOwn, the last row wins, but here the order is fixed. Ordering
                // ascending by LASTTIMESTAMP loads the row with the greatest value, compared in
                // the column's text order.
                foreach (DataRow dr in dt.Select())
                {
                    _WINID = Convert.ToString(dr[0]);
                    _EMAIL = Convert.ToString(dr[1]);
                    _MODULUS = Convert.ToString(dr[2]);
                    _EXPONENT = Convert.ToString(dr[3]);
                    _PASSWORD_HASH = Convert.ToString(dr[4]);
                    _ISPASSWORDSAVE = Convert.ToString(dr[5]);
                    _LASTTIMESTAMP = Convert.ToString(dr[6]);
                }
                if (dt.Rows.Count > 0)
                    KeepOriginalValues();
                return dt.Rows.Count;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public int UpdateUsingEmail()
        {
            try
            {
                // Finds rows by EMAIL and rewrites the other six columns in every matching row.
                // EMAIL itself is never changed.
                string sqlUpdate = "UPDATE SYS_USER_INFO_TB SET WINID = @WINID,MODULUS = @MODULUS,EXPONENT = @EXPONENT,PASSWORD_HASH = @PASSWORD_HASH,ISPASSWORDSAVE = @ISPASSWORDSAVE,LASTTIMESTAMP = @LASTTIMESTAMP WHERE EMAIL = @EMAIL ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlUpdate);
                // All seven parameters are bound; @EMAIL is used only in the WHERE clause. No
                // snapshot is taken, so a later Update on this object still uses the earlier
                // snapshot.
                AddValueParameters(cmd);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        public static void TableInitialize()
        {
            List<string> initialDataLines = new List<string>();
            // One seed row with seven comma-separated fields, in the same column order that
            // InsertFromText expects.
            initialDataLines.Add("NOTUPDATED,test@sample.example,NOTUPDATED,NOTUPDATED,NOTUPDATED,TRUE,19010101000000");

            // One instance is reused for every seed line; each InsertFromText call overwrites all
            // seven fields before inserting.
            clsSYS_USER_INFO_TB tmpData = new clsSYS_USER_INFO_TB();

            foreach (string line in initialDataLines)
            {
                tmpData.InsertFromText(line, ',');
            }
        }
    }
}
