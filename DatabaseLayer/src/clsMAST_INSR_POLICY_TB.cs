/*
 * Maps rows of the MAST_INSR_POLICY_TB table to an object with one property per column, and runs
 * select, insert, update, delete and table-level statements for it through ConnectionManager. Each
 * public setter stores the value, marks that column as a filter for Select and SelectOwn, and
 * raises PropertyChanged. Create, Clone and SelectOwn write the backing fields directly, so they
 * set no filter flags. A snapshot of the row last loaded or written is kept in _original, so
 * Update can find that row by all 22 column values while SET carries the new ones. Cal_Date and
 * Po_Date are sent as command parameters. Every other value is spliced into the SQL text as a
 * quoted literal, with doubles formatted under the invariant culture.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.SqlClient;
using System.Data.SQLite;


#pragma warning disable IDE1006 // 命名スタイル

namespace DatabaseLayer
{
    /// <summary>
    /// Update finds its row by a snapshot, which only SelectOwn (on a match), Create, Insert or a
    /// successful Update sets. On an instance without one, Update matches on the current values.
    /// The other instance methods read only the current fields and flags.
    /// </summary>
    public class clsMAST_INSR_POLICY_TB : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Each setter calls this after its backing field has changed, so a handler that reads the
        /// property sees the new value. With no subscribers it does nothing. Fields assigned
        /// directly, as in SelectOwn, Create and Clone, never pass through here, so bound views are
        /// not told about those changes.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            if (PropertyChanged != null) PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Static, so one value is held for the whole class rather than one per instance.
        /// </summary>
        public static System.Data.SqlClient.SqlConnection SqlConnection_ { get; set; }

        public static System.Data.SqlClient.SqlTransaction SqlTransaction_ { get; set; }

        /// <summary>
        /// Each column has a backing field paired with a SelectFlag. The flag becomes true whenever
        /// the public setter runs, even if the value equals the default. Nothing in this class sets
        /// it back to false, so once a column has been assigned it stays a filter for every later
        /// Select or SelectOwn on this instance.
        /// </summary>
        string _Cal_Date;
        bool _Cal_DateSelectFlag;
        /// <summary>
        /// The int, long and double fields default to 0 and the strings to null. Insert writes
        /// these defaults for any column never assigned, with null strings becoming '' through
        /// AddParameter.
        /// </summary>
        int _Pdt_Type;
        bool _Pdt_TypeSelectFlag;
        int _Sales_Ch;
        bool _Sales_ChSelectFlag;
        string _Po_Date;
        bool _Po_DateSelectFlag;
        /// <summary>
        /// IR_Code and Po_No are long, matching the BigInt columns that TableCreate declares; the
        /// other integer columns are int.
        /// </summary>
        long _IR_Code;
        bool _IR_CodeSelectFlag;
        int _Po_PmType;
        bool _Po_PmTypeSelectFlag;
        long _Po_No;
        bool _Po_NoSelectFlag;
        /// <summary>
        /// C_Rate, Mc_FA and the four premium fields are double, matching the Float columns. They
        /// are the only values formatted with CultureInfo.InvariantCulture when placed into SQL
        /// text.
        /// </summary>
        double _C_Rate;
        bool _C_RateSelectFlag;
        int _Acc_No;
        bool _Acc_NoSelectFlag;
        double _Mc_FA;
        bool _Mc_FASelectFlag;
        double _Gs_Prem;
        bool _Gs_PremSelectFlag;
        double _Mc_Prem;
        bool _Mc_PremSelectFlag;
        double _Sb_Prem;
        bool _Sb_PremSelectFlag;
        double _Sp_Prem;
        bool _Sp_PremSelectFlag;
        int _Poh1_Age;
        bool _Poh1_AgeSelectFlag;
        int _Poh2_Age;
        bool _Poh2_AgeSelectFlag;
        int _Poh1_Sex;
        bool _Poh1_SexSelectFlag;
        int _Poh2_Sex;
        bool _Poh2_SexSelectFlag;
        int _N_Prd;
        bool _N_PrdSelectFlag;
        int _N1_Prd;
        bool _N1_PrdSelectFlag;
        int _M_Prd;
        bool _M_PrdSelectFlag;
        int _Pdt_Code;
        bool _Pdt_CodeSelectFlag;

        /// <summary>
        /// The setter sets the flag, then the value, then raises the event. Assigning any value,
        /// including null or the value already held, still marks Cal_Date as a filter and raises
        /// PropertyChanged.
        /// </summary>
        public string Cal_Date
        {
            get { return _Cal_Date; }
            set { _Cal_DateSelectFlag = true; _Cal_Date = value; RaisePropertyChangedEvent("Cal_Date"); }
        }

        public int Pdt_Type
        {
            get { return _Pdt_Type; }
            set { _Pdt_TypeSelectFlag = true; _Pdt_Type = value; RaisePropertyChangedEvent("Pdt_Type"); }
        }

        public int Sales_Ch
        {
            get { return _Sales_Ch; }
            set { _Sales_ChSelectFlag = true; _Sales_Ch = value; RaisePropertyChangedEvent("Sales_Ch"); }
        }

        /// <summary>
        /// Like Cal_Date, this is a string that Select, Insert, Update and Delete bind as a command
        /// parameter rather than splicing into the SQL text.
        /// </summary>
        public string Po_Date
        {
            get { return _Po_Date; }
            set { _Po_DateSelectFlag = true; _Po_Date = value; RaisePropertyChangedEvent("Po_Date"); }
        }

        public long IR_Code
        {
            get { return _IR_Code; }
            set { _IR_CodeSelectFlag = true; _IR_Code = value; RaisePropertyChangedEvent("IR_Code"); }
        }

        public int Po_PmType
        {
            get { return _Po_PmType; }
            set { _Po_PmTypeSelectFlag = true; _Po_PmType = value; RaisePropertyChangedEvent("Po_PmType"); }
        }

        public long Po_No
        {
            get { return _Po_No; }
            set { _Po_NoSelectFlag = true; _Po_No = value; RaisePropertyChangedEvent("Po_No"); }
        }

        public double C_Rate
        {
            get { return _C_Rate; }
            set { _C_RateSelectFlag = true; _C_Rate = value; RaisePropertyChangedEvent("C_Rate"); }
        }

        public int Acc_No
        {
            get { return _Acc_No; }
            set { _Acc_NoSelectFlag = true; _Acc_No = value; RaisePropertyChangedEvent("Acc_No"); }
        }

        public double Mc_FA
        {
            get { return _Mc_FA; }
            set { _Mc_FASelectFlag = true; _Mc_FA = value; RaisePropertyChangedEvent("Mc_FA"); }
        }

        public double Gs_Prem
        {
            get { return _Gs_Prem; }
            set { _Gs_PremSelectFlag = true; _Gs_Prem = value; RaisePropertyChangedEvent("Gs_Prem"); }
        }

        public double Mc_Prem
        {
            get { return _Mc_Prem; }
            set { _Mc_PremSelectFlag = true; _Mc_Prem = value; RaisePropertyChangedEvent("Mc_Prem"); }
        }

        public double Sb_Prem
        {
            get { return _Sb_Prem; }
            set { _Sb_PremSelectFlag = true; _Sb_Prem = value; RaisePropertyChangedEvent("Sb_Prem"); }
        }

        public double Sp_Prem
        {
            get { return _Sp_Prem; }
            set { _Sp_PremSelectFlag = true; _Sp_Prem = value; RaisePropertyChangedEvent("Sp_Prem"); }
        }

        public int Poh1_Age
        {
            get { return _Poh1_Age; }
            set { _Poh1_AgeSelectFlag = true; _Poh1_Age = value; RaisePropertyChangedEvent("Poh1_Age"); }
        }

        public int Poh2_Age
        {
            get { return _Poh2_Age; }
            set { _Poh2_AgeSelectFlag = true; _Poh2_Age = value; RaisePropertyChangedEvent("Poh2_Age"); }
        }

        public int Poh1_Sex
        {
            get { return _Poh1_Sex; }
            set { _Poh1_SexSelectFlag = true; _Poh1_Sex = value; RaisePropertyChangedEvent("Poh1_Sex"); }
        }

        public int Poh2_Sex
        {
            get { return _Poh2_Sex; }
            set { _Poh2_SexSelectFlag = true; _Poh2_Sex = value; RaisePropertyChangedEvent("Poh2_Sex"); }
        }

        public int N_Prd
        {
            get { return _N_Prd; }
            set { _N_PrdSelectFlag = true; _N_Prd = value; RaisePropertyChangedEvent("N_Prd"); }
        }

        public int N1_Prd
        {
            get { return _N1_Prd; }
            set { _N1_PrdSelectFlag = true; _N1_Prd = value; RaisePropertyChangedEvent("N1_Prd"); }
        }

        public int M_Prd
        {
            get { return _M_Prd; }
            set { _M_PrdSelectFlag = true; _M_Prd = value; RaisePropertyChangedEvent("M_Prd"); }
        }

        public int Pdt_Code
        {
            get { return _Pdt_Code; }
            set { _Pdt_CodeSelectFlag = true; _Pdt_Code = value; RaisePropertyChangedEvent("Pdt_Code"); }
        }



        public string QuaryLog_ { get; set; }

        // Values of the row as last loaded or saved; Update uses them to find that row.
        clsMAST_INSR_POLICY_TB _original;

        // 一括取得
        public DataTable Select()
        {
            // Filled by the adapter and returned with one DataRow per matching row, its columns in
            // the SELECT order below, which Create relies on.
            DataTable dt = new DataTable();

            try
            {
                // The column order here fixes the positions 0 to 21 that SelectOwn and Create read
                // by index. Reordering it means changing both of them.
                string sqlQuery = "SELECT Cal_Date,Pdt_Type,Sales_Ch,Po_Date,IR_Code,Po_PmType,Po_No,C_Rate,Acc_No,Mc_FA,Gs_Prem,Mc_Prem,Sb_Prem,Sp_Prem,Poh1_Age,Poh2_Age,Poh1_Sex,Poh2_Sex,N_Prd,N1_Prd,M_Prd,Pdt_Code " +
                    "FROM MAST_INSR_POLICY_TB ";

                // WHERE 1=1 lets each flagged column be appended the same way, as " AND ...". With
                // no flag set, the query returns the whole table.
                string sqlWhere = "WHERE 1=1";
                // Only the parameter name goes into the text here; its value is bound after the
                // adapter exists. Po_Date works the same way.
                if (_Cal_DateSelectFlag == true) sqlWhere = sqlWhere + " AND Cal_Date = @Cal_Date";
                // Worked example: after Pdt_Type = 3 the clause gains " AND Pdt_Type = '3'", which
                // compares the Int column with the quoted text '3'.
                if (_Pdt_TypeSelectFlag == true) sqlWhere = sqlWhere + " AND Pdt_Type = '" + _Pdt_Type + "'";
                if (_Sales_ChSelectFlag == true) sqlWhere = sqlWhere + " AND Sales_Ch = '" + _Sales_Ch + "'";
                if (_Po_DateSelectFlag == true) sqlWhere = sqlWhere + " AND Po_Date = @Po_Date";
                // A long goes in as plain digits, with no group separators; for example
                // 12345678901 becomes '12345678901'.
                if (_IR_CodeSelectFlag == true) sqlWhere = sqlWhere + " AND IR_Code = '" + _IR_Code + "'";
                if (_Po_PmTypeSelectFlag == true) sqlWhere = sqlWhere + " AND Po_PmType = '" + _Po_PmType + "'";
                if (_Po_NoSelectFlag == true) sqlWhere = sqlWhere + " AND Po_No = '" + _Po_No + "'";
                // The invariant culture always gives a point as the decimal mark. C_Rate 0.035
                // becomes '0.035', even where the current culture would write 0,035. The five
                // doubles below follow the same rule.
                if (_C_RateSelectFlag == true) sqlWhere = sqlWhere + " AND C_Rate = '" + _C_Rate.ToString(CultureInfo.InvariantCulture) + "'";
                if (_Acc_NoSelectFlag == true) sqlWhere = sqlWhere + " AND Acc_No = '" + _Acc_No + "'";
                if (_Mc_FASelectFlag == true) sqlWhere = sqlWhere + " AND Mc_FA = '" + _Mc_FA.ToString(CultureInfo.InvariantCulture) + "'";
                if (_Gs_PremSelectFlag == true) sqlWhere = sqlWhere + " AND Gs_Prem = '" + _Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                if (_Mc_PremSelectFlag == true) sqlWhere = sqlWhere + " AND Mc_Prem = '" + _Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                if (_Sb_PremSelectFlag == true) sqlWhere = sqlWhere + " AND Sb_Prem = '" + _Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                if (_Sp_PremSelectFlag == true) sqlWhere = sqlWhere + " AND Sp_Prem = '" + _Sp_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                // A flagged zero still filters: a Poh1_Age set to 0 adds " AND Poh1_Age = '0'",
                // while a field that was never set adds nothing.
                if (_Poh1_AgeSelectFlag == true) sqlWhere = sqlWhere + " AND Poh1_Age = '" + _Poh1_Age + "'";
                if (_Poh2_AgeSelectFlag == true) sqlWhere = sqlWhere + " AND Poh2_Age = '" + _Poh2_Age + "'";
                if (_Poh1_SexSelectFlag == true) sqlWhere = sqlWhere + " AND Poh1_Sex = '" + _Poh1_Sex + "'";
                if (_Poh2_SexSelectFlag == true) sqlWhere = sqlWhere + " AND Poh2_Sex = '" + _Poh2_Sex + "'";
                if (_N_PrdSelectFlag == true) sqlWhere = sqlWhere + " AND N_Prd = '" + _N_Prd + "'";
                if (_N1_PrdSelectFlag == true) sqlWhere = sqlWhere + " AND N1_Prd = '" + _N1_Prd + "'";
                if (_M_PrdSelectFlag == true) sqlWhere = sqlWhere + " AND M_Prd = '" + _M_Prd + "'";
                if (_Pdt_CodeSelectFlag == true) sqlWhere = sqlWhere + " AND Pdt_Code = '" + _Pdt_Code + "'";

                {
                    // The adapter's SelectCommand holds the full SQL text. The two date parameters
                    // are attached under the same flags that put their names into the text, so
                    // each name in the text gets a value.
                    var adapter = ConnectionManager.get_adapter(sqlQuery + sqlWhere);
                    if (_Cal_DateSelectFlag == true) AddParameter(adapter.SelectCommand, "@Cal_Date", _Cal_Date);
                    if (_Po_DateSelectFlag == true) AddParameter(adapter.SelectCommand, "@Po_Date", _Po_Date);
                    // Fill opens the connection if it is closed, closes it again afterwards, and
                    // appends the result rows to dt.
                    adapter.Fill(dt);
                    return dt;
                }
            }
            catch (Exception ex)
            {
                // The error is rethrown as a plain Exception that keeps only the message. Callers
                // lose the original exception type (for example SqlException), the inner exception
                // and the stack trace, so catch blocks above can only match on Exception. Every
                // method below does the same.
                throw new Exception(ex.Message);
            }
        }

        // このインスタンスに一致するデータベースレコードを取得し、このインスタンスに代入する。
        public int SelectOwn()
        {
            DataTable dt = new DataTable();

            try
            {
                // This is the same query and filter as Select. The properties assigned so far on
                // this instance decide which row is loaded.
                string sqlQuery = "SELECT Cal_Date,Pdt_Type,Sales_Ch,Po_Date,IR_Code,Po_PmType,Po_No,C_Rate,Acc_No,Mc_FA,Gs_Prem,Mc_Prem,Sb_Prem,Sp_Prem,Poh1_Age,Poh2_Age,Poh1_Sex,Poh2_Sex,N_Prd,N1_Prd,M_Prd,Pdt_Code " +
                    "FROM MAST_INSR_POLICY_TB ";

                string sqlWhere = "WHERE 1=1";
                if (_Cal_DateSelectFlag == true) sqlWhere = sqlWhere + " AND Cal_Date = @Cal_Date";
                if (_Pdt_TypeSelectFlag == true) sqlWhere = sqlWhere + " AND Pdt_Type = '" + _Pdt_Type + "'";
                if (_Sales_ChSelectFlag == true) sqlWhere = sqlWhere + " AND Sales_Ch = '" + _Sales_Ch + "'";
                if (_Po_DateSelectFlag == true) sqlWhere = sqlWhere + " AND Po_Date = @Po_Date";
                if (_IR_CodeSelectFlag == true) sqlWhere = sqlWhere + " AND IR_Code = '" + _IR_Code + "'";
                if (_Po_PmTypeSelectFlag == true) sqlWhere = sqlWhere + " AND Po_PmType = '" + _Po_PmType + "'";
                if (_Po_NoSelectFlag == true) sqlWhere = sqlWhere + " AND Po_No = '" + _Po_No + "'";
                if (_C_RateSelectFlag == true) sqlWhere = sqlWhere + " AND C_Rate = '" + _C_Rate.ToString(CultureInfo.InvariantCulture) + "'";
                if (_Acc_NoSelectFlag == true) sqlWhere = sqlWhere + " AND Acc_No = '" + _Acc_No + "'";
                if (_Mc_FASelectFlag == true) sqlWhere = sqlWhere + " AND Mc_FA = '" + _Mc_FA.ToString(CultureInfo.InvariantCulture) + "'";
                if (_Gs_PremSelectFlag == true) sqlWhere = sqlWhere + " AND Gs_Prem = '" + _Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                if (_Mc_PremSelectFlag == true) sqlWhere = sqlWhere + " AND Mc_Prem = '" + _Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                if (_Sb_PremSelectFlag == true) sqlWhere = sqlWhere + " AND Sb_Prem = '" + _Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                if (_Sp_PremSelectFlag == true) sqlWhere = sqlWhere + " AND Sp_Prem = '" + _Sp_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                if (_Poh1_AgeSelectFlag == true) sqlWhere = sqlWhere + " AND Poh1_Age = '" + _Poh1_Age + "'";
                if (_Poh2_AgeSelectFlag == true) sqlWhere = sqlWhere + " AND Poh2_Age = '" + _Poh2_Age + "'";
                if (_Poh1_SexSelectFlag == true) sqlWhere = sqlWhere + " AND Poh1_Sex = '" + _Poh1_Sex + "'";
                if (_Poh2_SexSelectFlag == true) sqlWhere = sqlWhere + " AND Poh2_Sex = '" + _Poh2_Sex + "'";
                if (_N_PrdSelectFlag == true) sqlWhere = sqlWhere + " AND N_Prd = '" + _N_Prd + "'";
                if (_N1_PrdSelectFlag == true) sqlWhere = sqlWhere + " AND N1_Prd = '" + _N1_Prd + "'";
                if (_M_PrdSelectFlag == true) sqlWhere = sqlWhere + " AND M_Prd = '" + _M_Prd + "'";
                if (_Pdt_CodeSelectFlag == true) sqlWhere = sqlWhere + " AND Pdt_Code = '" + _Pdt_Code + "'";

                {
                    var adapter = ConnectionManager.get_adapter(sqlQuery + sqlWhere);
                    if (_Cal_DateSelectFlag == true) AddParameter(adapter.SelectCommand, "@Cal_Date", _Cal_Date);
                    if (_Po_DateSelectFlag == true) AddParameter(adapter.SelectCommand, "@Po_Date", _Po_Date);
                    adapter.Fill(dt);
                    // dt.Select() with no arguments returns every row. Each row overwrites the
                    // fields in turn, so with several matches the instance keeps the last row's
                    // values while the return value reports how many matched. With no match the
                    // fields keep their earlier values.
                    foreach (DataRow dr in dt.Select())
                    {
                        // Convert.ToString turns a DBNull into an empty string, so a NULL date
                        // column loads as ''.
                        _Cal_Date = System.Convert.ToString(dr[0]);
                        // Convert.ToInt32 throws InvalidCastException on DBNull, so a NULL in any
                        // numeric column stops the load at that column.
                        _Pdt_Type = System.Convert.ToInt32(dr[1]);
                        _Sales_Ch = System.Convert.ToInt32(dr[2]);
                        _Po_Date = System.Convert.ToString(dr[3]);
                        // Read as long so that BigInt values fit, the same as Po_No below.
                        _IR_Code = System.Convert.ToInt64(dr[4]);
                        _Po_PmType = System.Convert.ToInt32(dr[5]);
                        _Po_No = System.Convert.ToInt64(dr[6]);
                        _C_Rate = System.Convert.ToDouble(dr[7]);
                        _Acc_No = System.Convert.ToInt32(dr[8]);
                        _Mc_FA = System.Convert.ToDouble(dr[9]);
                        _Gs_Prem = System.Convert.ToDouble(dr[10]);
                        _Mc_Prem = System.Convert.ToDouble(dr[11]);
                        _Sb_Prem = System.Convert.ToDouble(dr[12]);
                        _Sp_Prem = System.Convert.ToDouble(dr[13]);
                        _Poh1_Age = System.Convert.ToInt32(dr[14]);
                        _Poh2_Age = System.Convert.ToInt32(dr[15]);
                        _Poh1_Sex = System.Convert.ToInt32(dr[16]);
                        _Poh2_Sex = System.Convert.ToInt32(dr[17]);
                        _N_Prd = System.Convert.ToInt32(dr[18]);
                        _N1_Prd = System.Convert.ToInt32(dr[19]);
                        _M_Prd = System.Convert.ToInt32(dr[20]);
                        _Pdt_Code = System.Convert.ToInt32(dr[21]);
                    }
                    // The snapshot is taken only when a row was found, from the last row loaded;
                    // with zero rows any earlier snapshot stays. The fields were written without
                    // their setters, so no PropertyChanged fired and the filter flags are as they
                    // were before the call.
                    if (dt.Rows.Count > 0) _original = Clone();
                    // The number of matching rows: 0 means not found, and more than 1 means the
                    // filters did not pick out a single row.
                    return dt.Rows.Count;
                }
            }
            catch (Exception ex)
            {
                // If conversion fails partway through a row, the fields already assigned from that
                // row keep their new values when the exception arrives here.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Writes all 22 current values as one new row, whether or not their flags are set, so
        /// unset columns go in as 0 or ''. Returns true on success; any failure arrives as an
        /// exception instead.
        /// </summary>
        public bool Insert()
        {
            try
            {
                // The VALUES list starts as @ placeholders. The block below replaces all of them
                // except @Cal_Date and @Po_Date with quoted literals, leaving those two as real
                // parameters.
                string sqlQuery = "INSERT INTO MAST_INSR_POLICY_TB ( " +
                        "Cal_Date" +
                        ",Pdt_Type" +
                        ",Sales_Ch" +
                        ",Po_Date" +
                        ",IR_Code" +
                        ",Po_PmType" +
                        ",Po_No" +
                        ",C_Rate" +
                        ",Acc_No" +
                        ",Mc_FA" +
                        ",Gs_Prem" +
                        ",Mc_Prem" +
                        ",Sb_Prem" +
                        ",Sp_Prem" +
                        ",Poh1_Age" +
                        ",Poh2_Age" +
                        ",Poh1_Sex" +
                        ",Poh2_Sex" +
                        ",N_Prd" +
                        ",N1_Prd" +
                        ",M_Prd" +
                        ",Pdt_Code" +
                        " ) VALUES ( " +
                        "@Cal_Date" +
                        ",@Pdt_Type" +
                        ",@Sales_Ch" +
                        ",@Po_Date" +
                        ",@IR_Code" +
                        ",@Po_PmType" +
                        ",@Po_No" +
                        ",@C_Rate" +
                        ",@Acc_No" +
                        ",@Mc_FA" +
                        ",@Gs_Prem" +
                        ",@Mc_Prem" +
                        ",@Sb_Prem" +
                        ",@Sp_Prem" +
                        ",@Poh1_Age" +
                        ",@Poh2_Age" +
                        ",@Poh1_Sex" +
                        ",@Poh2_Sex" +
                        ",@N_Prd" +
                        ",@N1_Prd" +
                        ",@M_Prd" +
                        ",@Pdt_Code" +
                        " ) ";

                // String.Replace changes every occurrence. Each placeholder appears once here, and
                // no name contains another (for example @N_Prd and @N1_Prd), so no replacement
                // damages another placeholder or the two date names.
                sqlQuery = sqlQuery.Replace("@Pdt_Type", "'" + Pdt_Type + "'");
                sqlQuery = sqlQuery.Replace("@Sales_Ch", "'" + Sales_Ch + "'");
                sqlQuery = sqlQuery.Replace("@IR_Code", "'" + IR_Code + "'");
                sqlQuery = sqlQuery.Replace("@Po_PmType", "'" + Po_PmType + "'");
                sqlQuery = sqlQuery.Replace("@Po_No", "'" + Po_No + "'");
                // For example, C_Rate 1.25 puts '1.25' into VALUES, whatever the current culture.
                sqlQuery = sqlQuery.Replace("@C_Rate", "'" + C_Rate.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Acc_No", "'" + Acc_No + "'");
                sqlQuery = sqlQuery.Replace("@Mc_FA", "'" + Mc_FA.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Gs_Prem", "'" + Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Mc_Prem", "'" + Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Sb_Prem", "'" + Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Sp_Prem", "'" + Sp_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Poh1_Age", "'" + Poh1_Age + "'");
                sqlQuery = sqlQuery.Replace("@Poh2_Age", "'" + Poh2_Age + "'");
                sqlQuery = sqlQuery.Replace("@Poh1_Sex", "'" + Poh1_Sex + "'");
                sqlQuery = sqlQuery.Replace("@Poh2_Sex", "'" + Poh2_Sex + "'");
                sqlQuery = sqlQuery.Replace("@N_Prd", "'" + N_Prd + "'");
                sqlQuery = sqlQuery.Replace("@N1_Prd", "'" + N1_Prd + "'");
                sqlQuery = sqlQuery.Replace("@M_Prd", "'" + M_Prd + "'");
                sqlQuery = sqlQuery.Replace("@Pdt_Code", "'" + Pdt_Code + "'");

                {
                    // The SQL is final except for the two date names, which AddParameter fills. A
                    // null date is stored as ''.
                    var cmd = ConnectionManager.get_dbcommand(sqlQuery);
                    AddParameter(cmd, "@Cal_Date", Cal_Date);
                    AddParameter(cmd, "@Po_Date", Po_Date);
                    // The row count that ExecuteNonQuery returns is not checked.
                    cmd.ExecuteNonQuery();
                }
                // The snapshot is taken after the statement has run, so a following Update on this
                // instance finds the row just inserted. If ExecuteNonQuery throws, the earlier
                // snapshot stays.
                _original = Clone();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Parses one delimited line into the 22 properties, in table column order, and inserts it.
        /// Values go through the setters, so every column becomes a Select filter and
        /// PropertyChanged fires 22 times before Insert runs.
        /// </summary>
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // Split keeps empty fields, so "a,,b" gives three values. A line with fewer than
                // 22 values throws IndexOutOfRangeException at the first missing index, and values
                // after index 21 are ignored. No quoting is recognised, so the delimiter cannot
                // appear inside a field.
                string[] values = line.Split(delimiter);
                // The two dates are taken as the raw field text, without trimming.
                Cal_Date = values[0];
                // Convert.ToInt32 on a string parses with the current culture and allows
                // surrounding white space; an empty field throws FormatException.
                Pdt_Type = System.Convert.ToInt32(values[1]);
                Sales_Ch = System.Convert.ToInt32(values[2]);
                Po_Date = values[3];
                IR_Code = System.Convert.ToInt64(values[4]);
                Po_PmType = System.Convert.ToInt32(values[5]);
                Po_No = System.Convert.ToInt64(values[6]);
                C_Rate = System.Convert.ToDouble(values[7]);
                Acc_No = System.Convert.ToInt32(values[8]);
                Mc_FA = System.Convert.ToDouble(values[9]);
                Gs_Prem = System.Convert.ToDouble(values[10]);
                Mc_Prem = System.Convert.ToDouble(values[11]);
                Sb_Prem = System.Convert.ToDouble(values[12]);
                Sp_Prem = System.Convert.ToDouble(values[13]);
                Poh1_Age = System.Convert.ToInt32(values[14]);
                Poh2_Age = System.Convert.ToInt32(values[15]);
                Poh1_Sex = System.Convert.ToInt32(values[16]);
                Poh2_Sex = System.Convert.ToInt32(values[17]);
                N_Prd = System.Convert.ToInt32(values[18]);
                N1_Prd = System.Convert.ToInt32(values[19]);
                M_Prd = System.Convert.ToInt32(values[20]);
                Pdt_Code = System.Convert.ToInt32(values[21]);
                // Insert's return value is not checked, because a failure arrives as an exception.
                // If a field fails to parse, the properties assigned before it keep their values
                // and no row is written.
                Insert();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The SET list is filled from this instance's current 22 values, the WHERE clause from the
        /// values last loaded or saved (the current values if none). Returns the affected-row count
        /// that ExecuteNonQuery reports, with 0 meaning no row equalled those values.
        /// </summary>
        public int Update()
        {
            try
            {
                // The SET half uses plain placeholders and the WHERE half uses @ORG_ ones. Both go
                // through the same replace-then-bind scheme as Insert, which leaves four date
                // parameters to bind.
                string sqlQuery = "UPDATE MAST_INSR_POLICY_TB SET " +
                        "Cal_Date = " + "@Cal_Date" +
                        ", Pdt_Type = " + "@Pdt_Type" +
                        ", Sales_Ch = " + "@Sales_Ch" +
                        ", Po_Date = " + "@Po_Date" +
                        ", IR_Code = " + "@IR_Code" +
                        ", Po_PmType = " + "@Po_PmType" +
                        ", Po_No = " + "@Po_No" +
                        ", C_Rate = " + "@C_Rate" +
                        ", Acc_No = " + "@Acc_No" +
                        ", Mc_FA = " + "@Mc_FA" +
                        ", Gs_Prem = " + "@Gs_Prem" +
                        ", Mc_Prem = " + "@Mc_Prem" +
                        ", Sb_Prem = " + "@Sb_Prem" +
                        ", Sp_Prem = " + "@Sp_Prem" +
                        ", Poh1_Age = " + "@Poh1_Age" +
                        ", Poh2_Age = " + "@Poh2_Age" +
                        ", Poh1_Sex = " + "@Poh1_Sex" +
                        ", Poh2_Sex = " + "@Poh2_Sex" +
                        ", N_Prd = " + "@N_Prd" +
                        ", N1_Prd = " + "@N1_Prd" +
                        ", M_Prd = " + "@M_Prd" +
                        ", Pdt_Code = " + "@Pdt_Code" +
                        " WHERE " +
                        "Cal_Date = " + "@ORG_Cal_Date" +
                        " AND Pdt_Type = " + "@ORG_Pdt_Type" +
                        " AND Sales_Ch = " + "@ORG_Sales_Ch" +
                        " AND Po_Date = " + "@ORG_Po_Date" +
                        " AND IR_Code = " + "@ORG_IR_Code" +
                        " AND Po_PmType = " + "@ORG_Po_PmType" +
                        " AND Po_No = " + "@ORG_Po_No" +
                        " AND C_Rate = " + "@ORG_C_Rate" +
                        " AND Acc_No = " + "@ORG_Acc_No" +
                        " AND Mc_FA = " + "@ORG_Mc_FA" +
                        " AND Gs_Prem = " + "@ORG_Gs_Prem" +
                        " AND Mc_Prem = " + "@ORG_Mc_Prem" +
                        " AND Sb_Prem = " + "@ORG_Sb_Prem" +
                        " AND Sp_Prem = " + "@ORG_Sp_Prem" +
                        " AND Poh1_Age = " + "@ORG_Poh1_Age" +
                        " AND Poh2_Age = " + "@ORG_Poh2_Age" +
                        " AND Poh1_Sex = " + "@ORG_Poh1_Sex" +
                        " AND Poh2_Sex = " + "@ORG_Poh2_Sex" +
                        " AND N_Prd = " + "@ORG_N_Prd" +
                        " AND N1_Prd = " + "@ORG_N1_Prd" +
                        " AND M_Prd = " + "@ORG_M_Prd" +
                        " AND Pdt_Code = " + "@ORG_Pdt_Code";

                // The @ORG_ placeholders in the WHERE clause take the values last loaded or saved
                // (the current values if none). No @ORG_ name contains another placeholder name.
                clsMAST_INSR_POLICY_TB original = _original ?? this;
                // The current values fill the SET half. Example: a row loaded with Po_No 100 and
                // then given Po_No = 200 produces "Po_No = '200'" in SET and "Po_No = '100'" in
                // WHERE.
                sqlQuery = sqlQuery.Replace("@Pdt_Type", "'" + Pdt_Type + "'");
                sqlQuery = sqlQuery.Replace("@Sales_Ch", "'" + Sales_Ch + "'");
                sqlQuery = sqlQuery.Replace("@IR_Code", "'" + IR_Code + "'");
                sqlQuery = sqlQuery.Replace("@Po_PmType", "'" + Po_PmType + "'");
                sqlQuery = sqlQuery.Replace("@Po_No", "'" + Po_No + "'");
                sqlQuery = sqlQuery.Replace("@C_Rate", "'" + C_Rate.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Acc_No", "'" + Acc_No + "'");
                sqlQuery = sqlQuery.Replace("@Mc_FA", "'" + Mc_FA.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Gs_Prem", "'" + Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Mc_Prem", "'" + Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Sb_Prem", "'" + Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Sp_Prem", "'" + Sp_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Poh1_Age", "'" + Poh1_Age + "'");
                sqlQuery = sqlQuery.Replace("@Poh2_Age", "'" + Poh2_Age + "'");
                sqlQuery = sqlQuery.Replace("@Poh1_Sex", "'" + Poh1_Sex + "'");
                sqlQuery = sqlQuery.Replace("@Poh2_Sex", "'" + Poh2_Sex + "'");
                sqlQuery = sqlQuery.Replace("@N_Prd", "'" + N_Prd + "'");
                sqlQuery = sqlQuery.Replace("@N1_Prd", "'" + N1_Prd + "'");
                sqlQuery = sqlQuery.Replace("@M_Prd", "'" + M_Prd + "'");
                sqlQuery = sqlQuery.Replace("@Pdt_Code", "'" + Pdt_Code + "'");
                // The snapshot values fill the WHERE half. When there is no snapshot, original is
                // this instance, and the statement rewrites rows equal to the current values with
                // those same values.
                sqlQuery = sqlQuery.Replace("@ORG_Pdt_Type", "'" + original.Pdt_Type + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Sales_Ch", "'" + original.Sales_Ch + "'");
                sqlQuery = sqlQuery.Replace("@ORG_IR_Code", "'" + original.IR_Code + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Po_PmType", "'" + original.Po_PmType + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Po_No", "'" + original.Po_No + "'");
                sqlQuery = sqlQuery.Replace("@ORG_C_Rate", "'" + original.C_Rate.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Acc_No", "'" + original.Acc_No + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Mc_FA", "'" + original.Mc_FA.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Gs_Prem", "'" + original.Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Mc_Prem", "'" + original.Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Sb_Prem", "'" + original.Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Sp_Prem", "'" + original.Sp_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Poh1_Age", "'" + original.Poh1_Age + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Poh2_Age", "'" + original.Poh2_Age + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Poh1_Sex", "'" + original.Poh1_Sex + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Poh2_Sex", "'" + original.Poh2_Sex + "'");
                sqlQuery = sqlQuery.Replace("@ORG_N_Prd", "'" + original.N_Prd + "'");
                sqlQuery = sqlQuery.Replace("@ORG_N1_Prd", "'" + original.N1_Prd + "'");
                sqlQuery = sqlQuery.Replace("@ORG_M_Prd", "'" + original.M_Prd + "'");
                sqlQuery = sqlQuery.Replace("@ORG_Pdt_Code", "'" + original.Pdt_Code + "'");

                {
                    var cmd = ConnectionManager.get_dbcommand(sqlQuery);
                    AddParameter(cmd, "@Cal_Date", Cal_Date);
                    AddParameter(cmd, "@Po_Date", Po_Date);
                    // The WHERE dates come from the snapshot, so after a Cal_Date change the row
                    // is still found by its old date.
                    AddParameter(cmd, "@ORG_Cal_Date", original.Cal_Date);
                    AddParameter(cmd, "@ORG_Po_Date", original.Po_Date);
                    // Every row equal in all 22 columns is updated, so duplicate rows are all
                    // changed and all counted.
                    int count = cmd.ExecuteNonQuery();
                    // The snapshot moves forward only when a row changed, so Update can be called
                    // again after more edits. With 0 rows the old snapshot is kept, and a retry
                    // targets the same values.
                    if (count > 0) _original = Clone();
                    return count;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Deletes every row equal in all 22 columns to the current property values, not to the
        /// snapshot, so edits made since loading change which rows match. Duplicate rows all go.
        /// </summary>
        public bool Delete()
        {
            try
            {
                string sqlQuery = "DELETE FROM MAST_INSR_POLICY_TB WHERE " +
                        "Cal_Date = " + "@Cal_Date" +
                        " AND Pdt_Type = " + "@Pdt_Type" +
                        " AND Sales_Ch = " + "@Sales_Ch" +
                        " AND Po_Date = " + "@Po_Date" +
                        " AND IR_Code = " + "@IR_Code" +
                        " AND Po_PmType = " + "@Po_PmType" +
                        " AND Po_No = " + "@Po_No" +
                        " AND C_Rate = " + "@C_Rate" +
                        " AND Acc_No = " + "@Acc_No" +
                        " AND Mc_FA = " + "@Mc_FA" +
                        " AND Gs_Prem = " + "@Gs_Prem" +
                        " AND Mc_Prem = " + "@Mc_Prem" +
                        " AND Sb_Prem = " + "@Sb_Prem" +
                        " AND Sp_Prem = " + "@Sp_Prem" +
                        " AND Poh1_Age = " + "@Poh1_Age" +
                        " AND Poh2_Age = " + "@Poh2_Age" +
                        " AND Poh1_Sex = " + "@Poh1_Sex" +
                        " AND Poh2_Sex = " + "@Poh2_Sex" +
                        " AND N_Prd = " + "@N_Prd" +
                        " AND N1_Prd = " + "@N1_Prd" +
                        " AND M_Prd = " + "@M_Prd" +
                        " AND Pdt_Code = " + "@Pdt_Code";

                sqlQuery = sqlQuery.Replace("@Pdt_Type", "'" + Pdt_Type + "'");
                sqlQuery = sqlQuery.Replace("@Sales_Ch", "'" + Sales_Ch + "'");
                sqlQuery = sqlQuery.Replace("@IR_Code", "'" + IR_Code + "'");
                sqlQuery = sqlQuery.Replace("@Po_PmType", "'" + Po_PmType + "'");
                sqlQuery = sqlQuery.Replace("@Po_No", "'" + Po_No + "'");
                sqlQuery = sqlQuery.Replace("@C_Rate", "'" + C_Rate.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Acc_No", "'" + Acc_No + "'");
                sqlQuery = sqlQuery.Replace("@Mc_FA", "'" + Mc_FA.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Gs_Prem", "'" + Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Mc_Prem", "'" + Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Sb_Prem", "'" + Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Sp_Prem", "'" + Sp_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                sqlQuery = sqlQuery.Replace("@Poh1_Age", "'" + Poh1_Age + "'");
                sqlQuery = sqlQuery.Replace("@Poh2_Age", "'" + Poh2_Age + "'");
                sqlQuery = sqlQuery.Replace("@Poh1_Sex", "'" + Poh1_Sex + "'");
                sqlQuery = sqlQuery.Replace("@Poh2_Sex", "'" + Poh2_Sex + "'");
                sqlQuery = sqlQuery.Replace("@N_Prd", "'" + N_Prd + "'");
                sqlQuery = sqlQuery.Replace("@N1_Prd", "'" + N1_Prd + "'");
                sqlQuery = sqlQuery.Replace("@M_Prd", "'" + M_Prd + "'");
                sqlQuery = sqlQuery.Replace("@Pdt_Code", "'" + Pdt_Code + "'");

                {
                    var cmd = ConnectionManager.get_dbcommand(sqlQuery);
                    AddParameter(cmd, "@Cal_Date", Cal_Date);
                    AddParameter(cmd, "@Po_Date", Po_Date);
                    // The row count is discarded, so true comes back even when no row matched.
                    cmd.ExecuteNonQuery();
                }

                // The snapshot stays in place. A later Update on this instance then looks for the
                // deleted values and affects 0 rows, unless an identical row still exists.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Removes every row but keeps the table. It is static and ignores all instance values.
        /// </summary>
        public static void TableClear()
        {
            try
            {
                string sqlQuery = "DELETE FROM MAST_INSR_POLICY_TB ";

                {
                    var cmd = ConnectionManager.get_dbcommand(sqlQuery);
                    cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds an instance from one row of Select's result, reading by position 0 to 21 in
        /// Select's column order. A DataRow with another layout puts values in the wrong fields or
        /// fails conversion.
        /// </summary>
        public static clsMAST_INSR_POLICY_TB Create(DataRow dr)
        {
            try
            {
                clsMAST_INSR_POLICY_TB wk = new clsMAST_INSR_POLICY_TB();

                // The fields are written directly, so the new instance has no filter flags, raises
                // no events, and handles DBNull as SelectOwn does.
                wk._Cal_Date = System.Convert.ToString(dr[0]);
                wk._Pdt_Type = System.Convert.ToInt32(dr[1]);
                wk._Sales_Ch = System.Convert.ToInt32(dr[2]);
                wk._Po_Date = System.Convert.ToString(dr[3]);
                wk._IR_Code = System.Convert.ToInt64(dr[4]);
                wk._Po_PmType = System.Convert.ToInt32(dr[5]);
                wk._Po_No = System.Convert.ToInt64(dr[6]);
                wk._C_Rate = System.Convert.ToDouble(dr[7]);
                wk._Acc_No = System.Convert.ToInt32(dr[8]);
                wk._Mc_FA = System.Convert.ToDouble(dr[9]);
                wk._Gs_Prem = System.Convert.ToDouble(dr[10]);
                wk._Mc_Prem = System.Convert.ToDouble(dr[11]);
                wk._Sb_Prem = System.Convert.ToDouble(dr[12]);
                wk._Sp_Prem = System.Convert.ToDouble(dr[13]);
                wk._Poh1_Age = System.Convert.ToInt32(dr[14]);
                wk._Poh2_Age = System.Convert.ToInt32(dr[15]);
                wk._Poh1_Sex = System.Convert.ToInt32(dr[16]);
                wk._Poh2_Sex = System.Convert.ToInt32(dr[17]);
                wk._N_Prd = System.Convert.ToInt32(dr[18]);
                wk._N1_Prd = System.Convert.ToInt32(dr[19]);
                wk._M_Prd = System.Convert.ToInt32(dr[20]);
                wk._Pdt_Code = System.Convert.ToInt32(dr[21]);
                // The snapshot makes a later Update on this instance target the row it was built
                // from.
                wk._original = wk.Clone();

                return wk;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Copies only the 22 column values into a new instance. The SelectFlags stay false,
        /// _original stays null, QuaryLog_ is not copied and no PropertyChanged subscribers carry
        /// over, so a clone kept as a snapshot is a plain holder of values.
        /// </summary>
        public clsMAST_INSR_POLICY_TB Clone()
        {
            try
            {
                clsMAST_INSR_POLICY_TB wk = new clsMAST_INSR_POLICY_TB();

                // Strings cannot be changed, so sharing the reference gives the same result as
                // copying the text.
                wk._Cal_Date = _Cal_Date;
                wk._Pdt_Type = _Pdt_Type;
                wk._Sales_Ch = _Sales_Ch;
                wk._Po_Date = _Po_Date;
                wk._IR_Code = _IR_Code;
                wk._Po_PmType = _Po_PmType;
                wk._Po_No = _Po_No;
                wk._C_Rate = _C_Rate;
                wk._Acc_No = _Acc_No;
                wk._Mc_FA = _Mc_FA;
                wk._Gs_Prem = _Gs_Prem;
                wk._Mc_Prem = _Mc_Prem;
                wk._Sb_Prem = _Sb_Prem;
                wk._Sp_Prem = _Sp_Prem;
                wk._Poh1_Age = _Poh1_Age;
                wk._Poh2_Age = _Poh2_Age;
                wk._Poh1_Sex = _Poh1_Sex;
                wk._Poh2_Sex = _Poh2_Sex;
                wk._N_Prd = _N_Prd;
                wk._N1_Prd = _N1_Prd;
                wk._M_Prd = _M_Prd;
                wk._Pdt_Code = _Pdt_Code;
                return wk;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Creates the table with both dates stored as NVarChar text. No key is declared, and
        /// Update and Delete locate rows by all 22 columns. If the table already exists, the
        /// statement fails and the error arrives as an exception. Returns what ExecuteNonQuery
        /// reports.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                string sqlQuery = "CREATE TABLE MAST_INSR_POLICY_TB ( " 
                    + " Cal_Date NVarChar"
                    + ", Pdt_Type Int"
                    + ", Sales_Ch Int"
                    + ", Po_Date NVarChar"
                    + ", IR_Code BigInt"
                    + ", Po_PmType Int"
                    + ", Po_No BigInt"
                    + ", C_Rate Float"
                    + ", Acc_No Int"
                    + ", Mc_FA Float"
                    + ", Gs_Prem Float"
                    + ", Mc_Prem Float"
                    + ", Sb_Prem Float"
                    + ", Sp_Prem Float"
                    + ", Poh1_Age Int"
                    + ", Poh2_Age Int"
                    + ", Poh1_Sex Int"
                    + ", Poh2_Sex Int"
                    + ", N_Prd Int"
                    + ", N1_Prd Int"
                    + ", M_Prd Int"
                    + ", Pdt_Code Int "
                    + " ) ";
                {
                    var cmd = ConnectionManager.get_dbcommand(sqlQuery);
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Same columns as TableCreate, except that Cal_Date and Po_Date are date columns. The
        /// strings bound to them must then be in a form the server accepts as a date.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                string sqlQuery = "CREATE TABLE MAST_INSR_POLICY_TB ( " 
                    + " Cal_Date date"
                    + ", Pdt_Type Int"
                    + ", Sales_Ch Int"
                    + ", Po_Date date"
                    + ", IR_Code BigInt"
                    + ", Po_PmType Int"
                    + ", Po_No BigInt"
                    + ", C_Rate Float"
                    + ", Acc_No Int"
                    + ", Mc_FA Float"
                    + ", Gs_Prem Float"
                    + ", Mc_Prem Float"
                    + ", Sb_Prem Float"
                    + ", Sp_Prem Float"
                    + ", Poh1_Age Int"
                    + ", Poh2_Age Int"
                    + ", Poh1_Sex Int"
                    + ", Poh2_Sex Int"
                    + ", N_Prd Int"
                    + ", N1_Prd Int"
                    + ", M_Prd Int"
                    + ", Pdt_Code Int "
                    + " ) ";
                {
                    var cmd = ConnectionManager.get_dbcommand(sqlQuery);
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Drops the table together with its data, unlike TableClear, which keeps the structure.
        /// TableCreate or TableCreate_MariaDB must run again before any other method can work.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                string sqlQuery = "DROP TABLE MAST_INSR_POLICY_TB";
                {
                    var cmd = ConnectionManager.get_dbcommand(sqlQuery);
                    return cmd.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// The parameter is created through the command itself, so this works with whichever
        /// provider's command ConnectionManager returns. The provider infers the parameter's type
        /// from the string value.
        /// </summary>
        static void AddParameter(IDbCommand cmd, string name, string value)
        {
            var parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            // Null becomes "", so these two date columns are never written as NULL, and a null
            // date used as a filter matches only empty text.
            parameter.Value = value ?? "";
            cmd.Parameters.Add(parameter);
        }

    }
}
