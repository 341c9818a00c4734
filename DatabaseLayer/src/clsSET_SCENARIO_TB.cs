/*
 * Maps rows of the SET_SCENARIO_TB table to objects with eight column values. Each of the eight
 * column setters turns on a matching select flag, and Select and SelectOwn add an equality filter
 * only for flagged columns. Insert, Update and Delete send all eight values as named parameters on
 * commands from ConnectionManager. SelectOwn (on a match), Insert, a successful Update and Create
 * store a value snapshot in _original, which Update's WHERE clause matches to find the row to
 * change. Static helpers create, drop, clear and seed the table, and every failure is rethrown as
 * a plain Exception carrying only the message.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Data.SQLite;

namespace DatabaseLayer
{
    /// <summary>
    /// SET_SCENARIO_TB
    /// </summary>
    public class clsSET_SCENARIO_TB : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing delegate for PropertyChanged; it is null while no handler is subscribed, and the
        /// add and remove accessors replace it as a whole.
        /// </summary>
        private PropertyChangedEventHandler cb;
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Reads the current delegate, builds a combined one, and CompareExchange installs it
            // only if cb still holds the value read; if another thread changed cb in between, the
            // loop retries with the newer value, so no concurrent subscription is lost.
            add
            {
                PropertyChangedEventHandler _cb;
                PropertyChangedEventHandler _newCb;
                do
                {
                    _cb = this.cb;
                    _newCb = (PropertyChangedEventHandler)System.Delegate.Combine(_cb, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this.cb, _newCb, _cb) != _cb);
            }
            // Same retry loop as add, using Delegate.Remove; removing a handler that is not
            // subscribed leaves the list as it was, and removing the last one sets cb back to
            // null.
            remove
            {
                PropertyChangedEventHandler _cb;
                PropertyChangedEventHandler _newCb;
                do
                {
                    _cb = this.cb;
                    _newCb = (PropertyChangedEventHandler)System.Delegate.Remove(_cb, value);
                }
                while (System.Threading.Interlocked.CompareExchange(ref this.cb, _newCb, _cb) != _cb);
            }
        }

        /// <summary>
        /// Copies cb to a local before the null check so a concurrent removal cannot null it
        /// between the check and the call; handlers run synchronously on the thread that set the
        /// property.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            var handler = this.cb;
            if (handler != null)
            {
                var e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }

        #region public static SqlConnection SqlConnection_
        /// <summary>
        /// <para>SqlConnection Info.</para>
        /// </summary>
        public static SqlConnection SqlConnection_ { get; set; }
        #endregion

        #region public static SqlTransaction SqlTransaction_
        /// <summary>
        /// <para>SqlTransaction Info.</para>
        /// </summary>
        public static SqlTransaction SqlTransaction_ { get; set; }
        #endregion

        #region 数据区域
        /// <summary>
        /// Each column has a value field and a SelectFlag; a flag turns true only when the public
        /// setter runs and nothing resets it, so a column once set stays in every later Select or
        /// SelectOwn filter on this instance.
        /// </summary>
        private int _FP_MASTER_TYP;
        private bool _FP_MASTER_TYPSelectFlag;

        private string _SCENARIO_CD;
        private bool _SCENARIO_CDSelectFlag;

        private string _CURVE_CD;
        private bool _CURVE_CDSelectFlag;

        /// <summary>
        /// The double columns are matched with SQL equality, so a filter value must equal the
        /// stored number exactly to find the row.
        /// </summary>
        private double _PARALLEL_SHIFT_UNIT;
        private bool _PARALLEL_SHIFT_UNITSelectFlag;

        private double _HUMP_SHIFT_UNIT;
        private bool _HUMP_SHIFT_UNITSelectFlag;

        private double _HUMP_CENTER_T;
        private bool _HUMP_CENTER_TSelectFlag;

        private double _STEEPEN_SHIFT_UNIT;
        private bool _STEEPEN_SHIFT_UNITSelectFlag;

        private double _STEEPEN_CENTER_T;
        private bool _STEEPEN_CENTER_TSelectFlag;

        #endregion

        #region 属性区域

        #region public int FP_MASTER_TYP
        /// <summary>
        /// <para>FP_MASTER_TYP属性</para>
        /// </summary>
        public int FP_MASTER_TYP
        {
            get { return _FP_MASTER_TYP; }
            set
            {
                // The flag is set even when the new value equals the old one, so assigning 0 still
                // adds FP_MASTER_TYP = 0 to the filter.
                _FP_MASTER_TYPSelectFlag = true;
                _FP_MASTER_TYP = value;
                RaisePropertyChangedEvent("FP_MASTER_TYP");
            }
        }
        #endregion

        #region public string SCENARIO_CD
        /// <summary>
        /// <para>SCENARIO_CD属性</para>
        /// </summary>
        public string SCENARIO_CD
        {
            get { return _SCENARIO_CD; }
            set
            {
                // Assigning null still sets the flag; AddParameter then sends an empty string, so
                // the filter matches rows holding '' and not rows holding NULL.
                _SCENARIO_CDSelectFlag = true;
                _SCENARIO_CD = value;
                RaisePropertyChangedEvent("SCENARIO_CD");
            }
        }
        #endregion

        #region public string CURVE_CD
        /// <summary>
        /// <para>CURVE_CD属性</para>
        /// </summary>
        public string CURVE_CD
        {
            get { return _CURVE_CD; }
            set
            {
                _CURVE_CDSelectFlag = true;
                _CURVE_CD = value;
                RaisePropertyChangedEvent("CURVE_CD");
            }
        }
        #endregion

        #region public double PARALLEL_SHIFT_UNIT
        /// <summary>
        /// <para>PARALLEL_SHIFT_UNIT属性</para>
        /// </summary>
        public double PARALLEL_SHIFT_UNIT
        {
            get { return _PARALLEL_SHIFT_UNIT; }
            set
            {
                _PARALLEL_SHIFT_UNITSelectFlag = true;
                _PARALLEL_SHIFT_UNIT = value;
                RaisePropertyChangedEvent("PARALLEL_SHIFT_UNIT");
            }
        }
        #endregion

        #region public double HUMP_SHIFT_UNIT
        /// <summary>
        /// <para>HUMP_SHIFT_UNIT属性</para>
        /// </summary>
        public double HUMP_SHIFT_UNIT
        {
            get { return _HUMP_SHIFT_UNIT; }
            set
            {
                _HUMP_SHIFT_UNITSelectFlag = true;
                _HUMP_SHIFT_UNIT = value;
                RaisePropertyChangedEvent("HUMP_SHIFT_UNIT");
            }
        }
        #endregion

        #region public double HUMP_CENTER_T
        /// <summary>
        /// <para>HUMP_CENTER_T属性</para>
        /// </summary>
        public double HUMP_CENTER_T
        {
            get { return _HUMP_CENTER_T; }
            set
            {
                _HUMP_CENTER_TSelectFlag = true;
                _HUMP_CENTER_T = value;
                RaisePropertyChangedEvent("HUMP_CENTER_T");
            }
        }
        #endregion

        #region public double STEEPEN_SHIFT_UNIT
        /// <summary>
        /// <para>STEEPEN_SHIFT_UNIT属性</para>
        /// </summary>
        public double STEEPEN_SHIFT_UNIT
        {
            get { return _STEEPEN_SHIFT_UNIT; }
            set
            {
                _STEEPEN_SHIFT_UNITSelectFlag = true;
                _STEEPEN_SHIFT_UNIT = value;
                RaisePropertyChangedEvent("STEEPEN_SHIFT_UNIT");
            }
        }
        #endregion

        #region public double STEEPEN_CENTER_T
        /// <summary>
        /// <para>STEEPEN_CENTER_T属性</para>
        /// </summary>
        public double STEEPEN_CENTER_T
        {
            get { return _STEEPEN_CENTER_T; }
            set
            {
                _STEEPEN_CENTER_TSelectFlag = true;
                _STEEPEN_CENTER_T = value;
                RaisePropertyChangedEvent("STEEPEN_CENTER_T");
            }
        }
        #endregion

        #region public string QuaryLog_
        /// <summary>
        /// <para>SELECT SQL문 (Log 파일 Write용)</para>
        /// </summary>
        public string QuaryLog_ { get; set;}
        #endregion

        /// <summary>
        /// Values of the row as last loaded or saved; Update uses them to find that row.
        /// </summary>
        private clsSET_SCENARIO_TB _original;

        #endregion

        #region 메서드 영역

        #region public DataTable Select()
        /// <summary>
        /// <para>property 값들에 해당하는 데이타를 선택해서 테이블로 리턴</para>
        /// </summary>
        /// <returns>선택한 데이타 리스트가 들어있는 DataTable</returns>
        public DataTable Select()
        {
            DataTable dt = new DataTable();
            try
            {
                string selectQuery = "SELECT "
                    + "FP_MASTER_TYP,"
                    + "SCENARIO_CD,"
                    + "CURVE_CD,"
                    + "PARALLEL_SHIFT_UNIT,"
                    + "HUMP_SHIFT_UNIT,"
                    + "HUMP_CENTER_T,"
                    + "STEEPEN_SHIFT_UNIT,"
                    + "STEEPEN_CENTER_T "
                    + "FROM "
                    + "SET_SCENARIO_TB ";
                // Starting with the always-true 1=1 lets every optional test be appended with a
                // leading AND; with no flag set the query returns the whole table. Setting only
                // SCENARIO_CD and CURVE_CD gives "WHERE 1=1 AND SCENARIO_CD = @SCENARIO_CD AND
                // CURVE_CD = @CURVE_CD" with two parameters.
                string condition = "WHERE 1=1";
                // Each column adds a distinct name at most once, so Add never meets a duplicate
                // key here.
                var parameters = new Dictionary<string, object>();
       
                if (_FP_MASTER_TYPSelectFlag == true)
                {
                    condition += " AND FP_MASTER_TYP = @FP_MASTER_TYP";
                    parameters.Add("@FP_MASTER_TYP", _FP_MASTER_TYP);
                }
                if (_SCENARIO_CDSelectFlag == true)
                {
                    condition += " AND SCENARIO_CD = @SCENARIO_CD";
                    parameters.Add("@SCENARIO_CD", _SCENARIO_CD);
                }
                if (_CURVE_CDSelectFlag == true)
                {
                    condition += " AND CURVE_CD = @CURVE_CD";
                    parameters.Add("@CURVE_CD", _CURVE_CD);
                }
                if (_PARALLEL_SHIFT_UNITSelectFlag == true)
                {
                    condition += " AND PARALLEL_SHIFT_UNIT = @PARALLEL_SHIFT_UNIT";
                    parameters.Add("@PARALLEL_SHIFT_UNIT", _PARALLEL_SHIFT_UNIT);
                }
                if (_HUMP_SHIFT_UNITSelectFlag == true)
                {
                    condition += " AND HUMP_SHIFT_UNIT = @HUMP_SHIFT_UNIT";
                    parameters.Add("@HUMP_SHIFT_UNIT", _HUMP_SHIFT_UNIT);
                }
                if (_HUMP_CENTER_TSelectFlag == true)
                {
                    condition += " AND HUMP_CENTER_T = @HUMP_CENTER_T";
                    parameters.Add("@HUMP_CENTER_T", _HUMP_CENTER_T);
                }
                if (_STEEPEN_SHIFT_UNITSelectFlag == true)
                {
                    condition += " AND STEEPEN_SHIFT_UNIT = @STEEPEN_SHIFT_UNIT";
                    parameters.Add("@STEEPEN_SHIFT_UNIT", _STEEPEN_SHIFT_UNIT);
                }
                if (_STEEPEN_CENTER_TSelectFlag == true)
                {
                    condition += " AND STEEPEN_CENTER_T = @STEEPEN_CENTER_T";
                    parameters.Add("@STEEPEN_CENTER_T", _STEEPEN_CENTER_T);
                }

                // The parameters are attached to the adapter's SelectCommand after it is built and
                // before Fill runs the query.
                var adapt = ConnectionManager.get_adapter(selectQuery + condition);
                foreach (var item in parameters)
                    AddParameter(adapt.SelectCommand, item.Key, item.Value);
                adapt.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                // Only the message is carried over; the original exception type, stack trace and
                // inner exception are not kept, so callers can only catch Exception.
                throw new Exception(e.Message);
            }
        }
        #endregion

        #region public int SelectOwn()
        /// <summary>
        /// <para>클래스 프로퍼티의 값을 기준으로 SELECT를 수행하며 결과는 객체에 할당합니다.</para>
        /// </summary>
        /// <returns>SELECT 문의 실행으로 추출된 레코드 수</returns>
        public int SelectOwn()
       {
            DataTable dt = new DataTable();
            try
            {
                // The column order here must match the dr[0] to dr[7] reads below and in Create;
                // changing one without the other assigns values to the wrong fields.
                string selectQuery = "SELECT "
                    + "FP_MASTER_TYP,"
                    + "SCENARIO_CD,"
                    + "CURVE_CD,"
                    + "PARALLEL_SHIFT_UNIT,"
                    + "HUMP_SHIFT_UNIT,"
                    + "HUMP_CENTER_T,"
                    + "STEEPEN_SHIFT_UNIT,"
                    + "STEEPEN_CENTER_T "
                    + "FROM "
                    + "SET_SCENARIO_TB ";
                string condition = "WHERE 1=1";
                var parameters = new Dictionary<string, object>();

                if (_FP_MASTER_TYPSelectFlag == true)
                {
                    condition += " AND FP_MASTER_TYP = @FP_MASTER_TYP";
                    parameters.Add("@FP_MASTER_TYP", _FP_MASTER_TYP);
                }
                if (_SCENARIO_CDSelectFlag == true)
                {
                    condition += " AND SCENARIO_CD = @SCENARIO_CD";
                    parameters.Add("@SCENARIO_CD", _SCENARIO_CD);
                }
                if (_CURVE_CDSelectFlag == true)
                {
                    condition += " AND CURVE_CD = @CURVE_CD";
                    parameters.Add("@CURVE_CD", _CURVE_CD);
                }
                if (_PARALLEL_SHIFT_UNITSelectFlag == true)
                {
                    condition += " AND PARALLEL_SHIFT_UNIT = @PARALLEL_SHIFT_UNIT";
                    parameters.Add("@PARALLEL_SHIFT_UNIT", _PARALLEL_SHIFT_UNIT);
                }
                if (_HUMP_SHIFT_UNITSelectFlag == true)
                {
                    condition += " AND HUMP_SHIFT_UNIT = @HUMP_SHIFT_UNIT";
                    parameters.Add("@HUMP_SHIFT_UNIT", _HUMP_SHIFT_UNIT);
                }
                if (_HUMP_CENTER_TSelectFlag == true)
                {
                    condition += " AND HUMP_CENTER_T = @HUMP_CENTER_T";
                    parameters.Add("@HUMP_CENTER_T", _HUMP_CENTER_T);
                }
                if (_STEEPEN_SHIFT_UNITSelectFlag == true)
                {
                    condition += " AND STEEPEN_SHIFT_UNIT = @STEEPEN_SHIFT_UNIT";
                    parameters.Add("@STEEPEN_SHIFT_UNIT", _STEEPEN_SHIFT_UNIT);
                }
                if (_STEEPEN_CENTER_TSelectFlag == true)
                {
                    condition += " AND STEEPEN_CENTER_T = @STEEPEN_CENTER_T";
                    parameters.Add("@STEEPEN_CENTER_T", _STEEPEN_CENTER_T);
                }

                var adapt = ConnectionManager.get_adapter(selectQuery + condition);
                foreach (var item in parameters)
                    AddParameter(adapt.SelectCommand, item.Key, item.Value);
                adapt.Fill(dt);
 
                // Every matching row overwrites the fields in turn, so with several matches the
                // object ends up holding the last row. Fields are written directly, so no
                // PropertyChanged is raised and the flags stay as they were; a NULL in a numeric
                // column makes Convert throw.
                foreach (DataRow dr in dt.Select())
                {
                    _FP_MASTER_TYP = Convert.ToInt32(dr[0]);
                    _SCENARIO_CD = Convert.ToString(dr[1]);
                    _CURVE_CD = Convert.ToString(dr[2]);
                    _PARALLEL_SHIFT_UNIT = Convert.ToDouble(dr[3]);
                    _HUMP_SHIFT_UNIT = Convert.ToDouble(dr[4]);
                    _HUMP_CENTER_T = Convert.ToDouble(dr[5]);
                    _STEEPEN_SHIFT_UNIT = Convert.ToDouble(dr[6]);
                    _STEEPEN_CENTER_T = Convert.ToDouble(dr[7]);
                }
                // With zero matches both the fields and _original keep their old values and the
                // method returns 0.
                if (dt.Rows.Count > 0)
                {
                    _original = Clone();
                }
                // Returns the number of matching rows, which may be more than one because the
                // table declares no key.
                return dt.Rows.Count;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        #endregion

        #region public bool Insert()
        /// <summary>
        /// <para>클래스 프로퍼티의 값을 테이블에 삽입하며 처리 성공여부를 리턴</para>
        /// </summary>
        /// <returns>처리 성공여부</returns>
        public bool Insert()
       {
            try
            {
                // Insert writes all eight columns whatever the select flags say, so unset numbers
                // go in as 0.
                string insertQuery = "INSERT INTO SET_SCENARIO_TB"
                    + "( "
                    + "FP_MASTER_TYP,"
                    + "SCENARIO_CD,"
                    + "CURVE_CD,"
                    + "PARALLEL_SHIFT_UNIT,"
                    + "HUMP_SHIFT_UNIT,"
                    + "HUMP_CENTER_T,"
                    + "STEEPEN_SHIFT_UNIT,"
                    + "STEEPEN_CENTER_T"
                    + " ) VALUES ( "
                    + "@FP_MASTER_TYP,"
                    + "@SCENARIO_CD,"
                    + "@CURVE_CD,"
                    + "@PARALLEL_SHIFT_UNIT,"
                    + "@HUMP_SHIFT_UNIT,"
                    + "@HUMP_CENTER_T,"
                    + "@STEEPEN_SHIFT_UNIT,"
                    + "@STEEPEN_CENTER_T"
                    +  " ) ";

                IDbCommand dbcmd = ConnectionManager.get_dbcommand(insertQuery);
                // Values are read through the getters; a null string is stored as an empty string
                // because of AddParameter.
                AddParameter(dbcmd, "@FP_MASTER_TYP", FP_MASTER_TYP);
                AddParameter(dbcmd, "@SCENARIO_CD", SCENARIO_CD);
                AddParameter(dbcmd, "@CURVE_CD", CURVE_CD);
                AddParameter(dbcmd, "@PARALLEL_SHIFT_UNIT", PARALLEL_SHIFT_UNIT);
                AddParameter(dbcmd, "@HUMP_SHIFT_UNIT", HUMP_SHIFT_UNIT);
                AddParameter(dbcmd, "@HUMP_CENTER_T", HUMP_CENTER_T);
                AddParameter(dbcmd, "@STEEPEN_SHIFT_UNIT", STEEPEN_SHIFT_UNIT);
                AddParameter(dbcmd, "@STEEPEN_CENTER_T", STEEPEN_CENTER_T);
                // The affected-row count is discarded; the method either returns true or throws.
                dbcmd.ExecuteNonQuery();
                // The snapshot makes a later Update on this object match the row just inserted.
                _original = Clone();
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// Splits one delimited line into the eight columns in table order and inserts it; fewer
        /// than eight items throws IndexOutOfRangeException (rethrown as Exception), and items past
        /// the eighth are ignored.
        /// </summary>
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                string[] items = line.Split(delimiter);
                // Assignment goes through the setters, so every select flag turns on and eight
                // PropertyChanged events fire. The numbers are parsed with the current thread
                // culture. "2801,TEST_SC01,IRSKRW,1,0,0,0.1,3" gives 2801, "TEST_SC01", "IRSKRW",
                // 1, 0, 0, 0.1 and 3 under the invariant culture.
                FP_MASTER_TYP = Convert.ToInt32(items[0]);
                SCENARIO_CD = items[1];
                CURVE_CD = items[2];
                PARALLEL_SHIFT_UNIT = Convert.ToDouble(items[3]);
                HUMP_SHIFT_UNIT = Convert.ToDouble(items[4]);
                HUMP_CENTER_T = Convert.ToDouble(items[5]);
                STEEPEN_SHIFT_UNIT = Convert.ToDouble(items[6]);
                STEEPEN_CENTER_T = Convert.ToDouble(items[7]);
                // Insert's result is ignored; a failure reaches the caller as an exception.
                this.Insert();
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

        }
        #endregion

        #region public int Update()
        /// <summary>
        /// <para>키 필드 값을 필요로 하는 업데이트</para>
        /// </summary>
        /// <returns>UPDATE 문의 실행으로 변경된 레코드 수</returns>
        public int Update()
       {
            try
            {
                // SET takes the current properties and WHERE the values last loaded or saved (the
                // current properties if none). The return value counts the rows whose eight
                // columns all equal those values.
                string updateQuery = "UPDATE SET_SCENARIO_TB SET "
                    + "FP_MASTER_TYP = @FP_MASTER_TYP,"
                    + "SCENARIO_CD = @SCENARIO_CD,"
                    + "CURVE_CD = @CURVE_CD,"
                    + "PARALLEL_SHIFT_UNIT = @PARALLEL_SHIFT_UNIT,"
                    + "HUMP_SHIFT_UNIT = @HUMP_SHIFT_UNIT,"
                    + "HUMP_CENTER_T = @HUMP_CENTER_T,"
                    + "STEEPEN_SHIFT_UNIT = @STEEPEN_SHIFT_UNIT,"
                    + "STEEPEN_CENTER_T = @STEEPEN_CENTER_T "
                    + "WHERE "
                    + "FP_MASTER_TYP = @ORG_FP_MASTER_TYP AND SCENARIO_CD = @ORG_SCENARIO_CD AND CURVE_CD = @ORG_CURVE_CD AND PARALLEL_SHIFT_UNIT = @ORG_PARALLEL_SHIFT_UNIT AND HUMP_SHIFT_UNIT = @ORG_HUMP_SHIFT_UNIT AND HUMP_CENTER_T = @ORG_HUMP_CENTER_T AND STEEPEN_SHIFT_UNIT = @ORG_STEEPEN_SHIFT_UNIT AND STEEPEN_CENTER_T = @ORG_STEEPEN_CENTER_T " 
                    + " ";

                // Without a snapshot, as on an object filled only through setters, the WHERE
                // clause uses the current values. Once SelectOwn loads a row with CURVE_CD
                // "IRSKRW" and CURVE_CD is set to "X", the SET writes "X" where the old value was
                // "IRSKRW" and returns 1.
                clsSET_SCENARIO_TB original = _original ?? this;
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(updateQuery);
                AddParameter(dbcmd, "@FP_MASTER_TYP", FP_MASTER_TYP);
                AddParameter(dbcmd, "@SCENARIO_CD", SCENARIO_CD);
                AddParameter(dbcmd, "@CURVE_CD", CURVE_CD);
                AddParameter(dbcmd, "@PARALLEL_SHIFT_UNIT", PARALLEL_SHIFT_UNIT);
                AddParameter(dbcmd, "@HUMP_SHIFT_UNIT", HUMP_SHIFT_UNIT);
                AddParameter(dbcmd, "@HUMP_CENTER_T", HUMP_CENTER_T);
                AddParameter(dbcmd, "@STEEPEN_SHIFT_UNIT", STEEPEN_SHIFT_UNIT);
                AddParameter(dbcmd, "@STEEPEN_CENTER_T", STEEPEN_CENTER_T);
                AddParameter(dbcmd, "@ORG_FP_MASTER_TYP", original.FP_MASTER_TYP);
                AddParameter(dbcmd, "@ORG_SCENARIO_CD", original.SCENARIO_CD);
                AddParameter(dbcmd, "@ORG_CURVE_CD", original.CURVE_CD);
                AddParameter(dbcmd, "@ORG_PARALLEL_SHIFT_UNIT", original.PARALLEL_SHIFT_UNIT);
                AddParameter(dbcmd, "@ORG_HUMP_SHIFT_UNIT", original.HUMP_SHIFT_UNIT);
                AddParameter(dbcmd, "@ORG_HUMP_CENTER_T", original.HUMP_CENTER_T);
                AddParameter(dbcmd, "@ORG_STEEPEN_SHIFT_UNIT", original.STEEPEN_SHIFT_UNIT);
                AddParameter(dbcmd, "@ORG_STEEPEN_CENTER_T", original.STEEPEN_CENTER_T);
                // Rows that share all eight original values are all updated, so count can be above
                // 1.
                int count = dbcmd.ExecuteNonQuery();
                // On zero matches _original is left unchanged, so a retry uses the same WHERE
                // values; on success the snapshot follows the new values, so a second Update finds
                // the changed row.
                if (count > 0)
                {
                    _original = Clone();
                }
                return count;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        #endregion

        #region public bool Delete()
        /// <summary>
        /// <para>키 필드 값을 필요로 하는 행삭제</para>
        /// </summary>
        /// <returns>처리 성공여부</returns>
        public bool Delete()
       {
            try
            {
                // Delete matches on the current property values, not on _original, so after a
                // property is changed without an Update it matches nothing. It returns true even
                // when no row was removed, and _original is not cleared.
                string updateQuery = "DELETE FROM SET_SCENARIO_TB WHERE "
                    + "FP_MASTER_TYP = @FP_MASTER_TYP AND SCENARIO_CD = @SCENARIO_CD AND CURVE_CD = @CURVE_CD AND PARALLEL_SHIFT_UNIT = @PARALLEL_SHIFT_UNIT AND HUMP_SHIFT_UNIT = @HUMP_SHIFT_UNIT AND HUMP_CENTER_T = @HUMP_CENTER_T AND STEEPEN_SHIFT_UNIT = @STEEPEN_SHIFT_UNIT AND STEEPEN_CENTER_T = @STEEPEN_CENTER_T " 
                    + " ";

                IDbCommand dbcmd = ConnectionManager.get_dbcommand(updateQuery);
                AddParameter(dbcmd, "@FP_MASTER_TYP", FP_MASTER_TYP);
                AddParameter(dbcmd, "@SCENARIO_CD", SCENARIO_CD);
                AddParameter(dbcmd, "@CURVE_CD", CURVE_CD);
                AddParameter(dbcmd, "@PARALLEL_SHIFT_UNIT", PARALLEL_SHIFT_UNIT);
                AddParameter(dbcmd, "@HUMP_SHIFT_UNIT", HUMP_SHIFT_UNIT);
                AddParameter(dbcmd, "@HUMP_CENTER_T", HUMP_CENTER_T);
                AddParameter(dbcmd, "@STEEPEN_SHIFT_UNIT", STEEPEN_SHIFT_UNIT);
                AddParameter(dbcmd, "@STEEPEN_CENTER_T", STEEPEN_CENTER_T);
                dbcmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        #endregion

        #region public static void TableClear()
        /// <summary>
        /// <para>모든 데이터를 지운다.</para>
        /// </summary>
        /// <returns>void</returns>
        public static void TableClear()
       {
            try
            {
                // Removes every row but keeps the table; it uses no instance state, so it is
                // static.
                string updateQuery = "DELETE FROM SET_SCENARIO_TB " 
                    + " ";

                IDbCommand dbcmd = ConnectionManager.get_dbcommand(updateQuery);
                dbcmd.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        #endregion

        #region public static clsSET_SCENARIO_TB Create(DataRow dr)
        /// <summary>
        /// <para>하나의 DataRow를 입력받아 클래스 객체로 리턴한다.</para>
        /// </summary>
        /// <returns>현재 클래스객체</returns>
        public static clsSET_SCENARIO_TB Create(DataRow dr)
        {
            try
            {
                // Fields are set directly, so the result has no select flags and raises no events;
                // dr must hold the eight columns in Select's column order, such as a row from
                // Select's DataTable.
                clsSET_SCENARIO_TB LcalData = new clsSET_SCENARIO_TB();
                LcalData._FP_MASTER_TYP = Convert.ToInt32(dr[0]);
                LcalData._SCENARIO_CD = Convert.ToString(dr[1]);
                LcalData._CURVE_CD = Convert.ToString(dr[2]);
                LcalData._PARALLEL_SHIFT_UNIT = Convert.ToDouble(dr[3]);
                LcalData._HUMP_SHIFT_UNIT = Convert.ToDouble(dr[4]);
                LcalData._HUMP_CENTER_T = Convert.ToDouble(dr[5]);
                LcalData._STEEPEN_SHIFT_UNIT = Convert.ToDouble(dr[6]);
                LcalData._STEEPEN_CENTER_T = Convert.ToDouble(dr[7]);
                // The snapshot lets Update on the returned object find the row dr came from.
                LcalData._original = LcalData.Clone();
                return LcalData;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            
        }
        #endregion

        /// <summary>
        /// Copies only the eight values; the copy has no select flags, no _original and no
        /// subscribers, so its Select returns the whole table until its setters are used.
        /// </summary>
        public clsSET_SCENARIO_TB Clone()
        {
            try
            {
                clsSET_SCENARIO_TB LcalData = new clsSET_SCENARIO_TB();
                LcalData._FP_MASTER_TYP = _FP_MASTER_TYP;
                LcalData._SCENARIO_CD = _SCENARIO_CD;
                LcalData._CURVE_CD = _CURVE_CD;
                LcalData._PARALLEL_SHIFT_UNIT = _PARALLEL_SHIFT_UNIT;
                LcalData._HUMP_SHIFT_UNIT = _HUMP_SHIFT_UNIT;
                LcalData._HUMP_CENTER_T = _HUMP_CENTER_T;
                LcalData._STEEPEN_SHIFT_UNIT = _STEEPEN_SHIFT_UNIT;
                LcalData._STEEPEN_CENTER_T = _STEEPEN_CENTER_T;
                return LcalData;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            
        }

        #region 유틸리티메서드
        /// <summary>
        /// <para>테이블을 선택한 프로바이더에 생성한다.</para>
        /// </summary>
        /// <returns>처리 결과</returns>
        public static int TableCreate()
       {
            try
            {
                // The table declares no primary key or unique constraint, so identical rows can
                // exist, which is why Update and Delete match on all eight columns. The result is
                // whatever ExecuteNonQuery returns for this DDL.
                string sql = "CREATE TABLE SET_SCENARIO_TB "
                    + "("
                    + "FP_MASTER_TYP Int,"
                    + "SCENARIO_CD NVarChar(12),"
                    + "CURVE_CD NVarChar(12),"
                    + "PARALLEL_SHIFT_UNIT Float,"
                    + "HUMP_SHIFT_UNIT Float,"
                    + "HUMP_CENTER_T Float,"
                    + "STEEPEN_SHIFT_UNIT Float,"
                    + "STEEPEN_CENTER_T Float"
                    + ") ";
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(sql);
                return(dbcmd.ExecuteNonQuery());
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        #endregion
        #region 유틸리티메서드
        /// <summary>
        /// <para>테이블을 선택한 프로바이더에 생성한다. MariaDB용</para>
        /// </summary>
        /// <returns>처리 결과</returns>
        public static int TableCreate_MariaDB()
        {
            try
            {
                // Sends the same statement text as TableCreate.
                string sql = "CREATE TABLE SET_SCENARIO_TB "
                    + "("
                    + "FP_MASTER_TYP Int,"
                    + "SCENARIO_CD NVarChar(12),"
                    + "CURVE_CD NVarChar(12),"
                    + "PARALLEL_SHIFT_UNIT Float,"
                    + "HUMP_SHIFT_UNIT Float,"
                    + "HUMP_CENTER_T Float,"
                    + "STEEPEN_SHIFT_UNIT Float,"
                    + "STEEPEN_CENTER_T Float"
                    + ") ";
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(sql);
                return (dbcmd.ExecuteNonQuery());
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        #endregion
        #region 유틸리티메서드
        /// <summary>
        /// <para>테이블을 지운다.</para>
        /// </summary>
        /// <returns>처리 결과</returns>
        public static int TableDelete()
        {
            try
            {
                // DROP TABLE fails when the table does not exist, and that failure is rethrown as
                // a plain Exception.
                string sql = "DROP TABLE SET_SCENARIO_TB";
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(sql);
                return (dbcmd.ExecuteNonQuery());
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        #endregion

        #region 유틸리티메서드
        /// <summary>
        /// <para>Initialize.</para>
        /// </summary>
        public static void TableInitialize()
        {
            // Three seed lines in table column order, each parsed by InsertFromText.
            List<string> lines = new List<string> ();
            lines.Add("2801,TEST_SC01,IRSKRW,1,0,0,0.1,3");
            lines.Add("2801,TEST_SC02,IRSKRW,0.5,0,0,0.3,3");
            lines.Add("9999,DEFAULTSHIFT,ALL,1,0,0,0,0");
            
            // One instance is reused; each InsertFromText overwrites all eight values through the
            // setters before inserting, and each Insert refreshes _original.
            clsSET_SCENARIO_TB LcalData = new clsSET_SCENARIO_TB();
            // The seed values use a period as decimal separator, so they are parsed with the
            // invariant culture and the caller's culture is restored afterwards.
            CultureInfo previousCulture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                foreach (var line in lines)
                {
                    LcalData.InsertFromText(line, ',');
                }
            }
            finally
            {
                // Runs even if an insert throws partway, so the caller's culture is always
                // restored; rows inserted before the failure remain.
                Thread.CurrentThread.CurrentCulture = previousCulture;
            }
        }

        /// <summary>
        /// <para>명령에 파라미터를 추가한다.</para>
        /// </summary>
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            // CreateParameter gives a parameter of the command's own provider type; the name keeps
            // its '@' prefix to match the placeholders in the SQL text.
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value is replaced by an empty string, so a null string column is written as
            // '' and a null filter matches '' rather than NULL.
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        #endregion

        #endregion

    }
}
