/*
 * Maps one row of the LORVIVIO_FP_CASHFLOWRESULT_TB table to an object with one property per
 * column, and runs that table's SQL: filtered select, insert, update, delete, create, clear and
 * drop. Each property setter stores its value, marks a matching select flag and raises
 * PropertyChanged. Select and SelectOwn turn every marked flag into an equality condition, while
 * the insert, update and delete statements bind all properties through AddParameters. Rows read
 * back by SelectOwn, Create and SelectOwn_CashNPVSum are written straight into the backing fields,
 * so they set no flags and raise no events. Commands and adapters come from ConnectionManager, and
 * every failure is rethrown as a plain Exception carrying only the message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Data.Common;
using System.ComponentModel;

namespace DatabaseLayer
{
    // 配当ｷｬｯｼｭﾌﾛｰのマネージクラス
    public class clsLORVIVIO_FP_CASHFLOWRESULT_TB : INotifyPropertyChanged
    {
        #region 変数
        /// <summary>
        /// Backing delegate for PropertyChanged. It is replaced only through the compare-and-swap
        /// loops in the event accessors, and it is copied to a local before it is invoked.
        /// </summary>
        private PropertyChangedEventHandler p;

        /// <summary>
        /// Each column has a backing field and a flag. The flag starts false, becomes true the
        /// first time the property setter runs, and is never reset anywhere in this class, so it
        /// records which columns Select and SelectOwn filter on.
        /// </summary>
        private string _FP_CASHFLOW_RESULT_ID; // 配当ﾘｽﾄＩＤ
        private bool   _FP_CASHFLOW_RESULT_IDSelectFlag = false; // 配当ﾘｽﾄＩＤのセレクトフラグ
        
        private double _NOTIONAL; // 想定元本
        private bool   _NOTIONALSelectFlag = false; // 想定元本のセレクトフラグ
        
        private string _CALC_DT; // 計算基準日
        private bool   _CALC_DTSelectFlag = false; // 計算基準日のセレクトフラグ
        
        private string _CASHFLOW_DT; // ｷｬｯｼｭﾌﾛｰ日
        private bool   _CASHFLOW_DTSelectFlag = false; // ｷｬｯｼｭﾌﾛｰ日のセレクトフラグ
        
        private int    _CASHFLOW_TYP; // ｷｬｯｼｭﾌﾛｰ種別 - [INDIV_1]
        private bool   _CASHFLOW_TYPSelectFlag = false; // ｷｬｯｼｭﾌﾛｰ種別のセレクトフラグ
        
        private int    _SEQ; // SEQ
        private bool   _SEQSelectFlag = false; // SEQのセレクトフラグ
        
        private string _INSTRUMENT_ID; // 銘柄ID
        private bool   _INSTRUMENT_IDSelectFlag = false; // 銘柄IDのセレクトフラグ
        
        private int    _INSTRUMENT_TYP; // 銘柄ﾀｲﾌﾟ - [INDIV_2]
        private bool   _INSTRUMENT_TYPSelectFlag = false; // 銘柄ﾀｲﾌﾟのセレクトフラグ
        
        private int    _PAY_REC; // Pay/Rec - [INDIV_8]
        private bool   _PAY_RECSelectFlag = false; // Pay/Recのセレクトフラグ
        
        private string _DAYCOUNTER; // ﾃﾞｲｶｳﾝﾄ
        private bool   _DAYCOUNTERSelectFlag = false; // ﾃﾞｲｶｳﾝﾄのセレクトフラグ
        
        private double _CASHFLOW; // ｷｬｯｼｭﾌﾛｰ
        private bool   _CASHFLOWSelectFlag = false; // ｷｬｯｼｭﾌﾛｰのセレクトフラグ
        
        private double _YEARFRAC; // ﾀｲﾑﾌｧｸﾀｰ
        private bool   _YEARFRACSelectFlag = false; // ﾀｲﾑﾌｧｸﾀｰのセレクトフラグ
        
        private double _RATE; // 利率
        private bool   _RATESelectFlag = false; // 利率のセレクトフラグ
        
        private double _ACCRUAL; // ﾃﾞｨﾋﾞﾃﾞﾝﾄ経過ﾚｰﾄ
        private bool   _ACCRUALSelectFlag = false; // ﾃﾞｨﾋﾞﾃﾞﾝﾄ経過ﾚｰﾄのセレクトフラグ
        
        private double _DISCOUNT_FACTOR; // 割引係数
        private bool   _DISCOUNT_FACTORSelectFlag = false; // 割引係数のセレクトフラグ
        
        private double _NPV; // NPV
        private bool   _NPVSelectFlag = false; // NPVのセレクトフラグ
        
        private int    _CALCULATED_FLAG; // ﾃﾞﾘﾊﾞﾃｨﾌﾞ計算済みﾌﾗｸﾞ
        private bool   _CALCULATED_FLAGSelectFlag = false; // ﾃﾞﾘﾊﾞﾃｨﾌﾞ計算済みﾌﾗｸﾞのセレクトフラグ
        
        private string _CALCULATED_TIME; // 計算ﾀｲﾑｽﾀﾝﾌﾟ
        private bool   _CALCULATED_TIMESelectFlag = false; // 計算ﾀｲﾑｽﾀﾝﾌﾟのセレクトフラグ
        
        private int    _CALCULATE_TYP; // 計算種別 - [INDIV_12]
        private bool   _CALCULATE_TYPSelectFlag = false; // 計算種別のセレクトフラグ
        
        #endregion
        
        #region 定数

        /// <summary>
        /// Sign convention for the Pay/Rec column. SelectOwn_CashNPVSum casts the chosen member to
        /// int before binding it, so Pay filters on -1 and Rec on 1.
        /// </summary>
        public enum PAY_REC_Type
        {
            Pay = -1,
            Rec = 1,
        }

        #endregion

        // コンストラクタ
        public clsLORVIVIO_FP_CASHFLOWRESULT_TB()
        {
        }

        /// <summary>
        /// Custom accessors keep the subscriber list in p and change it with lock-free
        /// compare-and-swap loops, so concurrent subscribe and unsubscribe calls do not overwrite
        /// each other.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Take a snapshot of the current delegate. Each pass builds a new combined
                // delegate from that snapshot rather than changing the shared one in place.
                PropertyChangedEventHandler h = p;
                PropertyChangedEventHandler h1;
                do
                {
                    h1 = h;
                    PropertyChangedEventHandler h2 = (PropertyChangedEventHandler)
                                                         Delegate.Combine(h1, value);
                    // CompareExchange stores h2 into p only if p still equals h1, and it returns
                    // what p held. If another thread changed p meanwhile, h differs from h1 and
                    // the loop retries with the newer delegate, so no concurrent subscription is
                    // lost.
                    h = System.Threading.Interlocked.
                            CompareExchange<PropertyChangedEventHandler>(
                               ref p, h2, h1);
                } while (h != h1);
            }
            remove
            {
                // This is the same loop as add, but using Delegate.Remove. Removing a handler that
                // was never added leaves the list unchanged, and removing the last handler leaves
                // p null.
                PropertyChangedEventHandler h = p;
                PropertyChangedEventHandler h1;
                do
                {
                    h1 = h;
                    PropertyChangedEventHandler h2 = (PropertyChangedEventHandler)
                                                         Delegate.Remove(h1, value);
                    h = System.Threading.Interlocked.
                            CompareExchange<PropertyChangedEventHandler>(
                               ref p, h2, h1);
                } while (h != h1);
            }
        }

        /// <summary>
        /// Called by every property setter after it stores its value, passing the column name as
        /// the property name.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Copying p into a local means that a handler removed on another thread after the null
            // check cannot turn the call into a null invocation. Handlers run synchronously on the
            // calling thread, in the order they were added.
            PropertyChangedEventHandler handler = p;
 
            if (handler != null)
            {
                PropertyChangedEventArgs e = new PropertyChangedEventArgs(propertyName);
                handler(this, e);
            }
        }        

        // コマンドにパラメータを追加します。null は空文字として扱います。
        private static void AddParameter(IDbCommand command, string name, object value)
        {
            // Parameters are created through the IDbCommand interface, so this code depends only
            // on that interface and not on a specific provider. The name keeps its @ prefix to
            // match the placeholders in the SQL text.
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            // A null value, which only the string properties can hold, is sent as an empty string.
            // An unset string property therefore filters on or writes '' rather than NULL, while
            // numeric values are boxed as they are.
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        // クラスの全項目をコマンドのパラメータとして追加します。
        private void AddParameters(IDbCommand command)
        {
            // All nineteen columns are bound on every call, whatever the SQL text refers to. These
            // names must stay identical to the @ placeholders in Select, SelectOwn, Insert,
            // Update, UpdateCashFlow and Delete, since each of those statements draws its values
            // from this list.
            AddParameter(command, "@FP_CASHFLOW_RESULT_ID", FP_CASHFLOW_RESULT_ID);
            // Values are read through the getters, so fields never assigned contribute their
            // defaults: 0 for numbers and, via AddParameter, '' for strings.
            AddParameter(command, "@NOTIONAL", NOTIONAL);
            AddParameter(command, "@CALC_DT", CALC_DT);
            AddParameter(command, "@CASHFLOW_DT", CASHFLOW_DT);
            AddParameter(command, "@CASHFLOW_TYP", CASHFLOW_TYP);
            AddParameter(command, "@SEQ", SEQ);
            AddParameter(command, "@INSTRUMENT_ID", INSTRUMENT_ID);
            AddParameter(command, "@INSTRUMENT_TYP", INSTRUMENT_TYP);
            AddParameter(command, "@PAY_REC", PAY_REC);
            AddParameter(command, "@DAYCOUNTER", DAYCOUNTER);
            AddParameter(command, "@CASHFLOW", CASHFLOW);
            AddParameter(command, "@YEARFRAC", YEARFRAC);
            AddParameter(command, "@RATE", RATE);
            AddParameter(command, "@ACCRUAL", ACCRUAL);
            AddParameter(command, "@DISCOUNT_FACTOR", DISCOUNT_FACTOR);
            AddParameter(command, "@NPV", NPV);
            AddParameter(command, "@CALCULATED_FLAG", CALCULATED_FLAG);
            AddParameter(command, "@CALCULATED_TIME", CALCULATED_TIME);
            AddParameter(command, "@CALCULATE_TYP", CALCULATE_TYP);
        }

        #region プロパティ
        public static SqlConnection SqlConnection_ { get; set; }
        public static SqlTransaction SqlTransaction_ { get; set; }

        // 配当ﾘｽﾄＩＤ
        public string FP_CASHFLOW_RESULT_ID
        {
            get
            {
                return _FP_CASHFLOW_RESULT_ID;
            }
            set
            {
                // Marking the flag is what turns this column into a Select or SelectOwn filter.
                // Assigning null still marks it, and the filter then compares against ''.
                _FP_CASHFLOW_RESULT_IDSelectFlag = true;
                _FP_CASHFLOW_RESULT_ID = value;
                RaisePropertyChangedEvent("FP_CASHFLOW_RESULT_ID");
            }
        }
        
        // 想定元本
        public double NOTIONAL
        {
            get
            {
                return _NOTIONAL;
            }
            set
            {
                // Any assignment marks the filter, including 0, so setting NOTIONAL to 0 restricts
                // Select to rows whose notional is exactly 0. Double filters compare exactly, with
                // no tolerance.
                _NOTIONALSelectFlag = true;
                _NOTIONAL = value;
                RaisePropertyChangedEvent("NOTIONAL");
            }
        }
        
        // 計算基準日
        public string CALC_DT
        {
            get
            {
                return _CALC_DT;
            }
            set
            {
                // Kept as a string. TableCreate sizes the column at eight characters, and
                // SelectOwn_CashNPVSum compares it with a date formatted as yyyyMMdd, so stored
                // values are expected in that form.
                _CALC_DTSelectFlag = true;
                _CALC_DT = value;
                RaisePropertyChangedEvent("CALC_DT");
            }
        }
        
        // ｷｬｯｼｭﾌﾛｰ日
        public string CASHFLOW_DT
        {
            get
            {
                return _CASHFLOW_DT;
            }
            set
            {
                _CASHFLOW_DTSelectFlag = true;
                _CASHFLOW_DT = value;
                RaisePropertyChangedEvent("CASHFLOW_DT");
            }
        }
        
        // ｷｬｯｼｭﾌﾛｰ種別
        public int CASHFLOW_TYP // - [INDIV_1]
        {
            get
            {
                return _CASHFLOW_TYP;
            }
            set
            {
                _CASHFLOW_TYPSelectFlag = true;
                _CASHFLOW_TYP = value;
                RaisePropertyChangedEvent("CASHFLOW_TYP");
            }
        }

        // SEQ
        public int SEQ
        {
            get
            {
                return _SEQ;
            }
            set
            {
                // SEQ, together with CALC_DT and INSTRUMENT_ID, forms the row locator used by
                // Update and UpdateCashFlow.
                _SEQSelectFlag = true;
                _SEQ = value;
                RaisePropertyChangedEvent("SEQ");
            }
        }
        
        // 銘柄ID
        public string INSTRUMENT_ID
        {
            get
            {
                return _INSTRUMENT_ID;
            }
            set
            {
                // INSTRUMENT_ID is part of the Update locator. DeleteInst and DeleteInstDate
                // filter on it too, but they take the value from their arguments rather than from
                // this property.
                _INSTRUMENT_IDSelectFlag = true;
                _INSTRUMENT_ID = value;
                RaisePropertyChangedEvent("INSTRUMENT_ID");
            }
        }

        // 銘柄ﾀｲﾌﾟ
        public int INSTRUMENT_TYP // - [INDIV_2]
        {
            get
            {
                return _INSTRUMENT_TYP;
            }
            set
            {
                _INSTRUMENT_TYPSelectFlag = true;
                _INSTRUMENT_TYP = value;
                RaisePropertyChangedEvent("INSTRUMENT_TYP");
            }
        }

        // Pay/Rec
        public int PAY_REC // - [INDIV_8]
        {
            get
            {
                return _PAY_REC;
            }
            set
            {
                // Holds -1 or 1 when taken from PAY_REC_Type, although the setter accepts any int.
                _PAY_RECSelectFlag = true;
                _PAY_REC = value;
                RaisePropertyChangedEvent("PAY_REC");
            }
        }

        // ﾃﾞｲｶｳﾝﾄ
        public string DAYCOUNTER
        {
            get
            {
                return _DAYCOUNTER;
            }
            set
            {
                _DAYCOUNTERSelectFlag = true;
                _DAYCOUNTER = value;
                RaisePropertyChangedEvent("DAYCOUNTER");
            }
        }

        // ｷｬｯｼｭﾌﾛｰ
        public double CASHFLOW
        {
            get
            {
                return _CASHFLOW;
            }
            set
            {
                _CASHFLOWSelectFlag = true;
                _CASHFLOW = value;
                RaisePropertyChangedEvent("CASHFLOW");
            }
        }
        
        // ﾀｲﾑﾌｧｸﾀｰ
        public double YEARFRAC
        {
            get
            {
                return _YEARFRAC;
            }
            set
            {
                _YEARFRACSelectFlag = true;
                _YEARFRAC = value;
                RaisePropertyChangedEvent("YEARFRAC");
            }
        }
        
        // 利率
        public double RATE
        {
            get
            {
                return _RATE;
            }
            set
            {
                _RATESelectFlag = true;
                _RATE = value;
                RaisePropertyChangedEvent("RATE");
            }
        }
        
        // ﾃﾞｨﾋﾞﾃﾞﾝﾄ経過ﾚｰﾄ
        public double ACCRUAL
        {
            get
            {
                return _ACCRUAL;
            }
            set
            {
                _ACCRUALSelectFlag = true;
                _ACCRUAL = value;
                RaisePropertyChangedEvent("ACCRUAL");
            }
        }
        
        // 割引係数
        public double DISCOUNT_FACTOR
        {
            get
            {
                return _DISCOUNT_FACTOR;
            }
            set
            {
                _DISCOUNT_FACTORSelectFlag = true;
                _DISCOUNT_FACTOR = value;
                RaisePropertyChangedEvent("DISCOUNT_FACTOR");
            }
        }
        
        // NPV
        public double NPV
        {
            get
            {
                return _NPV;
            }
            set
            {
                _NPVSelectFlag = true;
                _NPV = value;
                RaisePropertyChangedEvent("NPV");
            }
        }

        // ﾃﾞﾘﾊﾞﾃｨﾌﾞ計算済みﾌﾗｸﾞ
        public int CALCULATED_FLAG
        {
            get
            {
                return _CALCULATED_FLAG;
            }
            set
            {
                _CALCULATED_FLAGSelectFlag = true;
                _CALCULATED_FLAG = value;
                RaisePropertyChangedEvent("CALCULATED_FLAG");
            }
        }
        
        // 計算ﾀｲﾑｽﾀﾝﾌﾟ
        public string CALCULATED_TIME
        {
            get
            {
                return _CALCULATED_TIME;
            }
            set
            {
                // TableCreate sizes this column at seventeen characters, and SelectOwn_CashNPVSum
                // returns the maximum value across the grouped rows.
                _CALCULATED_TIMESelectFlag = true;
                _CALCULATED_TIME = value;
                RaisePropertyChangedEvent("CALCULATED_TIME");
            }
        }
        
        // 計算種別
        public int CALCULATE_TYP // - [INDIV_12]
        {
            get
            {
                return _CALCULATE_TYP;
            }
            set
            {
                _CALCULATE_TYPSelectFlag = true;
                _CALCULATE_TYP = value;
                RaisePropertyChangedEvent("CALCULATE_TYP");
            }
        }

        public string QuaryLog_ { get; set; }
        #endregion
        
        #region メソッド
        /// <summary>
        /// <para>
        /// 概要：
        /// クラスのプロパティにセットされている絞込み条件をもとに
        /// 配当ｷｬｯｼｭﾌﾛｰを取得し、DataTable で返します。
        /// </para>
        /// <para>
        /// 拡張機能：SQLiteに対応しました。
        /// </para>
        /// </summary>
        /// <returns>
        /// dataTable_：配当ｷｬｯｼｭﾌﾛｰ
        /// </returns>
        public DataTable Select()
        {
            // Filled by the adapter and returned to the caller. Unlike SelectOwn, this method
            // leaves the object's fields untouched.
            DataTable dataTable_ = new DataTable();

            try
            {
                string sql_ = string.Empty;
                string where_ = string.Empty;

                sql_ = @"SELECT
 FP_CASHFLOW_RESULT_ID
,NOTIONAL
,CALC_DT
,CASHFLOW_DT
,CASHFLOW_TYP
,SEQ
,INSTRUMENT_ID
,INSTRUMENT_TYP
,PAY_REC
,DAYCOUNTER
,CASHFLOW
,YEARFRAC
,RATE
,ACCRUAL
,DISCOUNT_FACTOR
,NPV
,CALCULATED_FLAG
,CALCULATED_TIME
,CALCULATE_TYP
FROM LORVIVIO_FP_CASHFLOWRESULT_TB ";

                // WHERE 1=1 lets every optional condition start with AND, and with no flags set
                // the query returns every row. For example, after setting only CALC_DT and SEQ,
                // the text ends WHERE 1=1 AND CALC_DT = @CALC_DT AND SEQ = @SEQ.
                where_ = "WHERE 1=1";
                // Conditions follow the select flags, not the values. A property that was set once
                // keeps filtering on every later call made through the same object.
                if (_FP_CASHFLOW_RESULT_IDSelectFlag == true) { where_ += " AND FP_CASHFLOW_RESULT_ID = @FP_CASHFLOW_RESULT_ID"; }
                if (_NOTIONALSelectFlag == true) { where_ += " AND NOTIONAL = @NOTIONAL"; }
                if (_CALC_DTSelectFlag == true) { where_ += " AND CALC_DT = @CALC_DT"; }
                if (_CASHFLOW_DTSelectFlag == true) { where_ += " AND CASHFLOW_DT = @CASHFLOW_DT"; }
                if (_CASHFLOW_TYPSelectFlag == true) { where_ += " AND CASHFLOW_TYP = @CASHFLOW_TYP"; }
                if (_SEQSelectFlag == true) { where_ += " AND SEQ = @SEQ"; }
                if (_INSTRUMENT_IDSelectFlag == true) { where_ += " AND INSTRUMENT_ID = @INSTRUMENT_ID"; }
                if (_INSTRUMENT_TYPSelectFlag == true) { where_ += " AND INSTRUMENT_TYP = @INSTRUMENT_TYP"; }
                if (_PAY_RECSelectFlag == true) { where_ += " AND PAY_REC = @PAY_REC"; }
                if (_DAYCOUNTERSelectFlag == true) { where_ += " AND DAYCOUNTER = @DAYCOUNTER"; }
                if (_CASHFLOWSelectFlag == true) { where_ += " AND CASHFLOW = @CASHFLOW"; }
                if (_YEARFRACSelectFlag == true) { where_ += " AND YEARFRAC = @YEARFRAC"; }
                if (_RATESelectFlag == true) { where_ += " AND RATE = @RATE"; }
                if (_ACCRUALSelectFlag == true) { where_ += " AND ACCRUAL = @ACCRUAL"; }
                if (_DISCOUNT_FACTORSelectFlag == true) { where_ += " AND DISCOUNT_FACTOR = @DISCOUNT_FACTOR"; }
                if (_NPVSelectFlag == true) { where_ += " AND NPV = @NPV"; }
                if (_CALCULATED_FLAGSelectFlag == true) { where_ += " AND CALCULATED_FLAG = @CALCULATED_FLAG"; }
                if (_CALCULATED_TIMESelectFlag == true) { where_ += " AND CALCULATED_TIME = @CALCULATED_TIME"; }
                if (_CALCULATE_TYPSelectFlag == true) { where_ += " AND CALCULATE_TYP = @CALCULATE_TYP"; }

                DbDataAdapter adapter;
                // The SQL text must be complete before the adapter is obtained. Parameters are
                // attached to its SelectCommand afterwards and are only read when Fill runs.
                adapter = ConnectionManager.get_adapter(sql_ + where_);
                AddParameters(adapter.SelectCommand);
                adapter.Fill(dataTable_);
                return dataTable_;
            }
            catch (Exception e)
            {
                // Rethrowing as a new Exception keeps only the message; the original exception
                // type, stack trace and inner exception do not reach the caller.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// クラスのプロパティにセットされている絞込み条件をもとに
        /// 配当ｷｬｯｼｭﾌﾛｰを検索し、取得したデータ数を返します。
        /// 取得したデータはクラスのプロパティに格納されます。
        /// </para>
        /// <para>
        /// 拡張機能：取得件数を返すように変更しました。
        /// </para>
        /// </summary>
        /// <returns>
        /// 取得したデータ数
        /// </returns>
        public int SelectOwn()
        {
            // Query construction and filtering are the same as in Select; the difference is what
            // happens after Fill.
            DataTable dataTable_ = new DataTable();

            try
            {
                string sql_ = string.Empty;
                string where_ = string.Empty;

                sql_ = @"SELECT
 FP_CASHFLOW_RESULT_ID
,NOTIONAL
,CALC_DT
,CASHFLOW_DT
,CASHFLOW_TYP
,SEQ
,INSTRUMENT_ID
,INSTRUMENT_TYP
,PAY_REC
,DAYCOUNTER
,CASHFLOW
,YEARFRAC
,RATE
,ACCRUAL
,DISCOUNT_FACTOR
,NPV
,CALCULATED_FLAG
,CALCULATED_TIME
,CALCULATE_TYP
FROM LORVIVIO_FP_CASHFLOWRESULT_TB ";

                where_ = "WHERE 1=1";
                if (_FP_CASHFLOW_RESULT_IDSelectFlag == true) { where_ += " AND FP_CASHFLOW_RESULT_ID = @FP_CASHFLOW_RESULT_ID"; }
                if (_NOTIONALSelectFlag == true) { where_ += " AND NOTIONAL = @NOTIONAL"; }
                if (_CALC_DTSelectFlag == true) { where_ += " AND CALC_DT = @CALC_DT"; }
                if (_CASHFLOW_DTSelectFlag == true) { where_ += " AND CASHFLOW_DT = @CASHFLOW_DT"; }
                if (_CASHFLOW_TYPSelectFlag == true) { where_ += " AND CASHFLOW_TYP = @CASHFLOW_TYP"; }
                if (_SEQSelectFlag == true) { where_ += " AND SEQ = @SEQ"; }
                if (_INSTRUMENT_IDSelectFlag == true) { where_ += " AND INSTRUMENT_ID = @INSTRUMENT_ID"; }
                if (_INSTRUMENT_TYPSelectFlag == true) { where_ += " AND INSTRUMENT_TYP = @INSTRUMENT_TYP"; }
                if (_PAY_RECSelectFlag == true) { where_ += " AND PAY_REC = @PAY_REC"; }
                if (_DAYCOUNTERSelectFlag == true) { where_ += " AND DAYCOUNTER = @DAYCOUNTER"; }
                if (_CASHFLOWSelectFlag == true) { where_ += " AND CASHFLOW = @CASHFLOW"; }
                if (_YEARFRACSelectFlag == true) { where_ += " AND YEARFRAC = @YEARFRAC"; }
                if (_RATESelectFlag == true) { where_ += " AND RATE = @RATE"; }
                if (_ACCRUALSelectFlag == true) { where_ += " AND ACCRUAL = @ACCRUAL"; }
                if (_DISCOUNT_FACTORSelectFlag == true) { where_ += " AND DISCOUNT_FACTOR = @DISCOUNT_FACTOR"; }
                if (_NPVSelectFlag == true) { where_ += " AND NPV = @NPV"; }
                if (_CALCULATED_FLAGSelectFlag == true) { where_ += " AND CALCULATED_FLAG = @CALCULATED_FLAG"; }
                if (_CALCULATED_TIMESelectFlag == true) { where_ += " AND CALCULATED_TIME = @CALCULATED_TIME"; }
                if (_CALCULATE_TYPSelectFlag == true) { where_ += " AND CALCULATE_TYP = @CALCULATE_TYP"; }

                DbDataAdapter adapter;
                adapter = ConnectionManager.get_adapter(sql_ + where_);
                AddParameters(adapter.SelectCommand);
                adapter.Fill(dataTable_);
                // Each row overwrites the fields in turn. With several matches, the object ends up
                // holding the last row returned, and the count tells the caller that more existed.
                // With no matches, the fields keep their previous values.
                foreach (DataRow dr in dataTable_.Select())
                {
                    // Writing the backing fields directly, not through the properties, leaves the
                    // select flags as they were and raises no PropertyChanged. Bound listeners are
                    // not told about the reload, and the next SelectOwn filters on the same
                    // columns as before.
                    _FP_CASHFLOW_RESULT_ID = Convert.ToString(dr[0]);
                    _NOTIONAL = Convert.ToDouble(dr[1]);
                    _CALC_DT = Convert.ToString(dr[2]);
                    _CASHFLOW_DT = Convert.ToString(dr[3]);
                    _CASHFLOW_TYP = Convert.ToInt32(dr[4]);
                    _SEQ = Convert.ToInt32(dr[5]);
                    _INSTRUMENT_ID = Convert.ToString(dr[6]);
                    _INSTRUMENT_TYP = Convert.ToInt32(dr[7]);
                    _PAY_REC = Convert.ToInt32(dr[8]);
                    _DAYCOUNTER = Convert.ToString(dr[9]);
                    _CASHFLOW = Convert.ToDouble(dr[10]);
                    _YEARFRAC = Convert.ToDouble(dr[11]);
                    _RATE = Convert.ToDouble(dr[12]);
                    _ACCRUAL = Convert.ToDouble(dr[13]);
                    _DISCOUNT_FACTOR = Convert.ToDouble(dr[14]);
                    _NPV = Convert.ToDouble(dr[15]);
                    _CALCULATED_FLAG = Convert.ToInt32(dr[16]);
                    _CALCULATED_TIME = Convert.ToString(dr[17]);
                    _CALCULATE_TYP = Convert.ToInt32(dr[18]);
                }
                // Returns the number of matching rows, which is 0 when nothing matched.
                return dataTable_.Rows.Count;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// クラスのプロパティにセットされている情報をもとに
        /// 配当ｷｬｯｼｭﾌﾛｰにINSERT文を発行します。
        /// </para>
        /// <para>
        /// 拡張機能：SQLiteに対応しました。
        /// </para>
        /// </summary>
        /// <returns></returns>
        public bool Insert()
        {
            try
            {
                // Every column is written from the current property values; the select flags play
                // no part here.
                string sql = @"INSERT INTO LORVIVIO_FP_CASHFLOWRESULT_TB
(
 FP_CASHFLOW_RESULT_ID
,NOTIONAL
,CALC_DT
,CASHFLOW_DT
,CASHFLOW_TYP
,SEQ
,INSTRUMENT_ID
,INSTRUMENT_TYP
,PAY_REC
,DAYCOUNTER
,CASHFLOW
,YEARFRAC
,RATE
,ACCRUAL
,DISCOUNT_FACTOR
,NPV
,CALCULATED_FLAG
,CALCULATED_TIME
,CALCULATE_TYP
) VALUES ( 
 @FP_CASHFLOW_RESULT_ID
,@NOTIONAL
,@CALC_DT
,@CASHFLOW_DT
,@CASHFLOW_TYP
,@SEQ
,@INSTRUMENT_ID
,@INSTRUMENT_TYP
,@PAY_REC
,@DAYCOUNTER
,@CASHFLOW
,@YEARFRAC
,@RATE
,@ACCRUAL
,@DISCOUNT_FACTOR
,@NPV
,@CALCULATED_FLAG
,@CALCULATED_TIME
,@CALCULATE_TYP
) ";


                // AddParameters must run before ExecuteNonQuery, because the statement refers to
                // all nineteen placeholders.
                IDbCommand command = ConnectionManager.get_dbcommand(sql);
                AddParameters(command);
                command.ExecuteNonQuery();
                // Returns true whenever the statement ran. The affected-row count is discarded,
                // and failures surface as exceptions rather than as false.
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// クラスのプロパティにセットされている情報をもとに
        /// 配当ｷｬｯｼｭﾌﾛｰにINSERT文を発行します。
        /// </para>
        /// <para>
        /// 引数 line をdelimiterで分割を行いクラスにセットされます。
        /// </para>
        /// </summary>
        /// <param name="line">初期化項目</param>
        /// <param name="delimiter">デリミタ</param>
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // The line must hold at least nineteen fields, in table column order. Fewer raises
                // IndexOutOfRangeException, which is rethrown as a plain Exception, and extra
                // fields are ignored. For example, with delimiter ',' the fourth field becomes
                // CASHFLOW_DT and the ninth becomes PAY_REC.
                string[] values = line.Split(delimiter);

                // Assigning through the properties marks every select flag and raises
                // PropertyChanged nineteen times. After this call, Select on the same object
                // filters on all columns.
                FP_CASHFLOW_RESULT_ID = values[0];
                NOTIONAL = Convert.ToDouble(values[1]);
                CALC_DT = values[2];
                CASHFLOW_DT = values[3];
                CASHFLOW_TYP = Convert.ToInt32(values[4]);
                SEQ = Convert.ToInt32(values[5]);
                INSTRUMENT_ID = values[6];
                INSTRUMENT_TYP = Convert.ToInt32(values[7]);
                PAY_REC = Convert.ToInt32(values[8]);
                DAYCOUNTER = values[9];
                CASHFLOW = Convert.ToDouble(values[10]);
                YEARFRAC = Convert.ToDouble(values[11]);
                RATE = Convert.ToDouble(values[12]);
                ACCRUAL = Convert.ToDouble(values[13]);
                DISCOUNT_FACTOR = Convert.ToDouble(values[14]);
                NPV = Convert.ToDouble(values[15]);
                CALCULATED_FLAG = Convert.ToInt32(values[16]);
                // Text fields are taken as they are, without trimming, so an empty field becomes
                // an empty string.
                CALCULATED_TIME = values[17];
                CALCULATE_TYP = Convert.ToInt32(values[18]);

                // Insert's own return value is ignored. Any failure there propagates as an
                // exception and is wrapped once more here.
                Insert();
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// クラスのプロパティにセットされている情報をもとに
        /// 配当ｷｬｯｼｭﾌﾛｰにUPDATE文を発行します。検索条件は
        /// 計算基準日、SEQ、銘柄IDです。
        /// </para>
        /// <para>
        /// 注意：クラスに全ての情報がセットされている必要があります。
        /// </para>
        /// </summary>
        /// <returns>影響を受けた行数</returns>
        public int Update()
        {
            try
            {
                // The SET list covers every column, including the three in the WHERE clause.
                // Because they share placeholders, the row is located by the current CALC_DT, SEQ
                // and INSTRUMENT_ID, and those three columns are rewritten with the same values.
                string sql = @"UPDATE LORVIVIO_FP_CASHFLOWRESULT_TB SET
 FP_CASHFLOW_RESULT_ID = @FP_CASHFLOW_RESULT_ID
,NOTIONAL = @NOTIONAL
,CALC_DT = @CALC_DT
,CASHFLOW_DT = @CASHFLOW_DT
,CASHFLOW_TYP = @CASHFLOW_TYP
,SEQ = @SEQ
,INSTRUMENT_ID = @INSTRUMENT_ID
,INSTRUMENT_TYP = @INSTRUMENT_TYP
,PAY_REC = @PAY_REC
,DAYCOUNTER = @DAYCOUNTER
,CASHFLOW = @CASHFLOW
,YEARFRAC = @YEARFRAC
,RATE = @RATE
,ACCRUAL = @ACCRUAL
,DISCOUNT_FACTOR = @DISCOUNT_FACTOR
,NPV = @NPV
,CALCULATED_FLAG = @CALCULATED_FLAG
,CALCULATED_TIME = @CALCULATED_TIME
,CALCULATE_TYP = @CALCULATE_TYP WHERE
 CALC_DT = @CALC_DT AND
 SEQ = @SEQ AND
 INSTRUMENT_ID = @INSTRUMENT_ID  ";


                // The SET list needs all nineteen values bound, so properties never assigned
                // overwrite their columns with 0 or ''.
                IDbCommand command = ConnectionManager.get_dbcommand(sql);
                AddParameters(command);
                // Returns the affected-row count: 0 when no row has that key, and more than 1 if
                // several rows share it, since nothing here limits the update to one row.
                return command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// クラスのプロパティにセットされている情報をもとに
        /// 配当ｷｬｯｼｭﾌﾛｰにDELETE文を発行します。検索条件は
        /// 配当ｷｬｯｼｭﾌﾛｰ を参照してください。
        /// </para>
        /// </summary>
        /// <returns></returns>
        public bool Delete()
        {
            try
            {
                // A row is removed only when all nineteen columns equal the current property
                // values, with doubles compared exactly. String properties left null are sent as
                // '', so they match only rows whose column holds ''.
                string sql = @"DELETE FROM LORVIVIO_FP_CASHFLOWRESULT_TB WHERE
 FP_CASHFLOW_RESULT_ID = @FP_CASHFLOW_RESULT_ID AND
 NOTIONAL = @NOTIONAL AND
 CALC_DT = @CALC_DT AND
 CASHFLOW_DT = @CASHFLOW_DT AND
 CASHFLOW_TYP = @CASHFLOW_TYP AND
 SEQ = @SEQ AND
 INSTRUMENT_ID = @INSTRUMENT_ID AND
 INSTRUMENT_TYP = @INSTRUMENT_TYP AND
 PAY_REC = @PAY_REC AND
 DAYCOUNTER = @DAYCOUNTER AND
 CASHFLOW = @CASHFLOW AND
 YEARFRAC = @YEARFRAC AND
 RATE = @RATE AND
 ACCRUAL = @ACCRUAL AND
 DISCOUNT_FACTOR = @DISCOUNT_FACTOR AND
 NPV = @NPV AND
 CALCULATED_FLAG = @CALCULATED_FLAG AND
 CALCULATED_TIME = @CALCULATED_TIME AND
 CALCULATE_TYP = @CALCULATE_TYP  ";


                IDbCommand command = ConnectionManager.get_dbcommand(sql);
                AddParameters(command);
                // Returns true even when nothing matched; the row count is not inspected.
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// 配当ｷｬｯｼｭﾌﾛｰをDELETE文で抹消します。
        /// </para>
        /// </summary>
        public static void TableClear()
        {
            try
            {
                // Removes every row but keeps the table; TableDelete drops the table itself. This
                // method is static and binds no parameters, so no instance state affects it.
                string sql = @"DELETE FROM LORVIVIO_FP_CASHFLOWRESULT_TB ";


                IDbCommand command = ConnectionManager.get_dbcommand(sql);
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// DataRowを引数に取り、その項目の値をセットした
        /// オブジェクトを作成し、そのオブジェクトを返します。
        /// </para>
        /// </summary>
        /// <param name="dr">DataRow</param>
        /// <returns>Create したオブジェクト</returns>
        public static clsLORVIVIO_FP_CASHFLOWRESULT_TB Create(DataRow dr)
        {
            try
            {
                // Builds a fresh object from a row laid out in the table's column order, as Select
                // returns it. Its flags stay false and no events fire, so the new object filters
                // on nothing until a property is assigned.
                clsLORVIVIO_FP_CASHFLOWRESULT_TB obj = new clsLORVIVIO_FP_CASHFLOWRESULT_TB();
                // DBNull is handled as in SelectOwn: null strings become '' and null numbers
                // throw. A row with fewer than nineteen columns throws on the first missing index.
                obj._FP_CASHFLOW_RESULT_ID = Convert.ToString(dr[0]);
                obj._NOTIONAL = Convert.ToDouble(dr[1]);
                obj._CALC_DT = Convert.ToString(dr[2]);
                obj._CASHFLOW_DT = Convert.ToString(dr[3]);
                obj._CASHFLOW_TYP = Convert.ToInt32(dr[4]);
                obj._SEQ = Convert.ToInt32(dr[5]);
                obj._INSTRUMENT_ID = Convert.ToString(dr[6]);
                obj._INSTRUMENT_TYP = Convert.ToInt32(dr[7]);
                obj._PAY_REC = Convert.ToInt32(dr[8]);
                obj._DAYCOUNTER = Convert.ToString(dr[9]);
                obj._CASHFLOW = Convert.ToDouble(dr[10]);
                obj._YEARFRAC = Convert.ToDouble(dr[11]);
                obj._RATE = Convert.ToDouble(dr[12]);
                obj._ACCRUAL = Convert.ToDouble(dr[13]);
                obj._DISCOUNT_FACTOR = Convert.ToDouble(dr[14]);
                obj._NPV = Convert.ToDouble(dr[15]);
                obj._CALCULATED_FLAG = Convert.ToInt32(dr[16]);
                obj._CALCULATED_TIME = Convert.ToString(dr[17]);
                obj._CALCULATE_TYP = Convert.ToInt32(dr[18]);
                return obj;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// 配当ｷｬｯｼｭﾌﾛｰのインスタンスをクローンを行います。
        /// </para>
        /// </summary>
        /// <returns></returns>
        public clsLORVIVIO_FP_CASHFLOWRESULT_TB Clone()
        {
            try
            {
                // Copies the nineteen values field by field; the strings are shared references,
                // and since strings are immutable, neither object can change the other's. The
                // select flags and PropertyChanged subscribers are not copied, so the clone starts
                // with no filters and no listeners.
                clsLORVIVIO_FP_CASHFLOWRESULT_TB obj = new clsLORVIVIO_FP_CASHFLOWRESULT_TB();
                obj._FP_CASHFLOW_RESULT_ID = _FP_CASHFLOW_RESULT_ID;
                obj._NOTIONAL = _NOTIONAL;
                obj._CALC_DT = _CALC_DT;
                obj._CASHFLOW_DT = _CASHFLOW_DT;
                obj._CASHFLOW_TYP = _CASHFLOW_TYP;
                obj._SEQ = _SEQ;
                obj._INSTRUMENT_ID = _INSTRUMENT_ID;
                obj._INSTRUMENT_TYP = _INSTRUMENT_TYP;
                obj._PAY_REC = _PAY_REC;
                obj._DAYCOUNTER = _DAYCOUNTER;
                obj._CASHFLOW = _CASHFLOW;
                obj._YEARFRAC = _YEARFRAC;
                obj._RATE = _RATE;
                obj._ACCRUAL = _ACCRUAL;
                obj._DISCOUNT_FACTOR = _DISCOUNT_FACTOR;
                obj._NPV = _NPV;
                obj._CALCULATED_FLAG = _CALCULATED_FLAG;
                obj._CALCULATED_TIME = _CALCULATED_TIME;
                obj._CALCULATE_TYP = _CALCULATE_TYP;
                return obj;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// 配当ｷｬｯｼｭﾌﾛｰのテーブルをCREATE文で作成します。
        /// </para>
        /// <para>
        /// 拡張機能：SQLiteに対応しました。
        /// </para>
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                // Column types and lengths set the storage limits: result IDs up to 23 characters,
                // dates as eight-character strings, instrument IDs up to 12, day-count text up to
                // 30 and the timestamp up to 17. The statement fails if the table already exists.
                string sql = @"CREATE TABLE LORVIVIO_FP_CASHFLOWRESULT_TB (
 FP_CASHFLOW_RESULT_ID NVarChar (23),
 NOTIONAL Float,
 CALC_DT NVarChar (8),
 CASHFLOW_DT NVarChar (8),
 CASHFLOW_TYP Int,
 SEQ Int,
 INSTRUMENT_ID NVarChar (12),
 INSTRUMENT_TYP Int,
 PAY_REC Int,
 DAYCOUNTER NVarChar (30),
 CASHFLOW Float,
 YEARFRAC Float,
 RATE Float,
 ACCRUAL Float,
 DISCOUNT_FACTOR Float,
 NPV Float,
 CALCULATED_FLAG Int,
 CALCULATED_TIME NVarChar (17),
 CALCULATE_TYP Int ) ";


                IDbCommand command = ConnectionManager.get_dbcommand(sql);
                return command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// 配当ｷｬｯｼｭﾌﾛｰのテーブルをCREATE文で作成します。
        /// </para>
        /// <para>
        /// 拡張機能：MariaDB用のメソッドです。
        /// </para>
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                // The statement text is identical to TableCreate's, so the two must be kept in
                // step whenever the schema changes.
                string sql = @"CREATE TABLE LORVIVIO_FP_CASHFLOWRESULT_TB (
 FP_CASHFLOW_RESULT_ID NVarChar (23),
 NOTIONAL Float,
 CALC_DT NVarChar (8),
 CASHFLOW_DT NVarChar (8),
 CASHFLOW_TYP Int,
 SEQ Int,
 INSTRUMENT_ID NVarChar (12),
 INSTRUMENT_TYP Int,
 PAY_REC Int,
 DAYCOUNTER NVarChar (30),
 CASHFLOW Float,
 YEARFRAC Float,
 RATE Float,
 ACCRUAL Float,
 DISCOUNT_FACTOR Float,
 NPV Float,
 CALCULATED_FLAG Int,
 CALCULATED_TIME NVarChar (17),
 CALCULATE_TYP Int ) ";


                IDbCommand command = ConnectionManager.get_dbcommand(sql);
                return command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// 配当ｷｬｯｼｭﾌﾛｰを削除する。
        /// </para>
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                // Drops the table along with its data. Later inserts and selects fail until
                // TableCreate or TableCreate_MariaDB runs again, and the drop itself fails if the
                // table is absent.
                string sql = @"DROP TABLE LORVIVIO_FP_CASHFLOWRESULT_TB";


                IDbCommand command = ConnectionManager.get_dbcommand(sql);
                return command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        #endregion

        /// <summary>
        /// <para>
        /// 概要：
        /// クラスのプロパティにセットされている情報をもとに
        /// 配当ｷｬｯｼｭﾌﾛｰにUPDATE文を発行します。検索条件は
        /// 計算基準日、SEQ、銘柄IDです。
        /// </para>
        /// </summary>
        /// <returns>影響を受けた行数</returns>
        public int UpdateCashFlow()
        {
            try
            {
                // Only nine columns are rewritten. FP_CASHFLOW_RESULT_ID, DAYCOUNTER, YEARFRAC,
                // RATE, NPV, CALCULATED_FLAG and CALCULATE_TYP keep their stored values, and the
                // row is found by CALC_DT, SEQ and INSTRUMENT_ID, as in Update.
                string sql = @"UPDATE LORVIVIO_FP_CASHFLOWRESULT_TB SET
 NOTIONAL = @NOTIONAL
,CASHFLOW_DT = @CASHFLOW_DT
,CASHFLOW_TYP = @CASHFLOW_TYP
,INSTRUMENT_TYP = @INSTRUMENT_TYP
,PAY_REC = @PAY_REC
,CASHFLOW = @CASHFLOW
,ACCRUAL = @ACCRUAL
,DISCOUNT_FACTOR = @DISCOUNT_FACTOR
,CALCULATED_TIME = @CALCULATED_TIME WHERE
 CALC_DT = @CALC_DT AND
 SEQ = @SEQ AND
 INSTRUMENT_ID = @INSTRUMENT_ID ";


                IDbCommand command = ConnectionManager.get_dbcommand(sql);
                // AddParameters binds all nineteen values, although this statement uses twelve
                // placeholders: nine in SET and three in WHERE.
                AddParameters(command);
                // Returns the affected-row count, which is 0 when no row has that key.
                return command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// 引数の計算基準日と銘柄IDをもとに
        /// 配当ｷｬｯｼｭﾌﾛｰにDELETE文を発行します。
        /// </para>
        /// </summary>
        /// <returns></returns>
        public bool DeleteInstDate(string calcDateStr, string instID)
        {
            try
            {
                // Removes every row for one instrument on one calculation date, across all SEQ
                // values and both Pay/Rec sides. It reads only its arguments, not the object's
                // properties or flags.
                string sql = @"DELETE FROM LORVIVIO_FP_CASHFLOWRESULT_TB WHERE
 CALC_DT = @CALC_DT AND
 INSTRUMENT_ID = @INSTRUMENT_ID ";


                IDbCommand command = ConnectionManager.get_dbcommand(sql);
                // calcDateStr is compared as text, so it must match the stored form exactly, for
                // example the eight-digit yyyyMMdd string used by SelectOwn_CashNPVSum. A null
                // argument becomes ''.
                AddParameter(command, "@CALC_DT", calcDateStr);
                AddParameter(command, "@INSTRUMENT_ID", instID);
                command.ExecuteNonQuery();
                // Returns true even when no row matched.
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// 引数の銘柄IDをもとに
        /// 配当ｷｬｯｼｭﾌﾛｰにDELETE文を発行します。
        /// </para>
        /// </summary>
        /// <returns></returns>
        public bool DeleteInst(string instID)
        {
            try
            {
                // Removes every row for the instrument on all calculation dates. A null instID is
                // sent as '' and matches only rows whose INSTRUMENT_ID is empty.
                string sql = @"DELETE FROM LORVIVIO_FP_CASHFLOWRESULT_TB WHERE
 INSTRUMENT_ID = @INSTRUMENT_ID ";


                IDbCommand command = ConnectionManager.get_dbcommand(sql);
                AddParameter(command, "@INSTRUMENT_ID", instID);
                command.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// <para>
        /// 概要：
        /// 引数の基準日、銘柄ID、Pay/Recをもとに
        /// 配当ｷｬｯｼｭﾌﾛｰを集計し、取得したデータ数を返します。
        /// 取得したデータはクラスのプロパティに格納されます。
        /// </para>
        /// </summary>
        /// <returns>
        /// 取得したデータ数
        /// </returns>
        public int SelectOwn_CashNPVSum(DateTime refDate, string instID, PAY_REC_Type type)
        {

            // Collapses all rows for one instrument, calculation date and Pay/Rec side into a
            // single summary row and loads it into this object.
            var dataTable_ = new DataTable();

            try
            {
                var sql_ = string.Empty;
                var where_ = string.Empty;

                // The -- comments inside this verbatim string end at each newline, so the SQL
                // stays valid only while every selected expression keeps its own line. The result
                // has fourteen columns, not nineteen, so from position 9 onward the indexes read
                // below differ from SelectOwn's.
                sql_ = @"SELECT
 '' --FP_CASHFLOW_RESULT_ID
,MAX(NOTIONAL) --NOTIONAL
,MAX(CALC_DT) --CALC_DT
,MAX(CASHFLOW_DT) --CASHFLOW_DT
,MAX(CASHFLOW_TYP) --CASHFLOW_TYP
,MAX(SEQ) --SEQ
,MAX(INSTRUMENT_ID) --INSTRUMENT_ID
,MAX(INSTRUMENT_TYP) --INSTRUMENT_TYP
,MAX(PAY_REC) --PAY_REC
,SUM(CASHFLOW) --CASHFLOW
,SUM(ACCRUAL) --ACCRUAL
,SUM(NOTIONAL * YEARFRAC * DISCOUNT_FACTOR) --DISCOUNT_FACTOR
,SUM(NPV) --NPV
,MAX(CALCULATED_TIME) --CALCULATED_TIME
FROM LORVIVIO_FP_CASHFLOWRESULT_TB ";

                // Filtering on one INSTRUMENT_ID and then grouping by it yields at most one row.
                // MAX takes the largest value of each column that is not summed; for text columns
                // such as CASHFLOW_DT that is the greatest string, which for yyyyMMdd dates is the
                // latest.
                where_ = "WHERE CALC_DT = @CALC_DT";
                where_ += " AND INSTRUMENT_ID = @INSTRUMENT_ID";
                where_ += " AND PAY_REC = @PAY_REC";
                where_ += " GROUP BY INSTRUMENT_ID";

                var adapter = ConnectionManager.get_adapter(sql_ + where_);
                // The date is formatted as an eight-digit yyyyMMdd string to match CALC_DT's
                // stored form, so a value stored in any other format will not match.
                AddParameter(adapter.SelectCommand, "@CALC_DT", refDate.ToString("yyyyMMdd"));
                AddParameter(adapter.SelectCommand, "@INSTRUMENT_ID", instID);
                // The enum is cast to int, so the parameter carries -1 for Pay and 1 for Rec,
                // matching the PAY_REC column.
                AddParameter(adapter.SelectCommand, "@PAY_REC", (int) type);
                adapter.Fill(dataTable_);
                foreach (DataRow dr in dataTable_.Select())
                {
                    // Column 0 is the literal '', so the ID field is cleared. DAYCOUNTER,
                    // YEARFRAC, RATE, CALCULATED_FLAG and CALCULATE_TYP are not read and keep
                    // whatever values they held before.
                    _FP_CASHFLOW_RESULT_ID = Convert.ToString(dr[0]);
                    _NOTIONAL = Convert.ToDouble(dr[1]);
                    _CALC_DT = Convert.ToString(dr[2]);
                    _CASHFLOW_DT = Convert.ToString(dr[3]);
                    _CASHFLOW_TYP = Convert.ToInt32(dr[4]);
                    _SEQ = Convert.ToInt32(dr[5]);
                    _INSTRUMENT_ID = Convert.ToString(dr[6]);
                    _INSTRUMENT_TYP = Convert.ToInt32(dr[7]);
                    _PAY_REC = Convert.ToInt32(dr[8]);
                    _CASHFLOW = Convert.ToDouble(dr[9]);
                    _ACCRUAL = Convert.ToDouble(dr[10]);
                    // Column 11 holds the sum of NOTIONAL × YEARFRAC × DISCOUNT_FACTOR, not a
                    // single discount factor. For example, two rows with notional 1,000,000, year
                    // fraction 0.5 and discount factors 0.99 and 0.98 give 495,000 + 490,000 =
                    // 985,000, which is stored in _DISCOUNT_FACTOR.
                    _DISCOUNT_FACTOR = Convert.ToDouble(dr[11]);
                    _NPV = Convert.ToDouble(dr[12]);
                    _CALCULATED_TIME = Convert.ToString(dr[13]);
                }
                // Returns 1 when matching rows exist and 0 otherwise. With 0 the fields are left
                // unchanged, so the count, not the fields, tells whether a summary was loaded.
                return dataTable_.Rows.Count;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
    }
}
