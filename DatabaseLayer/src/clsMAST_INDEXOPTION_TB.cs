/*
 * Maps the MAST_INDEXOPTION_TB table onto one object and runs SQL against it. Each property setter
 * stores its value and raises a per-column select flag. Select and SelectOwn turn every raised
 * flag into an equality condition with a named parameter, so the properties assigned on an
 * instance decide the filter. Insert, Update, Delete and DeleteID read the current property values
 * and pass them through AddParameter to commands obtained from ConnectionManager. Create and Clone
 * write the backing fields directly, which leaves the flags down and raises no events. The static
 * members create, empty or drop the table itself.
 */
using System;
using System.Data.SqlClient;
using System.ComponentModel;
using System.Data;
using System.Linq;


namespace DatabaseLayer
{
    /// <summary>
    ///  クラスプロパティ
    /// </summary>
    public class clsMAST_INDEXOPTION_TB : INotifyPropertyChanged
    {


        #region  INotifyPropertyChanged

        /// <summary>
        /// Raised by every property setter with that property's name, even when the new value
        /// equals the old one, because no setter compares values.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// Copies the delegate to a local before the null check, so a subscriber removed on another
        /// thread between the check and the call cannot leave a null delegate to invoke; with no
        /// subscribers nothing happens.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChangedEventHandler handler;
            handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        #region Property

