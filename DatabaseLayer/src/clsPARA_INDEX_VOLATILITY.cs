/*
 * Maps one row of the PARA_INDEX_VOLATILITY table, with its eleven columns, onto an object with
 * change-notifying properties, and runs select, insert, update, delete and table-definition
 * statements through ConnectionManager. Each property setter marks a select flag, and Select and
 * SelectOwn build their WHERE clause and parameter list only from the properties that were
 * assigned. SelectOwn, Insert, Update and Create store a snapshot of the row's values in
 * _loadedRow, and Update uses that snapshot to find the stored row, so a row should be loaded or
 * inserted before its values are changed and updated. The query and factory methods catch any
 * exception and throw a new Exception that carries only the message, so the original exception
 * type and stack trace are lost.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;

namespace DatabaseLayer
{
    /// <summary>
    /// One instance holds one row's values, plus a flag per column that records whether that column
    /// was assigned through its property.
    /// </summary>
    public class clsPARA_INDEX_VOLATILITY : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing delegate for PropertyChanged; the accessors below replace it atomically instead
        /// of taking a lock.
        /// </summary>
        private PropertyChangedEventHandler propertyChangedHandler;

        public clsPARA_INDEX_VOLATILITY()
        {
        }

        /// <summary>
        /// Subscribing and unsubscribing use a compare-and-swap loop, so handlers added from
        /// several threads at once are all kept.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var current = propertyChangedHandler;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    var combined = (PropertyChangedEventHandler)Delegate.Combine(previous, value);
                    // CompareExchange stores the combined delegate only if the field still holds
                    // previous, and returns what the field held; if another thread changed it
                    // meanwhile, current differs and the loop retries with that newer value.
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChangedHandler, combined, previous);
                }
                while (current != previous);
            }
            remove
            {
                var current = propertyChangedHandler;
                PropertyChangedEventHandler previous;
                do
                {
                    previous = current;
                    // Delegate.Remove yields null when the last handler goes, and leaves the list
                    // unchanged when value was never subscribed.
                    var combined = (PropertyChangedEventHandler)Delegate.Remove(previous, value);
                    current = System.Threading.Interlocked.CompareExchange(ref propertyChangedHandler, combined, previous);
                }
                while (current != previous);
            }
        }

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Reading the field once into a local means a concurrent unsubscribe that sets it to
            // null cannot cause a null call between the check and the invoke.
            PropertyChangedEventHandler handler = propertyChangedHandler;
            if (handler != null)
            {
                handler.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public static SqlConnection SqlConnection_{get;set;}
        public static SqlTransaction SqlTransaction_{get;set;}

        /// <summary>
        /// Each value field has a matching SelectFlag. Only the property setters set a flag to true
        /// and nothing in this class clears one, so a filter stays active for the life of the
        /// instance.
        /// </summary>
        private string _REF_DT;
        private bool _REF_DTSelectFlag;
        private string _INDEX_CD;
        private bool _INDEX_CDSelectFlag;
        private int _INDEX_TYP;
        private bool _INDEX_TYPSelectFlag;
        private string _UNDERLYING_CD;
        private bool _UNDERLYING_CDSelectFlag;
        private int _TENOR_SEQ;
        private bool _TENOR_SEQSelectFlag;
        private string _TENOR;
        private bool _TENORSelectFlag;
        private int _MATURITY_SEQ;
        private bool _MATURITY_SEQSelectFlag;
        private string _MATURITY;
        private bool _MATURITYSelectFlag;
        private int _STRIKE_SEQ;
        private bool _STRIKE_SEQSelectFlag;
        private double _STRIKE;
        private bool _STRIKESelectFlag;
        private double _VOL;
        private bool _VOLSelectFlag;
        // Values of the row as last read from or written to the table, used to find it in Update.
        private clsPARA_INDEX_VOLATILITY _loadedRow;

        /// <summary>
        /// Every setter sets its flag even when the value is unchanged, so assigning null or 0
        /// still adds that column as a filter in Select and SelectOwn.
        /// </summary>
        public string REF_DT
        {
            get { return _REF_DT; }
            set { _REF_DTSelectFlag=true; _REF_DT = value; RaisePropertyChangedEvent("REF_DT"); }
        }
        public string INDEX_CD
        {
            get { return _INDEX_CD; }
            set { _INDEX_CDSelectFlag=true; _INDEX_CD = value; RaisePropertyChangedEvent("INDEX_CD"); }
        }
        public int INDEX_TYP
        {
            get { return _INDEX_TYP; }
            set { _INDEX_TYPSelectFlag=true; _INDEX_TYP = value; RaisePropertyChangedEvent("INDEX_TYP"); }
        }
        public string UNDERLYING_CD
        {
            get { return _UNDERLYING_CD; }
            set { _UNDERLYING_CDSelectFlag=true; _UNDERLYING_CD = value; RaisePropertyChangedEvent("UNDERLYING_CD"); }
        }
        public int TENOR_SEQ
        {
            get { return _TENOR_SEQ; }
            set { _TENOR_SEQSelectFlag=true; _TENOR_SEQ = value; RaisePropertyChangedEvent("TENOR_SEQ"); }
        }
        public string TENOR
        {
            get { return _TENOR; }
            set { _TENORSelectFlag=true; _TENOR = value; RaisePropertyChangedEvent("TENOR"); }
        }
        public int MATURITY_SEQ
        {
            get { return _MATURITY_SEQ; }
            set { _MATURITY_SEQSelectFlag=true; _MATURITY_SEQ = value; RaisePropertyChangedEvent("MATURITY_SEQ"); }
        }
        public string MATURITY
        {
            get { return _MATURITY; }
            set { _MATURITYSelectFlag=true; _MATURITY = value; RaisePropertyChangedEvent("MATURITY"); }
        }
        public int STRIKE_SEQ
        {
            get { return _STRIKE_SEQ; }
            set { _STRIKE_SEQSelectFlag=true; _STRIKE_SEQ = value; RaisePropertyChangedEvent("STRIKE_SEQ"); }
        }
        public double STRIKE
        {
            get { return _STRIKE; }
            set { _STRIKESelectFlag=true; _STRIKE = value; RaisePropertyChangedEvent("STRIKE"); }
        }
        public double VOL
        {
            get { return _VOL; }
            set { _VOLSelectFlag=true; _VOL = value; RaisePropertyChangedEvent("VOL"); }
        }

        public string QuaryLog_{get;set;}

        /// <summary>
        /// A null value is bound as an empty string, not as a database NULL, so null strings are
        /// stored, filtered and matched as ''. Parameter names use the @ prefix expected by the
        /// command's provider.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            param.Value = value ?? string.Empty;
            cmd.Parameters.Add(param);
        }

        /// <summary>
        /// Must add exactly the parameters whose placeholders Select and SelectOwn appended,
        /// because both test the same flags; a change to one list needs the same change in the
        /// other.
        /// </summary>
        private void AddSelectParameters(IDbCommand cmd)
        {
            if(_REF_DTSelectFlag) AddParameter(cmd, "@REF_DT", _REF_DT);
            if(_INDEX_CDSelectFlag) AddParameter(cmd, "@INDEX_CD", _INDEX_CD);
            if(_INDEX_TYPSelectFlag) AddParameter(cmd, "@INDEX_TYP", _INDEX_TYP);
            if(_UNDERLYING_CDSelectFlag) AddParameter(cmd, "@UNDERLYING_CD", _UNDERLYING_CD);
            if(_TENOR_SEQSelectFlag) AddParameter(cmd, "@TENOR_SEQ", _TENOR_SEQ);
            if(_TENORSelectFlag) AddParameter(cmd, "@TENOR", _TENOR);
            if(_MATURITY_SEQSelectFlag) AddParameter(cmd, "@MATURITY_SEQ", _MATURITY_SEQ);
            if(_MATURITYSelectFlag) AddParameter(cmd, "@MATURITY", _MATURITY);
            if(_STRIKE_SEQSelectFlag) AddParameter(cmd, "@STRIKE_SEQ", _STRIKE_SEQ);
            if(_STRIKESelectFlag) AddParameter(cmd, "@STRIKE", _STRIKE);
            if(_VOLSelectFlag) AddParameter(cmd, "@VOL", _VOL);
        }

        /// <summary>
        /// Binds all eleven current values whatever the flags, for Insert, the SET part of Update,
        /// and Delete.
        /// </summary>
        private void AddAllParameters(IDbCommand cmd)
        {
            AddParameter(cmd, "@REF_DT", REF_DT);
            AddParameter(cmd, "@INDEX_CD", INDEX_CD);
            AddParameter(cmd, "@INDEX_TYP", INDEX_TYP);
            AddParameter(cmd, "@UNDERLYING_CD", UNDERLYING_CD);
            AddParameter(cmd, "@TENOR_SEQ", TENOR_SEQ);
            AddParameter(cmd, "@TENOR", TENOR);
            AddParameter(cmd, "@MATURITY_SEQ", MATURITY_SEQ);
            AddParameter(cmd, "@MATURITY", MATURITY);
            AddParameter(cmd, "@STRIKE_SEQ", STRIKE_SEQ);
            AddParameter(cmd, "@STRIKE", STRIKE);
            AddParameter(cmd, "@VOL", VOL);
        }

        private static void AddRowParameters(IDbCommand cmd, clsPARA_INDEX_VOLATILITY row)
        {
            AddParameter(cmd, "@W_REF_DT", row.REF_DT);
            AddParameter(cmd, "@W_INDEX_CD", row.INDEX_CD);
            AddParameter(cmd, "@W_INDEX_TYP", row.INDEX_TYP);
            AddParameter(cmd, "@W_UNDERLYING_CD", row.UNDERLYING_CD);
            AddParameter(cmd, "@W_TENOR_SEQ", row.TENOR_SEQ);
            AddParameter(cmd, "@W_TENOR", row.TENOR);
            AddParameter(cmd, "@W_MATURITY_SEQ", row.MATURITY_SEQ);
            AddParameter(cmd, "@W_MATURITY", row.MATURITY);
            AddParameter(cmd, "@W_STRIKE_SEQ", row.STRIKE_SEQ);
            AddParameter(cmd, "@W_STRIKE", row.STRIKE);
            AddParameter(cmd, "@W_VOL", row.VOL);
        }

        public DataTable Select()
        {
            DataTable dt = new DataTable();

            string selectQuery = "SELECT REF_DT,INDEX_CD,INDEX_TYP,UNDERLYING_CD,TENOR_SEQ,TENOR,MATURITY_SEQ,MATURITY,STRIKE_SEQ,STRIKE,VOL FROM PARA_INDEX_VOLATILITY ";
            // Starting with 1=1 lets every condition below be appended with a leading AND,
            // whichever flags are set.
            string whereQuery = "WHERE 1=1";

            try
            {
                if(_REF_DTSelectFlag) whereQuery=whereQuery + " AND REF_DT = @REF_DT";
                if(_INDEX_CDSelectFlag) whereQuery=whereQuery + " AND INDEX_CD = @INDEX_CD";
                if(_INDEX_TYPSelectFlag) whereQuery=whereQuery + " AND INDEX_TYP = @INDEX_TYP";
                if(_UNDERLYING_CDSelectFlag) whereQuery=whereQuery + " AND UNDERLYING_CD = @UNDERLYING_CD";
                if(_TENOR_SEQSelectFlag) whereQuery=whereQuery + " AND TENOR_SEQ = @TENOR_SEQ";
                if(_TENORSelectFlag) whereQuery=whereQuery + " AND TENOR = @TENOR";
                if(_MATURITY_SEQSelectFlag) whereQuery=whereQuery + " AND MATURITY_SEQ = @MATURITY_SEQ";
                if(_MATURITYSelectFlag) whereQuery=whereQuery + " AND MATURITY = @MATURITY";
                if(_STRIKE_SEQSelectFlag) whereQuery=whereQuery + " AND STRIKE_SEQ = @STRIKE_SEQ";
                if(_STRIKESelectFlag) whereQuery=whereQuery + " AND STRIKE = @STRIKE";
                if(_VOLSelectFlag) whereQuery=whereQuery + " AND VOL = @VOL";

                System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(selectQuery + whereQuery);
                // The parameters are attached to the adapter's select command before Fill, which
                // runs the query.
                AddSelectParameters(adapter.SelectCommand);

                adapter.Fill(dt);

                return dt;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Runs the same filtered query as Select, then copies the result into this object's fields
        /// and returns the number of matching rows. With several matches, the loop leaves the
        /// values of the last row; with zero matches, the fields and the snapshot keep their
        /// previous values.
        /// </summary>
        public int SelectOwn()
        {
            DataTable dt = new DataTable();

            string selectQuery = "SELECT REF_DT,INDEX_CD,INDEX_TYP,UNDERLYING_CD,TENOR_SEQ,TENOR,MATURITY_SEQ,MATURITY,STRIKE_SEQ,STRIKE,VOL FROM PARA_INDEX_VOLATILITY ";
            string whereQuery = "WHERE 1=1";
            int _CNT = 0;

            try
            {
                if(_REF_DTSelectFlag) whereQuery=whereQuery + " AND REF_DT = @REF_DT";
                if(_INDEX_CDSelectFlag) whereQuery=whereQuery + " AND INDEX_CD = @INDEX_CD";
                if(_INDEX_TYPSelectFlag) whereQuery=whereQuery + " AND INDEX_TYP = @INDEX_TYP";
                if(_UNDERLYING_CDSelectFlag) whereQuery=whereQuery + " AND UNDERLYING_CD = @UNDERLYING_CD";
                if(_TENOR_SEQSelectFlag) whereQuery=whereQuery + " AND TENOR_SEQ = @TENOR_SEQ";
                if(_TENORSelectFlag) whereQuery=whereQuery + " AND TENOR = @TENOR";
                if(_MATURITY_SEQSelectFlag) whereQuery=whereQuery + " AND MATURITY_SEQ = @MATURITY_SEQ";
                if(_MATURITYSelectFlag) whereQuery=whereQuery + " AND MATURITY = @MATURITY";
                if(_STRIKE_SEQSelectFlag) whereQuery=whereQuery + " AND STRIKE_SEQ = @STRIKE_SEQ";
                if(_STRIKESelectFlag) whereQuery=whereQuery + " AND STRIKE = @STRIKE";
                if(_VOLSelectFlag) whereQuery=whereQuery + " AND VOL = @VOL";

                System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(selectQuery + whereQuery);
                AddSelectParameters(adapter.SelectCommand);

                adapter.Fill(dt);

                foreach (DataRow dr in dt.Select()) 
                {
                    // Columns are read by position, so the order of the SELECT list must stay in
                    // step with these indexes. Fields are written directly, so no PropertyChanged
                    // event fires and the flags are not changed.
                    _REF_DT = Convert.ToString(dr[0]);
                    _INDEX_CD = Convert.ToString(dr[1]);
                    // A NULL in a string column becomes an empty string, while a NULL in a numeric
                    // column makes the conversion throw, which is then rethrown as a plain
                    // Exception.
                    _INDEX_TYP = Convert.ToInt32(dr[2]);
                    _UNDERLYING_CD = Convert.ToString(dr[3]);
                    _TENOR_SEQ = Convert.ToInt32(dr[4]);
                    _TENOR = Convert.ToString(dr[5]);
                    _MATURITY_SEQ = Convert.ToInt32(dr[6]);
                    _MATURITY = Convert.ToString(dr[7]);
                    _STRIKE_SEQ = Convert.ToInt32(dr[8]);
                    _STRIKE = Convert.ToDouble(dr[9]);
                    _VOL = Convert.ToDouble(dr[10]);
                }

                _CNT = dt.Rows.Count;
                // Records the loaded values as the row that Update will look for.
                if (_CNT > 0) _loadedRow = Clone();
                return _CNT;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Inserts all eleven current values as a new row with no duplicate check. It returns true
        /// on success and throws on failure, so it never returns false.
        /// </summary>
        public bool Insert()
        {
            try
            {
                string spName = "INSERT INTO PARA_INDEX_VOLATILITY ( REF_DT,INDEX_CD,INDEX_TYP,UNDERLYING_CD,TENOR_SEQ,TENOR,MATURITY_SEQ,MATURITY,STRIKE_SEQ,STRIKE,VOL ) VALUES ( @REF_DT,@INDEX_CD,@INDEX_TYP,@UNDERLYING_CD,@TENOR_SEQ,@TENOR,@MATURITY_SEQ,@MATURITY,@STRIKE_SEQ,@STRIKE,@VOL ) ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(spName);
                AddAllParameters(cmd);

                cmd.ExecuteNonQuery();
                // The snapshot now matches the stored row, so a later Update on this instance
                // finds it.
                _loadedRow = Clone();

                return true;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Parses one delimited line in column order and inserts it. A line with ten delimiters
        /// gives eleven entries, ret[0] to ret[10]; fewer entries make the indexing throw, and
        /// extra entries are ignored.
        /// </summary>
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                string[] ret = line.Split(delimiter);
                // Values are assigned through the properties, so every flag is set and change
                // events fire; if a conversion or the insert fails, the fields assigned before the
                // failure keep their new values.
                REF_DT = ret[0];
                INDEX_CD = ret[1];
                INDEX_TYP = Convert.ToInt32(ret[2]);
                UNDERLYING_CD = ret[3];
                TENOR_SEQ = Convert.ToInt32(ret[4]);
                TENOR = ret[5];
                MATURITY_SEQ = Convert.ToInt32(ret[6]);
                MATURITY = ret[7];
                STRIKE_SEQ = Convert.ToInt32(ret[8]);
                STRIKE = Convert.ToDouble(ret[9]);
                VOL = Convert.ToDouble(ret[10]);

                Insert();

                return true;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Writes the current values over the stored row whose eleven columns all equal the
        /// snapshot, and returns the number of rows changed. Matching needs exact equality on every
        /// column, including the Float columns STRIKE and VOL, so a row changed elsewhere since it
        /// was loaded gives 0, and identical duplicate rows are all updated together.
        /// </summary>
        public int Update()
        {
            try
            {
                string spName = "UPDATE PARA_INDEX_VOLATILITY SET REF_DT = @REF_DT,INDEX_CD = @INDEX_CD,INDEX_TYP = @INDEX_TYP,UNDERLYING_CD = @UNDERLYING_CD,TENOR_SEQ = @TENOR_SEQ,TENOR = @TENOR,MATURITY_SEQ = @MATURITY_SEQ,MATURITY = @MATURITY,STRIKE_SEQ = @STRIKE_SEQ,STRIKE = @STRIKE,VOL = @VOL WHERE REF_DT = @W_REF_DT AND INDEX_CD = @W_INDEX_CD AND INDEX_TYP = @W_INDEX_TYP AND UNDERLYING_CD = @W_UNDERLYING_CD AND TENOR_SEQ = @W_TENOR_SEQ AND TENOR = @W_TENOR AND MATURITY_SEQ = @W_MATURITY_SEQ AND MATURITY = @W_MATURITY AND STRIKE_SEQ = @W_STRIKE_SEQ AND STRIKE = @W_STRIKE AND VOL = @W_VOL  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(spName);
                AddAllParameters(cmd);
                // Without a snapshot, the WHERE values come from this object, so only rows that
                // already hold the current values match.
                AddRowParameters(cmd, _loadedRow ?? this);

                int count = cmd.ExecuteNonQuery();
                // On 0 rows the snapshot is kept, so a retry still looks for the same stored row.
                if (count > 0) _loadedRow = Clone();
                return count;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes every row whose eleven columns equal the current values rather than the
        /// snapshot, so values edited after loading will not match the stored row. It returns true
        /// even when nothing was deleted, and it leaves _loadedRow unchanged.
        /// </summary>
        public bool Delete()
        {
            try
            {
                string spName = "DELETE FROM PARA_INDEX_VOLATILITY WHERE REF_DT = @REF_DT AND INDEX_CD = @INDEX_CD AND INDEX_TYP = @INDEX_TYP AND UNDERLYING_CD = @UNDERLYING_CD AND TENOR_SEQ = @TENOR_SEQ AND TENOR = @TENOR AND MATURITY_SEQ = @MATURITY_SEQ AND MATURITY = @MATURITY AND STRIKE_SEQ = @STRIKE_SEQ AND STRIKE = @STRIKE AND VOL = @VOL  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(spName);
                AddAllParameters(cmd);

                cmd.ExecuteNonQuery();

                return true;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Removes all rows and keeps the table itself.
        /// </summary>
        public static void TableClear()
        {
            try
            {
                string spName = "DELETE FROM PARA_INDEX_VOLATILITY ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(spName);

                cmd.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds an object from a DataRow whose columns are in Select's order, for example one row
        /// of the DataTable that Select returns. Fields are set directly, so every flag is false
        /// and no events fire, and the snapshot is set so that Update can find this row after its
        /// properties are edited.
        /// </summary>
        public static clsPARA_INDEX_VOLATILITY Create(System.Data.DataRow dr)
        {
            try
            {
                clsPARA_INDEX_VOLATILITY ret = new clsPARA_INDEX_VOLATILITY();
                ret._REF_DT = Convert.ToString(dr[0]);
                ret._INDEX_CD = Convert.ToString(dr[1]);
                ret._INDEX_TYP = Convert.ToInt32(dr[2]);
                ret._UNDERLYING_CD = Convert.ToString(dr[3]);
                ret._TENOR_SEQ = Convert.ToInt32(dr[4]);
                ret._TENOR = Convert.ToString(dr[5]);
                ret._MATURITY_SEQ = Convert.ToInt32(dr[6]);
                ret._MATURITY = Convert.ToString(dr[7]);
                ret._STRIKE_SEQ = Convert.ToInt32(dr[8]);
                ret._STRIKE = Convert.ToDouble(dr[9]);
                ret._VOL = Convert.ToDouble(dr[10]);
                // Clone copies only the eleven values, so the snapshot has no flags set, no
                // snapshot of its own and no subscribers.
                ret._loadedRow = ret.Clone();

                return ret;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns a new object that holds this object's eleven values, with every select flag
        /// false, a null _loadedRow and no event handlers.
        /// </summary>
        public clsPARA_INDEX_VOLATILITY Clone()
        {
            try
            {
                clsPARA_INDEX_VOLATILITY ret = new clsPARA_INDEX_VOLATILITY();
                ret._REF_DT = _REF_DT;
                ret._INDEX_CD = _INDEX_CD;
                ret._INDEX_TYP = _INDEX_TYP;
                ret._UNDERLYING_CD = _UNDERLYING_CD;
                ret._TENOR_SEQ = _TENOR_SEQ;
                ret._TENOR = _TENOR;
                ret._MATURITY_SEQ = _MATURITY_SEQ;
                ret._MATURITY = _MATURITY;
                ret._STRIKE_SEQ = _STRIKE_SEQ;
                ret._STRIKE = _STRIKE;
                ret._VOL = _VOL;
                return ret;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The table has no primary key or unique constraint, which is why identical rows are
        /// possible and why Update and Delete match on all eleven columns. The eight characters of
        /// REF_DT fit the yyyyMMdd text that SelectIndexList compares against.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                string spName = "CREATE TABLE PARA_INDEX_VOLATILITY (" + 
                "  REF_DT NVarChar(8)," + 
                "  INDEX_CD NVarChar(12)," + 
                "  INDEX_TYP Int," + 
                "  UNDERLYING_CD NVarChar(12)," + 
                "  TENOR_SEQ Int," + 
                "  TENOR NVarChar(4)," + 
                "  MATURITY_SEQ Int," + 
                "  MATURITY NVarChar(4)," + 
                "  STRIKE_SEQ Int," + 
                "  STRIKE Float," + 
                "  VOL Float" + 
                " ) ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(spName);

                return cmd.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Sends the same CREATE TABLE text as TableCreate.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                string spName = "CREATE TABLE PARA_INDEX_VOLATILITY (" + 
                "  REF_DT NVarChar(8)," + 
                "  INDEX_CD NVarChar(12)," + 
                "  INDEX_TYP Int," + 
                "  UNDERLYING_CD NVarChar(12)," + 
                "  TENOR_SEQ Int," + 
                "  TENOR NVarChar(4)," + 
                "  MATURITY_SEQ Int," + 
                "  MATURITY NVarChar(4)," + 
                "  STRIKE_SEQ Int," + 
                "  STRIKE Float," + 
                "  VOL Float" + 
                " ) ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(spName);

                return cmd.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Drops the table with its data; if the table does not exist, the database error is
        /// rethrown as a plain Exception.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                string spName = "DROP TABLE PARA_INDEX_VOLATILITY";

                IDbCommand cmd = ConnectionManager.get_dbcommand(spName);

                return cmd.ExecuteNonQuery();
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public bool Using{get;set;}

        /// <summary>
        /// Returns each INDEX_CD stored for the given date once, because of the GROUP BY. Only the
        /// date part of refDate is used, formatted as yyyyMMdd, and this object's select flags play
        /// no part.
        /// </summary>
        public DataTable SelectIndexList(System.DateTime refDate)
        {
            DataTable dt = new DataTable();

            try
            {
                string selectQuery = "SELECT INDEX_CD FROM PARA_INDEX_VOLATILITY ";
                // The date is written into the SQL as a quoted literal rather than bound as a
                // parameter, and it must equal the stored REF_DT text exactly.
                string whereQuery = " WHERE REF_DT='" + refDate.ToString("yyyyMMdd") + "' GROUP BY INDEX_CD";

                System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(selectQuery + whereQuery);

                adapter.Fill(dt);

                return dt;
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
