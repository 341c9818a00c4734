/*
 * Maps rows of the MAST_FP_INSTRUMENT_TB table to objects and runs their SQL through
 * ConnectionManager, which supplies the commands and data adapters. Each property setter stores
 * its value, marks that column as a filter and raises PropertyChanged. Select and SelectOwn then
 * build a WHERE clause from the marked columns, and AddSelectParameters binds the matching values,
 * so the properties assigned before a query decide which rows it returns. Insert, Update and
 * Delete bind every column from the current property values through AddAllParameters, while the
 * other queries bind only the values they name. Static members create, empty or drop the table,
 * and Create rebuilds an object from a fetched DataRow by column position.
 */
using System;
using System.ComponentModel;
using System.Data;

namespace DatabaseLayer
{
    #region "clsMAST_FP_INSTRUMENT_TB"
    /// <summary>
    /// One instance holds one instrument row: fifteen column values, each paired with a flag that
    /// records whether a setter has touched it, plus a derived TotalNotional_.
    /// </summary>
    public class clsMAST_FP_INSTRUMENT_TB : System.ComponentModel.INotifyPropertyChanged
    {
        #region "Constructor"

        /// <summary>
        /// A new instance has every select flag false, so calling Select on it right away builds
        /// only "WHERE 1=1" and returns the whole table.
        /// </summary>
        public clsMAST_FP_INSTRUMENT_TB()
        {
        }
        #endregion "Constructor"

        #region "INotifyPropertyChanged Members"

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Called by every property setter with the column name, so bound views refresh once per
        /// assignment, even when the new value equals the old one.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Reading the event into a local first means a handler removed on another thread
            // between the null check and the call cannot turn into a NullReferenceException.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if ((handler != null))
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion "INotifyPropertyChanged Members"


        #region "Properties"
        /// <summary>
        /// Static, so one value is shared by every instance in the process rather than held per
        /// row.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection SqlConnection_
        {
            get; set;
        }
        public static System.Data.SqlClient.SqlTransaction SqlTransaction_
        {
            get; set;
        }
        #endregion "Properties"

        #region "Fields"
        /// <summary>
        /// Fields hold the column values, and each is followed by its select flag; the field order
        /// matches the column order used by the SQL strings and by the positional reads in
        /// SelectOwn and Create.
        /// </summary>
        private string _INSTRUMENT_ID;
        /// <summary>
        /// Each flag is set to true only by the matching property setter and is never cleared in
        /// this class. Create, Clone and SelectOwn write the value fields directly, so they leave
        /// the flags as they were.
        /// </summary>
        private bool _INSTRUMENT_IDSelectFlag;
        private string _INSTRUMENT_NM;
        private bool _INSTRUMENT_NMSelectFlag;
        private int _FP_MASTER_TYP;
        private bool _FP_MASTER_TYPSelectFlag;
        private double _NOTIONAL;
        private bool _NOTIONALSelectFlag;
        private double _PRICE;
        private bool _PRICESelectFlag;
        private double _QUANTITY;
        private bool _QUANTITYSelectFlag;
        private string _CURR;
        private bool _CURRSelectFlag;
        private double _FX_RATE;
        private bool _FX_RATESelectFlag;
        private string _EFFECTIVE_DT;
        private bool _EFFECTIVE_DTSelectFlag;
        private string _MATURITY_DT;
        private bool _MATURITY_DTSelectFlag;
        private string _COMPOSITE_ID;
        private bool _COMPOSITE_IDSelectFlag;
        private int _COMPOSITE_TYP;
        private bool _COMPOSITE_TYPSelectFlag;
        private string _BOOK_CD;
        private bool _BOOK_CDSelectFlag;
        private string _BOOKED_DT;
        private bool _BOOKED_DTSelectFlag;
        private string _CLOSED_DT;
        private bool _CLOSED_DTSelectFlag;
        #endregion "Fields"

        #region "Propety"

        /// <summary>
        /// Every setter follows the same three steps: mark the column as a query filter, store the
        /// value, then raise PropertyChanged. Assigning a property, even to null, therefore also
        /// narrows later Select and SelectOwn calls.
        /// </summary>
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

        public string INSTRUMENT_NM
        {
            get { return _INSTRUMENT_NM; }
            set
            {
                _INSTRUMENT_NMSelectFlag = true;
                _INSTRUMENT_NM = value;
                RaisePropertyChangedEvent("INSTRUMENT_NM");
            }
        }

        /// <summary>
        /// These values are stored as plain ints in FP_MASTER_TYP and are compared by casting, as
        /// TotalNotional_ does for Kospi200_IndexFutures; an int with no matching member is still
        /// accepted by the setter.
        /// </summary>
        public enum FP_MASTER_TYP_Type
        {
            Kospi200_IndexFutures = 410,
            Kospi200_IndexOption_Call = 420,
            Kospi200_IndexOption_Put = 430,
            VanillaIRS = 2800,
            VanillaSwap = 2801,
            Ftp_DepositLoan = 800,
            Money_Cash = 7000,
            QL_UpOutCall = 3100,
            QL_UpInCall = 3110,
            QL_DownOutPut = 3120,
            QL_DownInPut = 3130,
        }
        public enum BUY_SELL_Type
        {
            Buy = +1,
            Sell = -1
        }

