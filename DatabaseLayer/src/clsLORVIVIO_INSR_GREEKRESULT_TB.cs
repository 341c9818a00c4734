/*
 * Holds one row of the LORVIVIO_INSR_GREEKRESULT_TB table as fifteen properties, each backed by a
 * private field and a select flag. Each setter sets its flag, stores the value and raises
 * PropertyChanged, so bound views refresh. Select and SelectOwn in the data file turn each set
 * flag into a WHERE condition. Code that writes the private fields directly, such as SelectOwn,
 * Create and Clone, leaves the flags untouched and raises no event. The static SqlConnection_ and
 * SqlTransaction_ properties are shared by every instance rather than held per row.
 */
using System.Data.SqlClient;
using System.ComponentModel;

namespace DatabaseLayer
{
    /// <kor>
    /// 그릭스결과
    /// </kor>
    public partial class clsLORVIVIO_INSR_GREEKRESULT_TB : INotifyPropertyChanged
    {
        /// <kor>
        /// 프로퍼티가 변경되었음을 알려주는 이벤트
        /// </kor>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <kor>
        /// 프로퍼티 변경이벤트 강제발생함수
        /// </kor> 
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // PropertyChanged is null while no handler is subscribed, and invoking it then would
            // throw NullReferenceException, so the event is raised only when something is
            // listening.
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <kor>
        /// 연결개체
        /// </kor>
        public static SqlConnection SqlConnection_ { get; set; }

        /// <kor>
        /// 연결개체
        /// </kor>
        public static SqlTransaction SqlTransaction_ { get; set; }


        /// <kor>
        /// 산출일자
        /// </kor>
        public string CALC_DT
        {
            get {
                return _CALC_DT;
            }
            set {
                // Setting the flag makes Select and SelectOwn add "AND CALC_DT = @CALC_DT".
                // Assigning null still sets it, and AddParameter then binds an empty string, so
                // the filter matches rows holding '' and not rows whose CALC_DT is NULL.
                _CALC_DTSelectFlag = true;
                _CALC_DT = value;
                // The event is raised after the field is stored, so a handler that reads CALC_DT
                // sees the new value. The name passed must match the property name for a binding
                // to refresh.
                RaisePropertyChangedEvent("CALC_DT");
            }
        }

        /// <kor>
        /// 산출일자
        /// </kor>
        private string _CALC_DT;
        /// <summary>
        /// Once true, the flag stays true for the life of the object because nothing here clears
        /// it, so every later Select on this object keeps filtering on CALC_DT.
        /// </summary>
        private bool _CALC_DTSelectFlag;

        /// <kor>
        /// 상품ID
        /// </kor>
        public long POLICY_ID
        {
            get {
                return _POLICY_ID;
            }
            set {
                // The flag is set even when the assigned value equals the current one or the
                // type's default. For example, assigning POLICY_ID = 0 makes Select return only
                // rows whose POLICY_ID is 0.
                _POLICY_IDSelectFlag = true;
                _POLICY_ID = value;
                RaisePropertyChangedEvent("POLICY_ID");
            }
        }

        /// <kor>
        /// 상품ID
        /// </kor>
        private long _POLICY_ID;
        private bool _POLICY_IDSelectFlag;

        /// <kor>
        /// 세부상품구분
        /// </kor>
        public int POLICY_TYP
        {
            get {
                return _POLICY_TYP;
            }
            set {
                _POLICY_TYPSelectFlag = true;
                _POLICY_TYP = value;
                RaisePropertyChangedEvent("POLICY_TYP");
            }
        }

        /// <kor>
        /// 세부상품구분
        /// </kor>
        private int _POLICY_TYP;
        private bool _POLICY_TYPSelectFlag;

        /// <kor>
        /// 수정회차구분
        /// </kor>
        public int REVISION_TYP
        {
            get {
                return _REVISION_TYP;
            }
            set {
                _REVISION_TYPSelectFlag = true;
                _REVISION_TYP = value;
                RaisePropertyChangedEvent("REVISION_TYP");
            }
        }

        /// <kor>
        /// 수정회차구분
        /// </kor>
        private int _REVISION_TYP;
        private bool _REVISION_TYPSelectFlag;

        /// <kor>
        /// 옵션구분
        /// </kor>
        public int OPTION_TYP
        {
            get {
                return _OPTION_TYP;
            }
            set {
                _OPTION_TYPSelectFlag = true;
                _OPTION_TYP = value;
                RaisePropertyChangedEvent("OPTION_TYP");
            }
        }

        /// <kor>
        /// 옵션구분
        /// </kor>
        private int _OPTION_TYP;
        private bool _OPTION_TYPSelectFlag;

        /// <kor>
        /// 기초자산ID
        /// </kor>
        public string UNDERLYING_ID
        {
            get {
                return _UNDERLYING_ID;
            }
            set {
                _UNDERLYING_IDSelectFlag = true;
                _UNDERLYING_ID = value;
                RaisePropertyChangedEvent("UNDERLYING_ID");
            }
        }