        /// <summary>
        /// Static, so one connection and one transaction are shared by every instance; the SQL
        /// methods in this class obtain their adapter and commands through ConnectionManager rather
        /// than reading these properties directly.
        /// </summary>
        public static SqlConnection SqlConnection_ { get; set; }
        public static SqlTransaction SqlTransaction_ { get; set; }
        // ** Item string(none) INSTRUMENT_ID 銘柄ID **
        private string _INSTRUMENT_ID;
        private bool _INSTRUMENT_IDSelectFlag = false; // Selectは必ずfalseからスタート
        public string INSTRUMENT_ID
        {
            get
            {
                return _INSTRUMENT_ID;
            }
            set
            {
                // Assigning null also raises the flag, and AddParameter then sends an empty
                // string, so the filter becomes INSTRUMENT_ID = '' rather than a NULL test.
                _INSTRUMENT_IDSelectFlag = true;
                _INSTRUMENT_ID = value;
                this.RaisePropertyChangedEvent("INSTRUMENT_ID");
            }
        }
        // ** Item short(none) INSTRUMENT_TYP 銘柄タイプ **
        private int _INSTRUMENT_TYP = 0;
        private bool _INSTRUMENT_TYPSelectFlag = false; // Selectは必ずfalseからスタート
        /// <summary>
        /// Declared int although the column note above says short; the create scripts below make
        /// this column Int.
        /// </summary>
        public int INSTRUMENT_TYP
        {
            get
            {
                return _INSTRUMENT_TYP;
            }
            set
            {
                _INSTRUMENT_TYPSelectFlag = true;
                _INSTRUMENT_TYP = value;
                this.RaisePropertyChangedEvent("INSTRUMENT_TYP");
            }
        }
        // ** Item double(none) NOTIONAL 契約金額 **
        private double _NOTIONAL = 0;
        private bool _NOTIONALSelectFlag = false; // Selectは必ずfalseからスタート
        /// <summary>
        /// When its flag is raised this is matched with SQL equality on a Float column, so only a
        /// row holding exactly the same double is found, e.g. 1000.5 matches 1000.5 but not a value
        /// computed as 1000.4999999.
        /// </summary>
        public double NOTIONAL
        {
            get
            {
                return _NOTIONAL;
            }
            set
            {
                _NOTIONALSelectFlag = true;
                _NOTIONAL = value;
                this.RaisePropertyChangedEvent("NOTIONAL");
            }
        }
        // ** Item int(none) QUANTITY 枚数 **
        private int _QUANTITY = 0;
        private bool _QUANTITYSelectFlag = false; // Selectは必ずfalseからスタート
        public int QUANTITY
        {
            get
            {
                return _QUANTITY;
            }
            set
            {
                _QUANTITYSelectFlag = true;
                _QUANTITY = value;
                this.RaisePropertyChangedEvent("QUANTITY");
            }
        }
        // ** Item int(none) INDEX_MULTIPLIER 指数の乗数 **
        private int _INDEX_MULTIPLIER = 0;
        private bool _INDEX_MULTIPLIERSelectFlag = false; // Selectは必ずfalseからスタート
        public int INDEX_MULTIPLIER
        {
            get
            {
                return _INDEX_MULTIPLIER;
            }
            set
            {
                _INDEX_MULTIPLIERSelectFlag = true;
                _INDEX_MULTIPLIER = value;
                this.RaisePropertyChangedEvent("INDEX_MULTIPLIER");
            }
        }
        // ** Item string(none) UNDERLYING_INDEX_CD 指数コード **
        private string _UNDERLYING_INDEX_CD;
        private bool _UNDERLYING_INDEX_CDSelectFlag = false; // Selectは必ずfalseからスタート
        /// <summary>
        /// The create scripts give this column NVarChar(8), so longer values are left to the
        /// database to reject when written.
        /// </summary>
        public string UNDERLYING_INDEX_CD
        {
            get
            {
                return _UNDERLYING_INDEX_CD;
            }
            set
            {
                _UNDERLYING_INDEX_CDSelectFlag = true;
                _UNDERLYING_INDEX_CD = value;
                this.RaisePropertyChangedEvent("UNDERLYING_INDEX_CD");
            }
        }
        /// <summary>
        /// Call and Put carry the numbers 4000 and 4100. OPTION_TYP below is an int, not this enum,
        /// so callers convert with explicit casts, e.g. (int)Option_Type.Put gives 4100, and
        /// nothing here checks that a stored value is one of the two.
        /// </summary>
        public enum Option_Type { Call = 4000, Put = 4100 }
        // ** Item short(COMBO[OPTION_TYPE]Call,Put) OPTION_TYP オプション種別 **
        private int _OPTION_TYP = 0;
        private bool _OPTION_TYPSelectFlag = false; // Selectは必ずfalseからスタート
        public int OPTION_TYP
        {
            get
            {
                return _OPTION_TYP;
            }
            set
            {
                _OPTION_TYPSelectFlag = true;
                _OPTION_TYP = value;
                this.RaisePropertyChangedEvent("OPTION_TYP");
            }
        }
        // ** Item double(none) STRIKE 行使価格 **
        private double _STRIKE = 0;
        private bool _STRIKESelectFlag = false; // Selectは必ずfalseからスタート
        public double STRIKE
        {
            get
            {
                return _STRIKE;
            }
            set
            {
                _STRIKESelectFlag = true;
                _STRIKE = value;
                this.RaisePropertyChangedEvent("STRIKE");
            }
        }
        // ** Item char3(none) CURR 通貨 **
        private string _CURR;
        private bool _CURRSelectFlag = false; // Selectは必ずfalseからスタート
        /// <summary>
        /// Stored in a three-character fixed-width column by both create scripts; the setter does
        /// no length check, so a longer value only fails when a statement writes it.
        /// </summary>
        public string CURR
        {
            get
            {
                return _CURR;
            }
            set
            {
                _CURRSelectFlag = true;
                _CURR = value;
                this.RaisePropertyChangedEvent("CURR");
            }
        }
        // ** Item char8(none) EFFECTIVE_DT 発行日 **
        private string _EFFECTIVE_DT;
        private bool _EFFECTIVE_DTSelectFlag = false; // Selectは必ずfalseからスタート
        /// <summary>
        /// Kept as text in an eight-character fixed-width column; this class neither parses nor
        /// checks the format, so filters compare the text exactly as given.
        /// </summary>
        public string EFFECTIVE_DT
        {
            get
            {
                return _EFFECTIVE_DT;
            }
            set
            {
                _EFFECTIVE_DTSelectFlag = true;
                _EFFECTIVE_DT = value;
                this.RaisePropertyChangedEvent("EFFECTIVE_DT");
            }
        }
        // ** Item char8(none) MATURITY_DT 償還期日 **
        private string _MATURITY_DT;
        private bool _MATURITY_DTSelectFlag = false; // Selectは必ずfalseからスタート
        public string MATURITY_DT
        {
            get
            {
                return _MATURITY_DT;
            }
            set
            {
                _MATURITY_DTSelectFlag = true;
                _MATURITY_DT = value;
                this.RaisePropertyChangedEvent("MATURITY_DT");
            }
        }

        public string QuaryLog_ { get; set; }