        /// <summary>
        /// Kept as int rather than FP_MASTER_TYP_Type so that database values with no matching enum
        /// member still load through Convert.ToInt32.
        /// </summary>
        public int FP_MASTER_TYP
        {
            get { return _FP_MASTER_TYP; }
            set
            {
                _FP_MASTER_TYPSelectFlag = true;
                _FP_MASTER_TYP = value;
                RaisePropertyChangedEvent("FP_MASTER_TYP");
            }
        }

        public double NOTIONAL
        {
            get { return _NOTIONAL; }
            set
            {
                _NOTIONALSelectFlag = true;
                _NOTIONAL = value;
                RaisePropertyChangedEvent("NOTIONAL");
            }
        }

        public double PRICE
        {
            get { return _PRICE; }
            set
            {
                _PRICESelectFlag = true;
                _PRICE = value;
                RaisePropertyChangedEvent("PRICE");
            }
        }

        public double QUANTITY
        {
            get { return _QUANTITY; }
            set
            {
                _QUANTITYSelectFlag = true;
                _QUANTITY = value;
                RaisePropertyChangedEvent("QUANTITY");
            }
        }

        public string CURR
        {
            get { return _CURR; }
            set
            {
                _CURRSelectFlag = true;
                _CURR = value;
                RaisePropertyChangedEvent("CURR");
            }
        }

        public double FX_RATE
        {
            get { return _FX_RATE; }
            set
            {
                _FX_RATESelectFlag = true;
                _FX_RATE = value;
                RaisePropertyChangedEvent("FX_RATE");
            }
        }

        public string EFFECTIVE_DT
        {
            get { return _EFFECTIVE_DT; }
            set
            {
                _EFFECTIVE_DTSelectFlag = true;
                _EFFECTIVE_DT = value;
                RaisePropertyChangedEvent("EFFECTIVE_DT");
            }
        }

        public string MATURITY_DT
        {
            get { return _MATURITY_DT; }
            set
            {
                _MATURITY_DTSelectFlag = true;
                _MATURITY_DT = value;
                RaisePropertyChangedEvent("MATURITY_DT");
            }
        }

        public string COMPOSITE_ID
        {
            get { return _COMPOSITE_ID; }
            set
            {
                _COMPOSITE_IDSelectFlag = true;
                _COMPOSITE_ID = value;
                RaisePropertyChangedEvent("COMPOSITE_ID");
            }
        }

        /// <summary>
        /// Values for COMPOSITE_TYP, which is likewise stored as a plain int.
        /// </summary>
        public enum COMPOSITE_Type
        {
            None = 0,
            Simple = 1
        }

        public int COMPOSITE_TYP
        {
            get { return _COMPOSITE_TYP; }
            set
            {
                _COMPOSITE_TYPSelectFlag = true;
                _COMPOSITE_TYP = value;
                RaisePropertyChangedEvent("COMPOSITE_TYP");
            }
        }

        public string BOOK_CD
        {
            get { return _BOOK_CD; }
            set
            {
                _BOOK_CDSelectFlag = true;
                _BOOK_CD = value;
                RaisePropertyChangedEvent("BOOK_CD");
            }
        }

        public string BOOKED_DT
        {
            get { return _BOOKED_DT; }
            set
            {
                _BOOKED_DTSelectFlag = true;
                _BOOKED_DT = value;
                RaisePropertyChangedEvent("BOOKED_DT");
            }
        }

        public string CLOSED_DT
        {
            get { return _CLOSED_DT; }
            set
            {
                _CLOSED_DTSelectFlag = true;
                _CLOSED_DT = value;
                RaisePropertyChangedEvent("CLOSED_DT");
            }
        }

        /// <summary>
        /// A plain auto-property with no select flag and no change event; none of the queries in
        /// this class read or write it.
        /// </summary>
        public string QuaryLog_
        {
            get; set;
        }
        #endregion "Property"