        /// <kor>
        /// 기초자산ID
        /// </kor>
        private string _UNDERLYING_ID;
        private bool _UNDERLYING_IDSelectFlag;

        /// <kor>
        /// 기초자산가치
        /// </kor>
        public double UNDERLYING_VALUE
        {
            get {
                return _UNDERLYING_VALUE;
            }
            set {
                // Filtering on this double uses exact equality in SQL. Only a value equal to the
                // stored Float matches, so a caller's value that was rounded differently finds no
                // row.
                _UNDERLYING_VALUESelectFlag = true;
                _UNDERLYING_VALUE = value;
                RaisePropertyChangedEvent("UNDERLYING_VALUE");
            }
        }

        /// <kor>
        /// 기초자산가치
        /// </kor>
        private double _UNDERLYING_VALUE;
        private bool _UNDERLYING_VALUESelectFlag;

        /// <kor>
        /// SEQ
        /// </kor>
        public int SEQ
        {
            get {
                return _SEQ;
            }
            set {
                // Changing SEQ through this setter after a load changes which row Delete targets,
                // because Delete matches on the current values. Update still finds the row through
                // the snapshot kept in _original.
                _SEQSelectFlag = true;
                _SEQ = value;
                RaisePropertyChangedEvent("SEQ");
            }
        }

        /// <kor>
        /// SEQ
        /// </kor>
        private int _SEQ;
        private bool _SEQSelectFlag;

        /// <kor>
        /// DELTA
        /// </kor>
        public double DELTA
        {
            get {
                return _DELTA;
            }
            set {
                _DELTASelectFlag = true;
                _DELTA = value;
                RaisePropertyChangedEvent("DELTA");
            }
        }

        /// <kor>
        /// DELTA
        /// </kor>
        private double _DELTA;
        private bool _DELTASelectFlag;

        /// <kor>
        /// GAMMA
        /// </kor>
        public double GAMMA
        {
            get {
                return _GAMMA;
            }
            set {
                _GAMMASelectFlag = true;
                _GAMMA = value;
                RaisePropertyChangedEvent("GAMMA");
            }
        }

        /// <kor>
        /// GAMMA
        /// </kor>
        private double _GAMMA;
        private bool _GAMMASelectFlag;

        /// <kor>
        /// VEGA
        /// </kor>
        public double VEGA
        {
            get {
                return _VEGA;
            }
            set {
                _VEGASelectFlag = true;
                _VEGA = value;
                RaisePropertyChangedEvent("VEGA");
            }
        }

        /// <kor>
        /// VEGA
        /// </kor>
        private double _VEGA;
        private bool _VEGASelectFlag;

        /// <kor>
        /// 산출가격
        /// </kor>
        public double CALC_PRICE
        {
            get {
                return _CALC_PRICE;
            }
            set {
                _CALC_PRICESelectFlag = true;
                _CALC_PRICE = value;
                RaisePropertyChangedEvent("CALC_PRICE");
            }
        }

        /// <kor>
        /// 산출가격
        /// </kor>
        private double _CALC_PRICE;
        private bool _CALC_PRICESelectFlag;

        /// <kor>
        /// 산출여부
        /// </kor>
        public int CALCULATED_FLAG
        {
            get {
                return _CALCULATED_FLAG;
            }
            set {
                _CALCULATED_FLAGSelectFlag = true;
                _CALCULATED_FLAG = value;
                RaisePropertyChangedEvent("CALCULATED_FLAG");
            }
        }

        /// <kor>
        /// 산출여부
        /// </kor>
        private int _CALCULATED_FLAG;
        private bool _CALCULATED_FLAGSelectFlag;

        /// <kor>
        /// 산출시간
        /// </kor>
        public string CALCULATED_TIME
        {
            get {
                return _CALCULATED_TIME;
            }
            set {
                _CALCULATED_TIMESelectFlag = true;
                // A write through this setter raises PropertyChanged, but values loaded by
                // SelectOwn bypass the setters. A bound view therefore refreshes only on setter
                // writes, not on reloads.
                _CALCULATED_TIME = value;
                RaisePropertyChangedEvent("CALCULATED_TIME");
            }
        }

        /// <kor>
        /// 산출시간
        /// </kor>
        private string _CALCULATED_TIME;
        private bool _CALCULATED_TIMESelectFlag;

        /// <kor>
        /// 산출구분
        /// </kor>
        public int CALCULATE_TYP
        {
            get {
                return _CALCULATE_TYP;
            }
            set {
                _CALCULATE_TYPSelectFlag = true;
                _CALCULATE_TYP = value;
                RaisePropertyChangedEvent("CALCULATE_TYP");
            }
        }

        /// <kor>
        /// 산출구분
        /// </kor>
        private int _CALCULATE_TYP;
        private bool _CALCULATE_TYPSelectFlag;


        /// <kor>
        /// 마지막 쿼리문
        /// </kor> 
        public string QuaryLog_ { get; set; }
    }
}