        /// <summary>
        ///  コマンドにパラメータを追加する
        /// </summary>
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            // Creating the parameter through the command itself gives it the provider's own
            // parameter type, so the same helper serves both the adapter's SelectCommand and the
            // plain commands.
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value is sent as an empty string, so a null string property is written and
            // compared as '' and never as SQL NULL.
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        ///  DataTable[MAST_INDEXOPTION_TB] 銘柄指数オプションテーブル 上記Propertyを使っての検索
        /// </summary>
        public DataTable Select()
        {

            // Failures in every method of this class are rethrown as a plain Exception carrying
            // only the message text, so callers see the message but not the original exception
            // type or stack trace.
            try
            {
                // 列名を付けてデータを取る
                DataTable ds = new DataTable();
                // The column order here must stay in step with SelectOwn and Create, which read
                // the result cells by position 0 to 10.
                string strSQL = "SELECT " +
                    "INSTRUMENT_ID," +
		            "INSTRUMENT_TYP," +
		            "NOTIONAL," +
		            "QUANTITY," +
		            "INDEX_MULTIPLIER," +
		            "UNDERLYING_INDEX_CD," +
		            "OPTION_TYP," +
		            "STRIKE," +
		            "CURR," +
		            "EFFECTIVE_DT," +
		            "MATURITY_DT" +
                    
                    " FROM MAST_INDEXOPTION_TB ";
                // WHERE 1=1 is always true, which lets every condition below start with AND and
                // returns the whole table when no flag is raised. Example: with only INSTRUMENT_ID
                // and CURR assigned the text ends WHERE 1=1 AND INSTRUMENT_ID = @INSTRUMENT_ID AND
                // CURR = @CURR.
                string strwhere = "WHERE 1=1";
                if (_INSTRUMENT_IDSelectFlag == true) strwhere += " AND INSTRUMENT_ID = @INSTRUMENT_ID"; 
                if (_INSTRUMENT_TYPSelectFlag == true) strwhere += " AND INSTRUMENT_TYP = @INSTRUMENT_TYP"; 
                if (_NOTIONALSelectFlag == true) strwhere += " AND NOTIONAL = @NOTIONAL"; 
                if (_QUANTITYSelectFlag == true) strwhere += " AND QUANTITY = @QUANTITY"; 
                if (_INDEX_MULTIPLIERSelectFlag == true) strwhere += " AND INDEX_MULTIPLIER = @INDEX_MULTIPLIER"; 
                if (_UNDERLYING_INDEX_CDSelectFlag == true) strwhere += " AND UNDERLYING_INDEX_CD = @UNDERLYING_INDEX_CD"; 
                if (_OPTION_TYPSelectFlag == true) strwhere += " AND OPTION_TYP = @OPTION_TYP"; 
                if (_STRIKESelectFlag == true) strwhere += " AND STRIKE = @STRIKE"; 
                if (_CURRSelectFlag == true) strwhere += " AND CURR = @CURR"; 
                if (_EFFECTIVE_DTSelectFlag == true) strwhere += " AND EFFECTIVE_DT = @EFFECTIVE_DT"; 
                if (_MATURITY_DTSelectFlag == true) strwhere += " AND MATURITY_DT = @MATURITY_DT"; 
                // The adapter is built from the finished SQL text first, and its SelectCommand
                // then receives one parameter per condition; both flag lists must raise the same
                // names, or a placeholder is left without a value.
                var _with1 = ConnectionManager.get_adapter(strSQL + strwhere);
                if (_INSTRUMENT_IDSelectFlag == true) AddParameter(_with1.SelectCommand, "@INSTRUMENT_ID", _INSTRUMENT_ID);
                if (_INSTRUMENT_TYPSelectFlag == true) AddParameter(_with1.SelectCommand, "@INSTRUMENT_TYP", _INSTRUMENT_TYP);
                if (_NOTIONALSelectFlag == true) AddParameter(_with1.SelectCommand, "@NOTIONAL", _NOTIONAL);
                if (_QUANTITYSelectFlag == true) AddParameter(_with1.SelectCommand, "@QUANTITY", _QUANTITY);
                if (_INDEX_MULTIPLIERSelectFlag == true) AddParameter(_with1.SelectCommand, "@INDEX_MULTIPLIER", _INDEX_MULTIPLIER);
                if (_UNDERLYING_INDEX_CDSelectFlag == true) AddParameter(_with1.SelectCommand, "@UNDERLYING_INDEX_CD", _UNDERLYING_INDEX_CD);
                if (_OPTION_TYPSelectFlag == true) AddParameter(_with1.SelectCommand, "@OPTION_TYP", _OPTION_TYP);
                if (_STRIKESelectFlag == true) AddParameter(_with1.SelectCommand, "@STRIKE", _STRIKE);
                if (_CURRSelectFlag == true) AddParameter(_with1.SelectCommand, "@CURR", _CURR);
                if (_EFFECTIVE_DTSelectFlag == true) AddParameter(_with1.SelectCommand, "@EFFECTIVE_DT", _EFFECTIVE_DT);
                if (_MATURITY_DTSelectFlag == true) AddParameter(_with1.SelectCommand, "@MATURITY_DT", _MATURITY_DT);
                // Fill loads the matching rows into ds, whose columns take their names from the
                // SELECT list.
                _with1.Fill(ds);
                return ds;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }




        /// <summary>
        ///  DataTable[MAST_INDEXOPTION_TB] 銘柄指数オプションテーブル 上記Propertyを使っての検索
        /// </summary>
        public int SelectOwn()
        {

            // Runs the same filtered query as Select, but copies the result into this instance and
            // returns how many rows matched instead of returning the table.
            try
            {
                // 列名を付けてデータを取る
                DataTable ds = new DataTable();
                string strSQL = "SELECT " +
                    "INSTRUMENT_ID," +
		            "INSTRUMENT_TYP," +
		            "NOTIONAL," +
		            "QUANTITY," +
		            "INDEX_MULTIPLIER," +
		            "UNDERLYING_INDEX_CD," +
		            "OPTION_TYP," +
		            "STRIKE," +
		            "CURR," +
		            "EFFECTIVE_DT," +
		            "MATURITY_DT" +
                    
                    " FROM MAST_INDEXOPTION_TB ";
                string strwhere = "WHERE 1=1";
                if (_INSTRUMENT_IDSelectFlag == true) strwhere += " AND INSTRUMENT_ID = @INSTRUMENT_ID"; 
                if (_INSTRUMENT_TYPSelectFlag == true) strwhere += " AND INSTRUMENT_TYP = @INSTRUMENT_TYP"; 
                if (_NOTIONALSelectFlag == true) strwhere += " AND NOTIONAL = @NOTIONAL"; 
                if (_QUANTITYSelectFlag == true) strwhere += " AND QUANTITY = @QUANTITY"; 
                if (_INDEX_MULTIPLIERSelectFlag == true) strwhere += " AND INDEX_MULTIPLIER = @INDEX_MULTIPLIER"; 
                if (_UNDERLYING_INDEX_CDSelectFlag == true) strwhere += " AND UNDERLYING_INDEX_CD = @UNDERLYING_INDEX_CD"; 
                if (_OPTION_TYPSelectFlag == true) strwhere += " AND OPTION_TYP = @OPTION_TYP"; 
                if (_STRIKESelectFlag == true) strwhere += " AND STRIKE = @STRIKE"; 
                if (_CURRSelectFlag == true) strwhere += " AND CURR = @CURR"; 
                if (_EFFECTIVE_DTSelectFlag == true) strwhere += " AND EFFECTIVE_DT = @EFFECTIVE_DT"; 
                if (_MATURITY_DTSelectFlag == true) strwhere += " AND MATURITY_DT = @MATURITY_DT"; 
                var _with2 = ConnectionManager.get_adapter(strSQL + strwhere);
                if (_INSTRUMENT_IDSelectFlag == true) AddParameter(_with2.SelectCommand, "@INSTRUMENT_ID", _INSTRUMENT_ID);
                if (_INSTRUMENT_TYPSelectFlag == true) AddParameter(_with2.SelectCommand, "@INSTRUMENT_TYP", _INSTRUMENT_TYP);
                if (_NOTIONALSelectFlag == true) AddParameter(_with2.SelectCommand, "@NOTIONAL", _NOTIONAL);
                if (_QUANTITYSelectFlag == true) AddParameter(_with2.SelectCommand, "@QUANTITY", _QUANTITY);
                if (_INDEX_MULTIPLIERSelectFlag == true) AddParameter(_with2.SelectCommand, "@INDEX_MULTIPLIER", _INDEX_MULTIPLIER);
                if (_UNDERLYING_INDEX_CDSelectFlag == true) AddParameter(_with2.SelectCommand, "@UNDERLYING_INDEX_CD", _UNDERLYING_INDEX_CD);
                if (_OPTION_TYPSelectFlag == true) AddParameter(_with2.SelectCommand, "@OPTION_TYP", _OPTION_TYP);
                if (_STRIKESelectFlag == true) AddParameter(_with2.SelectCommand, "@STRIKE", _STRIKE);
                if (_CURRSelectFlag == true) AddParameter(_with2.SelectCommand, "@CURR", _CURR);
                if (_EFFECTIVE_DTSelectFlag == true) AddParameter(_with2.SelectCommand, "@EFFECTIVE_DT", _EFFECTIVE_DT);
                if (_MATURITY_DTSelectFlag == true) AddParameter(_with2.SelectCommand, "@MATURITY_DT", _MATURITY_DT);
                _with2.Fill(ds);
                // Each row overwrites the fields in turn, so after two matches the instance holds
                // the second row; with zero rows the fields keep their earlier values and 0 is
                // returned. Writing the backing fields raises no PropertyChanged events and leaves
                // the select flags as they were.
                foreach (DataRow dr in ds.Select())
                {
                    _INSTRUMENT_ID = Convert.ToString(dr[0]);
                    _INSTRUMENT_TYP = Convert.ToInt32(dr[1]);
                    _NOTIONAL = Convert.ToDouble(dr[2]);
                    _QUANTITY = Convert.ToInt32(dr[3]);
                    _INDEX_MULTIPLIER = Convert.ToInt32(dr[4]);
                    _UNDERLYING_INDEX_CD = Convert.ToString(dr[5]);
                    _OPTION_TYP = Convert.ToInt32(dr[6]);
                    _STRIKE = Convert.ToDouble(dr[7]);
                    _CURR = Convert.ToString(dr[8]);
                    _EFFECTIVE_DT = Convert.ToString(dr[9]);
                    _MATURITY_DT = Convert.ToString(dr[10]);
                }
                return ds.Rows.Count;

            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }



        /// <summary>
        ///  指定された条件の銘柄指数オプションテーブルを登録する
        /// </summary>
        public bool Insert()
        {

            // Sends all eleven properties whether or not their flags are raised, so unassigned
            // numbers go in as 0 and unassigned strings as empty text. Returns true once
            // ExecuteNonQuery completes; a failing statement surfaces as the rethrown Exception,
            // never as false.
            try
            {
                string strQuary = "INSERT INTO MAST_INDEXOPTION_TB ( " +
                    "INSTRUMENT_ID," +
		            "INSTRUMENT_TYP," +
		            "NOTIONAL," +
		            "QUANTITY," +
		            "INDEX_MULTIPLIER," +
		            "UNDERLYING_INDEX_CD," +
		            "OPTION_TYP," +
		            "STRIKE," +
		            "CURR," +
		            "EFFECTIVE_DT," +
		            "MATURITY_DT" +
		") " +
                "VALUES ( " +
                "@INSTRUMENT_ID," +
		            "@INSTRUMENT_TYP," +
		            "@NOTIONAL," +
		            "@QUANTITY," +
		            "@INDEX_MULTIPLIER," +
		            "@UNDERLYING_INDEX_CD," +
		            "@OPTION_TYP," +
		            "@STRIKE," +
		            "@CURR," +
		            "@EFFECTIVE_DT," +
		            "@MATURITY_DT" +
		") ";
                var _with3 = ConnectionManager.get_dbcommand(strQuary);
                AddParameter(_with3, "@INSTRUMENT_ID", INSTRUMENT_ID);
                AddParameter(_with3, "@INSTRUMENT_TYP", INSTRUMENT_TYP);
                AddParameter(_with3, "@NOTIONAL", NOTIONAL);
                AddParameter(_with3, "@QUANTITY", QUANTITY);
                AddParameter(_with3, "@INDEX_MULTIPLIER", INDEX_MULTIPLIER);
                AddParameter(_with3, "@UNDERLYING_INDEX_CD", UNDERLYING_INDEX_CD);
                AddParameter(_with3, "@OPTION_TYP", OPTION_TYP);
                AddParameter(_with3, "@STRIKE", STRIKE);
                AddParameter(_with3, "@CURR", CURR);
                AddParameter(_with3, "@EFFECTIVE_DT", EFFECTIVE_DT);
                AddParameter(_with3, "@MATURITY_DT", MATURITY_DT);
                _with3.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        public bool InsertFromText(string line, char delimiter)
        {

            // Splits the line on the delimiter and expects at least eleven fields in the column
            // order used by Insert. Fields past the eleventh are ignored, and fewer fields raise
            // an IndexOutOfRangeException that the catch rewraps. Numeric fields are parsed with
            // the current culture, e.g. "1000.5" gives NOTIONAL 1000.5 where '.' is the decimal
            // separator.
            try
            {
                string[] tokens;
                tokens = line.Split(delimiter);
                // Assigning through the properties rather than the fields raises every select flag
                // and fires PropertyChanged for each column, so a later Select on this instance
                // filters on all eleven values.
                INSTRUMENT_ID = tokens[0];
                INSTRUMENT_TYP = Convert.ToInt32(tokens[1]);
                NOTIONAL = Convert.ToDouble(tokens[2]);
                QUANTITY = Convert.ToInt32(tokens[3]);
                INDEX_MULTIPLIER = Convert.ToInt32(tokens[4]);
                UNDERLYING_INDEX_CD = tokens[5];
                OPTION_TYP = Convert.ToInt32(tokens[6]);
                STRIKE = Convert.ToDouble(tokens[7]);
                CURR = tokens[8];
                EFFECTIVE_DT = tokens[9];
                MATURITY_DT = tokens[10];
                // Insert either returns true or throws, so its result needs no check here.
                Insert();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        ///  指定された条件の銘柄指数オプションテーブルを更新する
        /// </summary>
        public int Update()
        {

            // Writes every column from the current properties to the rows whose INSTRUMENT_ID
            // equals this instance's. One @INSTRUMENT_ID parameter serves both the SET and the
            // WHERE, so the key keeps its value and an instrument cannot be renamed through this
            // method.
            try
            {
                string strQuary = "UPDATE MAST_INDEXOPTION_TB SET " +
                    "INSTRUMENT_ID = @INSTRUMENT_ID," +
		            "INSTRUMENT_TYP = @INSTRUMENT_TYP," +
		            "NOTIONAL = @NOTIONAL," +
		            "QUANTITY = @QUANTITY," +
		            "INDEX_MULTIPLIER = @INDEX_MULTIPLIER," +
		            "UNDERLYING_INDEX_CD = @UNDERLYING_INDEX_CD," +
		            "OPTION_TYP = @OPTION_TYP," +
		            "STRIKE = @STRIKE," +
		            "CURR = @CURR," +
		            "EFFECTIVE_DT = @EFFECTIVE_DT," +
		            "MATURITY_DT = @MATURITY_DT" +
                    
                    " WHERE " +
                " INSTRUMENT_ID = @INSTRUMENT_ID" + " " +
		
            "";
                var _with4 = ConnectionManager.get_dbcommand(strQuary);
                AddParameter(_with4, "@INSTRUMENT_ID", INSTRUMENT_ID);
                AddParameter(_with4, "@INSTRUMENT_TYP", INSTRUMENT_TYP);
                AddParameter(_with4, "@NOTIONAL", NOTIONAL);
                AddParameter(_with4, "@QUANTITY", QUANTITY);
                AddParameter(_with4, "@INDEX_MULTIPLIER", INDEX_MULTIPLIER);
                AddParameter(_with4, "@UNDERLYING_INDEX_CD", UNDERLYING_INDEX_CD);
                AddParameter(_with4, "@OPTION_TYP", OPTION_TYP);
                AddParameter(_with4, "@STRIKE", STRIKE);
                AddParameter(_with4, "@CURR", CURR);
                AddParameter(_with4, "@EFFECTIVE_DT", EFFECTIVE_DT);
                AddParameter(_with4, "@MATURITY_DT", MATURITY_DT);
                // The result is the number of rows the statement matched. The WHERE clause
                // matches on INSTRUMENT_ID alone, as DeleteID does.
                return _with4.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        ///  指定された条件の銘柄指数オプションテーブルを削除する
        /// </summary>
        public bool Delete()
        {

            // Removes only rows in which all eleven columns equal the current property values, the
            // two doubles included and compared exactly. A row holding NULL in any column never
            // matches, since null string properties are sent as empty text. Returns true even when
            // no row was removed, because the ExecuteNonQuery count is discarded.
            try
            {
                string strQuary = "DELETE FROM MAST_INDEXOPTION_TB" +
                " WHERE " +
                " INSTRUMENT_ID = @INSTRUMENT_ID" + " AND " +
		            " INSTRUMENT_TYP = @INSTRUMENT_TYP" + " AND " +
		            " NOTIONAL = @NOTIONAL" + " AND " +
		            " QUANTITY = @QUANTITY" + " AND " +
		            " INDEX_MULTIPLIER = @INDEX_MULTIPLIER" + " AND " +
		            " UNDERLYING_INDEX_CD = @UNDERLYING_INDEX_CD" + " AND " +
		            " OPTION_TYP = @OPTION_TYP" + " AND " +
		            " STRIKE = @STRIKE" + " AND " +
		            " CURR = @CURR" + " AND " +
		            " EFFECTIVE_DT = @EFFECTIVE_DT" + " AND " +
		            " MATURITY_DT = @MATURITY_DT" + " " +
		
            "";
                var _with5 = ConnectionManager.get_dbcommand(strQuary);
                AddParameter(_with5, "@INSTRUMENT_ID", INSTRUMENT_ID);
                AddParameter(_with5, "@INSTRUMENT_TYP", INSTRUMENT_TYP);
                AddParameter(_with5, "@NOTIONAL", NOTIONAL);
                AddParameter(_with5, "@QUANTITY", QUANTITY);
                AddParameter(_with5, "@INDEX_MULTIPLIER", INDEX_MULTIPLIER);
                AddParameter(_with5, "@UNDERLYING_INDEX_CD", UNDERLYING_INDEX_CD);
                AddParameter(_with5, "@OPTION_TYP", OPTION_TYP);
                AddParameter(_with5, "@STRIKE", STRIKE);
                AddParameter(_with5, "@CURR", CURR);
                AddParameter(_with5, "@EFFECTIVE_DT", EFFECTIVE_DT);
                AddParameter(_with5, "@MATURITY_DT", MATURITY_DT);
                _with5.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        ///  全件削除
        /// </summary>
        public static void TableClear()
        {

            // Static and unfiltered: removes every row but keeps the table and its column
            // definitions, whereas TableDelete drops the table itself.
            try
            {
                // SQL文用変数
                string strQuary;
                // SQL文作成
                strQuary = "DELETE FROM MAST_INDEXOPTION_TB ";
                var _with6 = ConnectionManager.get_dbcommand(strQuary);
                _with6.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }

        /// <summary>
        ///  DataRowからレコードを生成
        /// </summary>
        public static clsMAST_INDEXOPTION_TB Create(DataRow dr)
        {
            // Reads the row by position, so dr must carry the eleven columns in the Select order.
            // Fields are written directly, so the new object has every select flag down and raises
            // no events; a Select on it would therefore return the whole table.
            try
            {
                // ** インスタンスを取得 **
                clsMAST_INDEXOPTION_TB cls = new clsMAST_INDEXOPTION_TB();
                // ** データを格納 **
                cls._INSTRUMENT_ID = Convert.ToString(dr[0]);
                cls._INSTRUMENT_TYP = Convert.ToInt32(dr[1]);
                cls._NOTIONAL = Convert.ToDouble(dr[2]);
                cls._QUANTITY = Convert.ToInt32(dr[3]);
                cls._INDEX_MULTIPLIER = Convert.ToInt32(dr[4]);
                cls._UNDERLYING_INDEX_CD = Convert.ToString(dr[5]);
                cls._OPTION_TYP = Convert.ToInt32(dr[6]);
                cls._STRIKE = Convert.ToDouble(dr[7]);
                cls._CURR = Convert.ToString(dr[8]);
                cls._EFFECTIVE_DT = Convert.ToString(dr[9]);
                cls._MATURITY_DT = Convert.ToString(dr[10]);
                // ** クラスを戻す **
                return cls;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  オブジェクトをDeepCopy用clone
        /// </summary>
        public clsMAST_INDEXOPTION_TB Clone()
        {
            // Copies the eleven values into a new instance; strings are immutable, so sharing
            // their references keeps the copy independent. Select flags, QuaryLog_ and event
            // subscribers are not carried over, so the copy starts with no filter.
            try
            {
                // ** インスタンスを取得 **
                clsMAST_INDEXOPTION_TB cls = new clsMAST_INDEXOPTION_TB();
                // ** データを格納 **
                cls._INSTRUMENT_ID = _INSTRUMENT_ID;
                cls._INSTRUMENT_TYP = _INSTRUMENT_TYP;
                cls._NOTIONAL = _NOTIONAL;
                cls._QUANTITY = _QUANTITY;
                cls._INDEX_MULTIPLIER = _INDEX_MULTIPLIER;
                cls._UNDERLYING_INDEX_CD = _UNDERLYING_INDEX_CD;
                cls._OPTION_TYP = _OPTION_TYP;
                cls._STRIKE = _STRIKE;
                cls._CURR = _CURR;
                cls._EFFECTIVE_DT = _EFFECTIVE_DT;
                cls._MATURITY_DT = _MATURITY_DT;
                // ** クラスを戻す **
                return cls;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        /// The column widths bound the string properties: INSTRUMENT_ID up to 12 characters,
        /// UNDERLYING_INDEX_CD up to 8, CURR exactly 3 and each date exactly 8 as fixed-width
        /// NChar. No key or NOT NULL constraint is declared, so duplicate INSTRUMENT_IDs can exist,
        /// and Update and DeleteID then act on all of them.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                // SQL文用変数
                string strQuary;
                // SQL文作成
                strQuary = "CREATE TABLE MAST_INDEXOPTION_TB (" +
                    " INSTRUMENT_ID NVarChar(12)," +
		  " INSTRUMENT_TYP Int," +
		  " NOTIONAL Float," +
		  " QUANTITY Int," +
		  " INDEX_MULTIPLIER Int," +
		  " UNDERLYING_INDEX_CD NVarChar(8)," +
		  " OPTION_TYP Int," +
		  " STRIKE Float," +
		  " CURR NChar(3)," +
		  " EFFECTIVE_DT NChar(8)," +
		  " MATURITY_DT NChar(8)" + " " +
		
            ") ";
                var _with7 = ConnectionManager.get_dbcommand(strQuary);
                return _with7.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  MariaDB用テーブル作成
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            // Same columns and sizes as TableCreate; only CURR, EFFECTIVE_DT and MATURITY_DT use
            // Char instead of NChar.
            try
            {
                //MariaDB Char(length)
                // SQL文用変数
                string strQuary;
                // SQL文作成
                strQuary = "CREATE TABLE MAST_INDEXOPTION_TB (" +
                    " INSTRUMENT_ID NVarChar(12)," +
                    " INSTRUMENT_TYP Int," +
                    " NOTIONAL Float," +
                    " QUANTITY Int," +
                    " INDEX_MULTIPLIER Int," +
                    " UNDERLYING_INDEX_CD NVarChar(8)," +
                    " OPTION_TYP Int," +
                    " STRIKE Float," +
                    " CURR Char(3)," +
                    " EFFECTIVE_DT Char(8)," +
                    " MATURITY_DT Char(8)" + " " +
                    ") ";
                var _with8 = ConnectionManager.get_dbcommand(strQuary);
                return _with8.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  テーブル削除
        /// </summary>
        public static int TableDelete()
        {
            // Drops the table and its definition; TableCreate or TableCreate_MariaDB must run
            // again before any other method here can succeed, and dropping a table that does not
            // exist ends in the rethrown Exception.
            try
            {
                // SQL文用変数
                string strQuary;
                // SQL文作成
                strQuary = "DROP TABLE MAST_INDEXOPTION_TB";
                var _with9 = ConnectionManager.get_dbcommand(strQuary);
                return _with9.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        /// <summary>
        ///  指定された条件の銘柄指数オプションテーブルを削除する
        /// </summary>
        public bool DeleteID()
        {

            // Removes every row sharing this instance's INSTRUMENT_ID whatever the other ten
            // columns hold, and returns true whether or not a row existed; a null INSTRUMENT_ID is
            // sent as empty text and so matches only rows whose key is ''.
            try
            {
                string strQuary = "DELETE FROM  MAST_INDEXOPTION_TB" +
                " WHERE " +
                " INSTRUMENT_ID = @INSTRUMENT_ID" + " " +
		
            "";
                var _with10 = ConnectionManager.get_dbcommand(strQuary);
                AddParameter(_with10, "@INSTRUMENT_ID", INSTRUMENT_ID);
                _with10.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

        }





        #endregion


    }
}