        #region "Select"
        public DataTable Select()
        {
            DataTable dtbl = new DataTable();
            try
            {
                string qWhere = "";

                string selectQuery0 = "SELECT INSTRUMENT_ID,INSTRUMENT_NM,FP_MASTER_TYP,NOTIONAL,PRICE,QUANTITY,CURR,FX_RATE,EFFECTIVE_DT,MATURITY_DT,COMPOSITE_ID,COMPOSITE_TYP,BOOK_CD,BOOKED_DT,CLOSED_DT FROM MAST_FP_INSTRUMENT_TB ";
                // "1=1" lets each condition below start with " AND" whether or not an earlier one
                // was added, and it leaves a valid clause when no flag is set.
                qWhere = "WHERE 1=1";
                if (_INSTRUMENT_IDSelectFlag)
                    qWhere = qWhere + " AND INSTRUMENT_ID = @INSTRUMENT_ID";
                if (_INSTRUMENT_NMSelectFlag)
                    qWhere = qWhere + " AND INSTRUMENT_NM = @INSTRUMENT_NM";
                if (_FP_MASTER_TYPSelectFlag)
                    qWhere = qWhere + " AND FP_MASTER_TYP = @FP_MASTER_TYP";
                if (_NOTIONALSelectFlag)
                    qWhere = qWhere + " AND NOTIONAL = @NOTIONAL";
                if (_PRICESelectFlag)
                    qWhere = qWhere + " AND PRICE = @PRICE";
                if (_QUANTITYSelectFlag)
                    qWhere = qWhere + " AND QUANTITY = @QUANTITY";
                if (_CURRSelectFlag)
                    qWhere = qWhere + " AND CURR = @CURR";
                if (_FX_RATESelectFlag)
                    qWhere = qWhere + " AND FX_RATE = @FX_RATE";
                if (_EFFECTIVE_DTSelectFlag)
                    qWhere = qWhere + " AND EFFECTIVE_DT = @EFFECTIVE_DT";
                if (_MATURITY_DTSelectFlag)
                    qWhere = qWhere + " AND MATURITY_DT = @MATURITY_DT";
                if (_COMPOSITE_IDSelectFlag)
                    qWhere = qWhere + " AND COMPOSITE_ID = @COMPOSITE_ID";
                if (_COMPOSITE_TYPSelectFlag)
                    qWhere = qWhere + " AND COMPOSITE_TYP = @COMPOSITE_TYP";
                if (_BOOK_CDSelectFlag)
                    qWhere = qWhere + " AND BOOK_CD = @BOOK_CD";
                if (_BOOKED_DTSelectFlag)
                    qWhere = qWhere + " AND BOOKED_DT = @BOOKED_DT";
                if (_CLOSED_DTSelectFlag)
                    qWhere = qWhere + " AND CLOSED_DT = @CLOSED_DT";

                // The adapter is built from the finished SQL text first, because
                // AddSelectParameters needs its SelectCommand in order to bind the named values.
                System.Data.Common.DbDataAdapter sda = ConnectionManager.get_adapter(selectQuery0 + qWhere);
                // This must declare exactly the names added to qWhere above. The two lists are
                // kept in step by hand, so a column added to one must be added to the other.
                AddSelectParameters(sda.SelectCommand);
                sda.Fill(dtbl);

                return dtbl;
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception carrying only the message of the original
                // error, whether it came from ConnectionManager, the provider or the conversion.
                // Every method in this class wraps its errors the same way.
                throw new System.Exception(ex.Message);
            }
        }
        #endregion "Select"

        #region "Select_"
        /// <summary>
        /// Runs the same filtered query as Select, but loads the result into this object's own
        /// fields and returns the number of rows matched. When that number is 0, the fields keep
        /// their previous values.
        /// </summary>
        public int SelectOwn()
        {
            DataTable dtbl = new DataTable();

            try
            {
                string qWhere = "";

                string selectQuery0 = "SELECT INSTRUMENT_ID,INSTRUMENT_NM,FP_MASTER_TYP,NOTIONAL,PRICE,QUANTITY,CURR,FX_RATE,EFFECTIVE_DT,MATURITY_DT,COMPOSITE_ID,COMPOSITE_TYP,BOOK_CD,BOOKED_DT,CLOSED_DT FROM MAST_FP_INSTRUMENT_TB ";
                qWhere = "WHERE 1=1";
                if (_INSTRUMENT_IDSelectFlag)
                    qWhere = qWhere + " AND INSTRUMENT_ID = @INSTRUMENT_ID";
                if (_INSTRUMENT_NMSelectFlag)
                    qWhere = qWhere + " AND INSTRUMENT_NM = @INSTRUMENT_NM";
                if (_FP_MASTER_TYPSelectFlag)
                    qWhere = qWhere + " AND FP_MASTER_TYP = @FP_MASTER_TYP";
                if (_NOTIONALSelectFlag)
                    qWhere = qWhere + " AND NOTIONAL = @NOTIONAL";
                if (_PRICESelectFlag)
                    qWhere = qWhere + " AND PRICE = @PRICE";
                if (_QUANTITYSelectFlag)
                    qWhere = qWhere + " AND QUANTITY = @QUANTITY";
                if (_CURRSelectFlag)
                    qWhere = qWhere + " AND CURR = @CURR";
                if (_FX_RATESelectFlag)
                    qWhere = qWhere + " AND FX_RATE = @FX_RATE";
                if (_EFFECTIVE_DTSelectFlag)
                    qWhere = qWhere + " AND EFFECTIVE_DT = @EFFECTIVE_DT";
                if (_MATURITY_DTSelectFlag)
                    qWhere = qWhere + " AND MATURITY_DT = @MATURITY_DT";
                if (_COMPOSITE_IDSelectFlag)
                    qWhere = qWhere + " AND COMPOSITE_ID = @COMPOSITE_ID";
                if (_COMPOSITE_TYPSelectFlag)
                    qWhere = qWhere + " AND COMPOSITE_TYP = @COMPOSITE_TYP";
                if (_BOOK_CDSelectFlag)
                    qWhere = qWhere + " AND BOOK_CD = @BOOK_CD";
                if (_BOOKED_DTSelectFlag)
                    qWhere = qWhere + " AND BOOKED_DT = @BOOKED_DT";
                if (_CLOSED_DTSelectFlag)
                    qWhere = qWhere + " AND CLOSED_DT = @CLOSED_DT";

                System.Data.Common.DbDataAdapter sda = ConnectionManager.get_adapter(selectQuery0 + qWhere);
                AddSelectParameters(sda.SelectCommand);
                sda.Fill(dtbl);
                // Each matching row overwrites the fields in turn, so when several rows match, the
                // object ends up holding the last row the adapter returned.
                foreach (DataRow dr in dtbl.Select())
                {
                    // Reads are by position and rely on the SELECT column order above.
                    // Convert.ToString turns a NULL text column into an empty string, while a NULL
                    // in an int or float column makes the Convert call throw.
                    this._INSTRUMENT_ID = System.Convert.ToString(dr[0]);
                    this._INSTRUMENT_NM = System.Convert.ToString(dr[1]);
                    this._FP_MASTER_TYP = System.Convert.ToInt32(dr[2]);
                    this._NOTIONAL = System.Convert.ToDouble(dr[3]);
                    this._PRICE = System.Convert.ToDouble(dr[4]);
                    this._QUANTITY = System.Convert.ToDouble(dr[5]);
                    this._CURR = System.Convert.ToString(dr[6]);
                    this._FX_RATE = System.Convert.ToDouble(dr[7]);
                    this._EFFECTIVE_DT = System.Convert.ToString(dr[8]);
                    this._MATURITY_DT = System.Convert.ToString(dr[9]);
                    this._COMPOSITE_ID = System.Convert.ToString(dr[10]);
                    this._COMPOSITE_TYP = System.Convert.ToInt32(dr[11]);
                    this._BOOK_CD = System.Convert.ToString(dr[12]);
                    this._BOOKED_DT = System.Convert.ToString(dr[13]);
                    this._CLOSED_DT = System.Convert.ToString(dr[14]);
                }
                // Because the loop writes fields and not properties, loading raises no
                // PropertyChanged and sets no select flags. Callers can tell "not found" (0) from
                // "found" (1) or "ambiguous" (more than 1) only through this count.
                return dtbl.Rows.Count;
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }
        #endregion "Select_"

        #region "Insert"
        /// <summary>
        /// Writes all fifteen current property values as a new row. Any null string is sent as an
        /// empty string, not as NULL (see AddParameter).
        /// </summary>
        public Boolean Insert()
        {
            try
            {
                string insertQuery = "INSERT INTO MAST_FP_INSTRUMENT_TB ( INSTRUMENT_ID,INSTRUMENT_NM,FP_MASTER_TYP,NOTIONAL,PRICE,QUANTITY,CURR,FX_RATE,EFFECTIVE_DT,MATURITY_DT,COMPOSITE_ID,COMPOSITE_TYP,BOOK_CD,BOOKED_DT,CLOSED_DT ) VALUES ( @INSTRUMENT_ID,@INSTRUMENT_NM,@FP_MASTER_TYP,@NOTIONAL,@PRICE,@QUANTITY,@CURR,@FX_RATE,@EFFECTIVE_DT,@MATURITY_DT,@COMPOSITE_ID,@COMPOSITE_TYP,@BOOK_CD,@BOOKED_DT,@CLOSED_DT ) ";

                System.Data.IDbCommand insertCommand = ConnectionManager.get_dbcommand(insertQuery);
                AddAllParameters(insertCommand);
                // The table created by TableCreate has no key, so inserting an INSTRUMENT_ID that
                // already exists adds a second row instead of failing.
                insertCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }
        #endregion "Insert"

        #region "InsertFromText"
        /// <summary>
        /// Parses one delimited record in table column order, assigns it through the property
        /// setters, and inserts it. For example, with delimiter ',', the third field "410" becomes
        /// FP_MASTER_TYP 410 and the fourth field "1000000" becomes NOTIONAL 1000000.0.
        /// </summary>
        public Boolean InsertFromText(string line, char delimiter)
        {
            try
            {
                // Fields after the fifteenth are ignored. With fewer than fifteen fields the array
                // index throws, and if the throw happens partway through, the properties already
                // assigned keep their new values.
                string[] values = line.Split(delimiter);

                // Going through the setters rather than the fields means every column's select
                // flag becomes true, so a later Select on this instance filters on all fifteen
                // values.
                this.INSTRUMENT_ID = values[0];
                this.INSTRUMENT_NM = values[1];
                this.FP_MASTER_TYP = Convert.ToInt32(values[2]);
                this.NOTIONAL = Convert.ToDouble(values[3]);
                this.PRICE = Convert.ToDouble(values[4]);
                this.QUANTITY = Convert.ToDouble(values[5]);
                this.CURR = values[6];
                this.FX_RATE = Convert.ToDouble(values[7]);
                this.EFFECTIVE_DT = values[8];
                this.MATURITY_DT = values[9];
                this.COMPOSITE_ID = values[10];
                this.COMPOSITE_TYP = Convert.ToInt32(values[11]);
                this.BOOK_CD = values[12];
                this.BOOKED_DT = values[13];
                this.CLOSED_DT = values[14];

                Insert();

                return true;
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        #endregion

        #region "UPDATE"

        /// <summary>
        /// Rewrites every column of each row whose INSTRUMENT_ID equals the current INSTRUMENT_ID
        /// and returns the affected-row count: 0 when none match, and more than 1 when the ID
        /// appears on several rows.
        /// </summary>
        public int Update()
        {
            try
            {
                // @INSTRUMENT_ID appears in both SET and WHERE with the same value, so this method
                // cannot change a row's ID; it only rewrites the other fourteen columns of the
                // rows found by that ID.
                string updateQuery = "UPDATE MAST_FP_INSTRUMENT_TB SET INSTRUMENT_ID = @INSTRUMENT_ID,INSTRUMENT_NM = @INSTRUMENT_NM,FP_MASTER_TYP = @FP_MASTER_TYP,NOTIONAL = @NOTIONAL,PRICE = @PRICE,QUANTITY = @QUANTITY,CURR = @CURR,FX_RATE = @FX_RATE,EFFECTIVE_DT = @EFFECTIVE_DT,MATURITY_DT = @MATURITY_DT,COMPOSITE_ID = @COMPOSITE_ID,COMPOSITE_TYP = @COMPOSITE_TYP,BOOK_CD = @BOOK_CD,BOOKED_DT = @BOOKED_DT,CLOSED_DT = @CLOSED_DT WHERE INSTRUMENT_ID = @INSTRUMENT_ID  ";

                System.Data.IDbCommand updateCommand = ConnectionManager.get_dbcommand(updateQuery);
                AddAllParameters(updateCommand);
                return updateCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }
        #endregion "UPDATE"

        #region "Delete"
        /// <summary>
        /// Deletes only rows whose fifteen columns all equal the current property values, and
        /// returns true whenever the statement runs, even if no row was removed.
        /// </summary>
        public Boolean Delete()
        {
            try
            {
                // Null properties are sent as empty strings, and an equality test against a NULL
                // column is never true in SQL, so a row with any NULL column cannot be removed
                // this way; DeleteInst matches on the ID alone.
                string deleteQuery = "DELETE FROM MAST_FP_INSTRUMENT_TB WHERE INSTRUMENT_ID = @INSTRUMENT_ID AND INSTRUMENT_NM = @INSTRUMENT_NM AND FP_MASTER_TYP = @FP_MASTER_TYP AND NOTIONAL = @NOTIONAL AND PRICE = @PRICE AND QUANTITY = @QUANTITY AND CURR = @CURR AND FX_RATE = @FX_RATE AND EFFECTIVE_DT = @EFFECTIVE_DT AND MATURITY_DT = @MATURITY_DT AND COMPOSITE_ID = @COMPOSITE_ID AND COMPOSITE_TYP = @COMPOSITE_TYP AND BOOK_CD = @BOOK_CD AND BOOKED_DT = @BOOKED_DT AND CLOSED_DT = @CLOSED_DT  ";

                System.Data.IDbCommand deleteCommand = ConnectionManager.get_dbcommand(deleteQuery);
                AddAllParameters(deleteCommand);
                deleteCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Removes every row but keeps the table and its definition; TableDelete drops the table
        /// itself.
        /// </summary>
        public static void TableClear()
        {
            try
            {
                string deleteQuery = "DELETE FROM MAST_FP_INSTRUMENT_TB ";
                System.Data.IDbCommand deleteCommand = ConnectionManager.get_dbcommand(deleteQuery);
                deleteCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        #endregion "Delete"


        /// <summary>
        /// Builds an object from a row by column position, expecting the fifteen-column order used
        /// by Select. Rows from SelectHasCurrency and SelectAliveInstruments hold only thirteen
        /// columns in a different order, so they do not fit this layout.
        /// </summary>
        public static clsMAST_FP_INSTRUMENT_TB Create(DataRow dr)
        {
            try
            {
                // Values go straight into the fields, so the result has every select flag false
                // and no event is raised while it is filled.
                clsMAST_FP_INSTRUMENT_TB clsMAST_FP_INSTRUMENT_TBRtn = new clsMAST_FP_INSTRUMENT_TB();
                clsMAST_FP_INSTRUMENT_TBRtn._INSTRUMENT_ID = System.Convert.ToString(dr[0]);
                clsMAST_FP_INSTRUMENT_TBRtn._INSTRUMENT_NM = System.Convert.ToString(dr[1]);
                clsMAST_FP_INSTRUMENT_TBRtn._FP_MASTER_TYP = System.Convert.ToInt32(dr[2]);
                clsMAST_FP_INSTRUMENT_TBRtn._NOTIONAL = System.Convert.ToDouble(dr[3]);
                clsMAST_FP_INSTRUMENT_TBRtn._PRICE = System.Convert.ToDouble(dr[4]);
                clsMAST_FP_INSTRUMENT_TBRtn._QUANTITY = System.Convert.ToDouble(dr[5]);
                clsMAST_FP_INSTRUMENT_TBRtn._CURR = System.Convert.ToString(dr[6]);
                clsMAST_FP_INSTRUMENT_TBRtn._FX_RATE = System.Convert.ToDouble(dr[7]);
                clsMAST_FP_INSTRUMENT_TBRtn._EFFECTIVE_DT = System.Convert.ToString(dr[8]);
                clsMAST_FP_INSTRUMENT_TBRtn._MATURITY_DT = System.Convert.ToString(dr[9]);
                clsMAST_FP_INSTRUMENT_TBRtn._COMPOSITE_ID = System.Convert.ToString(dr[10]);
                clsMAST_FP_INSTRUMENT_TBRtn._COMPOSITE_TYP = System.Convert.ToInt32(dr[11]);
                clsMAST_FP_INSTRUMENT_TBRtn._BOOK_CD = System.Convert.ToString(dr[12]);
                clsMAST_FP_INSTRUMENT_TBRtn._BOOKED_DT = System.Convert.ToString(dr[13]);
                clsMAST_FP_INSTRUMENT_TBRtn._CLOSED_DT = System.Convert.ToString(dr[14]);
                return clsMAST_FP_INSTRUMENT_TBRtn;
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Copies the fifteen values but not the select flags, so the copy starts unfiltered:
        /// Select on it returns the whole table until its properties are assigned.
        /// </summary>
        public clsMAST_FP_INSTRUMENT_TB Clone()
        {
            try
            {
                clsMAST_FP_INSTRUMENT_TB clsMAST_FP_INSTRUMENT_TBRtn = new clsMAST_FP_INSTRUMENT_TB();
                clsMAST_FP_INSTRUMENT_TBRtn._INSTRUMENT_ID = this._INSTRUMENT_ID;
                clsMAST_FP_INSTRUMENT_TBRtn._INSTRUMENT_NM = this._INSTRUMENT_NM;
                clsMAST_FP_INSTRUMENT_TBRtn._FP_MASTER_TYP = this._FP_MASTER_TYP;
                clsMAST_FP_INSTRUMENT_TBRtn._NOTIONAL = this._NOTIONAL;
                clsMAST_FP_INSTRUMENT_TBRtn._PRICE = this._PRICE;
                clsMAST_FP_INSTRUMENT_TBRtn._QUANTITY = this._QUANTITY;
                clsMAST_FP_INSTRUMENT_TBRtn._CURR = this._CURR;
                clsMAST_FP_INSTRUMENT_TBRtn._FX_RATE = this._FX_RATE;
                clsMAST_FP_INSTRUMENT_TBRtn._EFFECTIVE_DT = this._EFFECTIVE_DT;
                clsMAST_FP_INSTRUMENT_TBRtn._MATURITY_DT = this._MATURITY_DT;
                clsMAST_FP_INSTRUMENT_TBRtn._COMPOSITE_ID = this._COMPOSITE_ID;
                clsMAST_FP_INSTRUMENT_TBRtn._COMPOSITE_TYP = this._COMPOSITE_TYP;
                clsMAST_FP_INSTRUMENT_TBRtn._BOOK_CD = this._BOOK_CD;
                clsMAST_FP_INSTRUMENT_TBRtn._BOOKED_DT = this._BOOKED_DT;
                clsMAST_FP_INSTRUMENT_TBRtn._CLOSED_DT = this._CLOSED_DT;
                return clsMAST_FP_INSTRUMENT_TBRtn;
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Creates the table with fixed-width NChar(8) date columns and an NChar(3) currency
        /// column, and with no key or NOT NULL constraint. Throws if the table already exists.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                // The dates are eight-character strings. SelectAliveInstruments compares them as
                // text, which orders them correctly only while every value has the same yyyyMMdd
                // form.
                string createTable = "CREATE TABLE MAST_FP_INSTRUMENT_TB ( " +
                                      " INSTRUMENT_ID NVarChar(12), " +
                                      " INSTRUMENT_NM NVarChar(50), " +
                                      " FP_MASTER_TYP Int, " +
                                      " NOTIONAL Float, " +
                                      " PRICE Float, " +
                                      " QUANTITY Float," +
                                      " CURR NChar(3), " +
                                      " FX_RATE Float, " +
                                      " EFFECTIVE_DT NChar(8), " +
                                      " MATURITY_DT NChar(8), " +
                                      " COMPOSITE_ID NVarChar(12), " +
                                      " COMPOSITE_TYP Int, " +
                                      " BOOK_CD NVarChar(12), " +
                                      " BOOKED_DT NChar(8), " +
                                      " CLOSED_DT NChar(8)" +
                                " ) ";

                System.Data.IDbCommand commandCreateTable = ConnectionManager.get_dbcommand(createTable);
                return commandCreateTable.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }

        }

        /// <summary>
        /// Same column layout as TableCreate, except that the currency and the four date columns
        /// use Char instead of NChar.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                string createTable = "CREATE TABLE MAST_FP_INSTRUMENT_TB ( " +
                                      " INSTRUMENT_ID NVarChar(12), " +
                                      " INSTRUMENT_NM NVarChar(50), " +
                                      " FP_MASTER_TYP Int, " +
                                      " NOTIONAL Float, " +
                                      " PRICE Float, " +
                                      " QUANTITY Float," +
                                      " CURR Char(3), " +
                                      " FX_RATE Float, " +
                                      " EFFECTIVE_DT Char(8), " +
                                      " MATURITY_DT Char(8), " +
                                      " COMPOSITE_ID NVarChar(12), " +
                                      " COMPOSITE_TYP Int, " +
                                      " BOOK_CD NVarChar(12), " +
                                      " BOOKED_DT Char(8), " +
                                      " CLOSED_DT Char(8)" +
                                " ) ";

                System.Data.IDbCommand commandCreateTable = ConnectionManager.get_dbcommand(createTable);
                return commandCreateTable.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }

        }

        /// <summary>
        /// Drops the table with its data; TableCreate or TableCreate_MariaDB must run again before
        /// any other query here can succeed.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                string deleteQuery = "DROP TABLE MAST_FP_INSTRUMENT_TB";
                System.Data.IDbCommand deleteCommand = ConnectionManager.get_dbcommand(deleteQuery);
                return deleteCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }

        }

        /// <summary>
        /// Backing value for TotalNotional_; the getter overwrites it each time it runs.
        /// </summary>
        private double totalNotional_;

        /// <summary>
        /// The getter always recomputes from NOTIONAL, PRICE, QUANTITY and FP_MASTER_TYP, so a
        /// value stored through the setter is replaced by the next read and is never returned.
        /// </summary>
        public double TotalNotional_
        {
            get
            {
                // Futures multiply in PRICE; every other type ignores it. For example, NOTIONAL
                // 250000, PRICE 300 and QUANTITY -2 give |250000 × 300 × -2| = 150000000, while a
                // non-futures row with NOTIONAL 1000000 and QUANTITY -3 gives 3000000. Math.Abs
                // makes the result non-negative whatever the sign of QUANTITY.
                if (this.FP_MASTER_TYP == (int)FP_MASTER_TYP_Type.Kospi200_IndexFutures)
                    totalNotional_ = Math.Abs(this.NOTIONAL * this.PRICE * this.QUANTITY);
                else
                    totalNotional_ = Math.Abs(this.NOTIONAL * this.QUANTITY);
                return totalNotional_;
            }

            set
            {
                totalNotional_ = value;
            }
        }

        #region "SelectHasCurrency"
        /// <summary>
        /// Ignores the instance's property values and select flags and binds only its two
        /// arguments. It returns thirteen columns, without COMPOSITE_ID and COMPOSITE_TYP.
        /// </summary>
        public DataTable SelectHasCurrency(string currency, string book_cd)
        {
            DataTable dtbl = new DataTable();
            try
            {
                string qWhere = "";

                string selectQuery0 = "SELECT INSTRUMENT_ID,INSTRUMENT_NM,FP_MASTER_TYP,NOTIONAL,PRICE,QUANTITY,CURR,FX_RATE,EFFECTIVE_DT,MATURITY_DT,BOOK_CD,BOOKED_DT,CLOSED_DT FROM MAST_FP_INSTRUMENT_TB ";
                // BOOK_CD is compared as text, so "<=" follows string order rather than numeric
                // order. SUBSTRING is 1-based and takes characters 4 to 6 of the ID: for
                // "ABCUSD001" it yields "USD", which must equal the currency argument exactly.
                qWhere = "WHERE BOOK_CD <= @BOOK_CD " +
                         "AND SUBSTRING(INSTRUMENT_ID,4,3) = @CURRENCY";

                System.Data.Common.DbDataAdapter sda = ConnectionManager.get_adapter(selectQuery0 + qWhere);
                // A null currency or book_cd is bound as an empty string.
                AddParameter(sda.SelectCommand, "@BOOK_CD", book_cd);
                AddParameter(sda.SelectCommand, "@CURRENCY", currency);
                sda.Fill(dtbl);

                return dtbl;
            }

            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }


        /// <summary>
        /// Formats the date as an eight-digit yyyyMMdd string so that it compares the same way as
        /// the stored NChar(8) columns.
        /// </summary>
        public DataTable SelectAliveInstruments(DateTime dateTime)
        {
            string dateStr = dateTime.ToString("yyyyMMdd");
            return SelectAliveInstruments(dateStr);
        }

        /// <summary>
        /// Returns the rows that are live on the given day. A row qualifies when it was booked on
        /// or before that day and both its maturity and its close fall on or after it, with all
        /// three bounds inclusive. Like SelectHasCurrency, it returns thirteen columns.
        /// </summary>
        public DataTable SelectAliveInstruments(string dateStr)
        {
            DataTable dtbl = new DataTable();
            try
            {
                string qWhere = "";

                string selectQuery0 = "SELECT INSTRUMENT_ID,INSTRUMENT_NM,FP_MASTER_TYP,NOTIONAL,PRICE,QUANTITY,CURR,FX_RATE,EFFECTIVE_DT,MATURITY_DT,BOOK_CD,BOOKED_DT,CLOSED_DT FROM MAST_FP_INSTRUMENT_TB ";
                // The comparisons are on text, which matches chronological order only for
                // eight-digit yyyyMMdd values. A row whose CLOSED_DT is NULL or empty fails
                // "CLOSED_DT >= @DATE_STR", so a position still open must carry a closing date at
                // or after the queried day to be returned.
                qWhere = "WHERE BOOKED_DT <= @DATE_STR " +
                         "AND MATURITY_DT >= @DATE_STR " +
                         "AND CLOSED_DT >= @DATE_STR";


                System.Data.Common.DbDataAdapter sda = ConnectionManager.get_adapter(selectQuery0 + qWhere);
                AddParameter(sda.SelectCommand, "@DATE_STR", dateStr);
                sda.Fill(dtbl);

                return dtbl;
            }

            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }
        #endregion "SelectHasCurrency"

        #region update BOOK_CD from MAST_FP_INSTRUMENT_TB
        /// <summary>
        /// Changes only BOOK_CD, on every row whose INSTRUMENT_ID equals the current INSTRUMENT_ID,
        /// and returns the number of rows changed.
        /// </summary>
        public int UpdateBook()
        {
            try
            {
                string updateQuery = "UPDATE MAST_FP_INSTRUMENT_TB SET BOOK_CD = @BOOK_CD WHERE INSTRUMENT_ID = @INSTRUMENT_ID ";

                System.Data.IDbCommand updateCommand = ConnectionManager.get_dbcommand(updateQuery);
                AddParameter(updateCommand, "@INSTRUMENT_ID", INSTRUMENT_ID);
                AddParameter(updateCommand, "@BOOK_CD", BOOK_CD);
                return updateCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }
        #endregion

        #region delete INSTRUMENT_ID

        /// <summary>
        /// Removes every row with the given ID, whatever its other columns hold, and returns true
        /// whenever the statement runs, even if nothing matched.
        /// </summary>
        public bool DeleteInst(string instID)
        {
            try
            {
                string deleteQuery = "DELETE FROM  MAST_FP_INSTRUMENT_TB WHERE INSTRUMENT_ID = @INSTRUMENT_ID ";

                System.Data.IDbCommand deleteCommand = ConnectionManager.get_dbcommand(deleteQuery);
                AddParameter(deleteCommand, "@INSTRUMENT_ID", instID);
                deleteCommand.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }


        #endregion

        #region "Parameters"

        /// <summary>
        /// Creates the parameter through the command itself, so it matches whichever provider
        /// ConnectionManager chose, and leaves the database type to be inferred from the value.
        /// </summary>
        private static void AddParameter(System.Data.IDbCommand command, string name, object value)
        {
            System.Data.IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value is replaced with an empty string, so a null string property is stored
            // and matched as '' rather than as NULL. Numeric properties are value types and are
            // never null here.
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Binds all fifteen columns whatever the select flags say. Insert, Update and Delete each
        /// use every one of these names in their SQL.
        /// </summary>
        private void AddAllParameters(System.Data.IDbCommand command)
        {
            AddParameter(command, "@INSTRUMENT_ID", INSTRUMENT_ID);
            AddParameter(command, "@INSTRUMENT_NM", INSTRUMENT_NM);
            AddParameter(command, "@FP_MASTER_TYP", FP_MASTER_TYP);
            AddParameter(command, "@NOTIONAL", NOTIONAL);
            AddParameter(command, "@PRICE", PRICE);
            AddParameter(command, "@QUANTITY", QUANTITY);
            AddParameter(command, "@CURR", CURR);
            AddParameter(command, "@FX_RATE", FX_RATE);
            AddParameter(command, "@EFFECTIVE_DT", EFFECTIVE_DT);
            AddParameter(command, "@MATURITY_DT", MATURITY_DT);
            AddParameter(command, "@COMPOSITE_ID", COMPOSITE_ID);
            AddParameter(command, "@COMPOSITE_TYP", COMPOSITE_TYP);
            AddParameter(command, "@BOOK_CD", BOOK_CD);
            AddParameter(command, "@BOOKED_DT", BOOKED_DT);
            AddParameter(command, "@CLOSED_DT", CLOSED_DT);
        }

        /// <summary>
        /// Binds only the columns whose flag is set, mirroring the conditions that Select and
        /// SelectOwn add to the WHERE clause, and reads the fields directly so that binding raises
        /// no change events.
        /// </summary>
        private void AddSelectParameters(System.Data.IDbCommand command)
        {
            if (_INSTRUMENT_IDSelectFlag)
                AddParameter(command, "@INSTRUMENT_ID", _INSTRUMENT_ID);
            if (_INSTRUMENT_NMSelectFlag)
                AddParameter(command, "@INSTRUMENT_NM", _INSTRUMENT_NM);
            if (_FP_MASTER_TYPSelectFlag)
                AddParameter(command, "@FP_MASTER_TYP", _FP_MASTER_TYP);
            if (_NOTIONALSelectFlag)
                AddParameter(command, "@NOTIONAL", _NOTIONAL);
            if (_PRICESelectFlag)
                AddParameter(command, "@PRICE", _PRICE);
            if (_QUANTITYSelectFlag)
                AddParameter(command, "@QUANTITY", _QUANTITY);
            if (_CURRSelectFlag)
                AddParameter(command, "@CURR", _CURR);
            if (_FX_RATESelectFlag)
                AddParameter(command, "@FX_RATE", _FX_RATE);
            if (_EFFECTIVE_DTSelectFlag)
                AddParameter(command, "@EFFECTIVE_DT", _EFFECTIVE_DT);
            if (_MATURITY_DTSelectFlag)
                AddParameter(command, "@MATURITY_DT", _MATURITY_DT);
            if (_COMPOSITE_IDSelectFlag)
                AddParameter(command, "@COMPOSITE_ID", _COMPOSITE_ID);
            if (_COMPOSITE_TYPSelectFlag)
                AddParameter(command, "@COMPOSITE_TYP", _COMPOSITE_TYP);
            if (_BOOK_CDSelectFlag)
                AddParameter(command, "@BOOK_CD", _BOOK_CD);
            if (_BOOKED_DTSelectFlag)
                AddParameter(command, "@BOOKED_DT", _BOOKED_DT);
            if (_CLOSED_DTSelectFlag)
                AddParameter(command, "@CLOSED_DT", _CLOSED_DT);
        }

        #endregion "Parameters"

    }//end of class
    #endregion "clsMAST_FP_INSTRUMENT_TB"

}
