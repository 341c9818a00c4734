/*
 * Maps rows of the MAST_INSR_POLICY_TB_MIRROR table to an object with 22 column properties, and
 * runs SELECT, INSERT, UPDATE, DELETE and table DDL through commands obtained from
 * ConnectionManager. Assigning a property through its setter marks that column as a filter for
 * Select and SelectOwn and raises PropertyChanged. SelectOwn and Create write the backing fields
 * directly, so loading raises no events and leaves the marks alone. After a successful load,
 * Insert or Update, a Clone of the values is kept in _original so that Update can find the row as
 * it was. Cal_Date and Po_Date travel as command parameters, while every other value is written
 * into the SQL text as a quoted literal, with doubles in invariant culture; each query, table and
 * copy method rethrows failures as a plain Exception that keeps only the message.
 */
using System;
using System.Data;
using System.Globalization;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;


namespace DatabaseLayer
{
/// <summary>
/// Class clsMAST_INSR_POLICY_TB_MIRROR.
/// </summary>
public class clsMAST_INSR_POLICY_TB_MIRROR: INotifyPropertyChanged
{
	/// <summary>
	/// Leaves every filter flag false and _original null, so Select on a fresh instance returns
	/// every row and Update matches on the current values.
	/// </summary>
	public clsMAST_INSR_POLICY_TB_MIRROR() {}


	// property ---- PropertyChanged
	#region PropertyChanged
    
    /// <summary>
    /// プロパティが変更された際に発生します。
    /// </summary>
    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// プロパティ変更イベントを発生させます。
    /// </summary>
    /// <param name="propertyName">発生の元となるプロパティ名</param>
    protected void RaisePropertyChangedEvent(string propertyName)
    {
        // PropertyChanged is null while nothing has subscribed, and invoking it then would throw
        // NullReferenceException; the event is raised on every assignment, even when the new value
        // equals the old one.
        if (PropertyChanged != null)
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

	#endregion


	// property ---- SqlConnection_
	#region SqlConnection_

    /// <summary>
    /// SqlConnection_ の SqlConnection_値。SqlConnection_ を表します。
    /// </summary>
    public static SqlConnection SqlConnection_
    { get; set; }

	#endregion

	// property ---- SqlTransaction_
	#region SqlTransaction_

    /// <summary>
    /// SqlTransaction_ の SqlTransaction_値。SqlTransaction_ を表します。
    /// </summary>
    public static SqlTransaction SqlTransaction_
    { get; set; }

	#endregion


	// property ---- Cal_Date
	#region Cal_Date

    private string _Cal_Date;
    /// <summary>
    /// Set to true by the Cal_Date setter and cleared nowhere in this class; Select and SelectOwn
    /// add a Cal_Date condition only while it is true. Each other column has a flag of the same
    /// kind.
    /// </summary>
    private bool _Cal_DateSelectFlag;

    /// <summary>
    /// Cal_Date の Cal_Date値。Cal_Date を表します。
    /// </summary>
    public string Cal_Date
    {
        get
        {
            return _Cal_Date;
        }
        set
        {
            // Any assignment turns the filter on, including null: AddParameter later sends a null
            // as an empty string, so the condition becomes Cal_Date = ''.
            _Cal_DateSelectFlag = true;
            _Cal_Date = value;
            // Raised after the field is stored, so a handler that reads Cal_Date sees the new
            // value.
            RaisePropertyChangedEvent("Cal_Date");
        }
    }

	#endregion


	// property ---- Pdt_Type
	#region Pdt_Type

    private Int32 _Pdt_Type;
    private bool _Pdt_TypeSelectFlag;

    /// <summary>
    /// Pdt_Type の Pdt_Type値。Pdt_Type を表します。
    /// </summary>
    public Int32 Pdt_Type
    {
        get
        {
            return _Pdt_Type;
        }
        set
        {
            // Assigning 0 still sets the flag, and Select then adds Pdt_Type = '0'; a zero is a
            // real filter value here, not "no filter".
            _Pdt_TypeSelectFlag = true;
            _Pdt_Type = value;
            RaisePropertyChangedEvent("Pdt_Type");
        }
    }

	#endregion


	// property ---- Sales_Ch
	#region Sales_Ch

    private Int32 _Sales_Ch;
    private bool _Sales_ChSelectFlag;

    /// <summary>
    /// Sales_Ch の Sales_Ch値。Sales_Ch を表します。
    /// </summary>
    public Int32 Sales_Ch
    {
        get
        {
            return _Sales_Ch;
        }
        set
        {
            _Sales_ChSelectFlag = true;
            _Sales_Ch = value;
            RaisePropertyChangedEvent("Sales_Ch");
        }
    }

	#endregion


	// property ---- Po_Date
	#region Po_Date

    private string _Po_Date;
    private bool _Po_DateSelectFlag;

    /// <summary>
    /// Po_Date の Po_Date値。Po_Date を表します。
    /// </summary>
    public string Po_Date
    {
        get
        {
            return _Po_Date;
        }
        set
        {
            // Like Cal_Date, this string column is bound as the parameter @Po_Date in every
            // statement rather than spliced into the SQL text.
            _Po_DateSelectFlag = true;
            _Po_Date = value;
            RaisePropertyChangedEvent("Po_Date");
        }
    }

	#endregion


	// property ---- IR_Code
	#region IR_Code

    private Int64 _IR_Code;
    private bool _IR_CodeSelectFlag;

    /// <summary>
    /// IR_Code の IR_Code値。IR_Code を表します。
    /// </summary>
    public Int64 IR_Code
    {
        get
        {
            return _IR_Code;
        }
        set
        {
            // Int64 values are written into the SQL text with plain ToString; for example
            // 12345678901 becomes '12345678901', which is outside Int32's range but fits the
            // BigInt column.
            _IR_CodeSelectFlag = true;
            _IR_Code = value;
            RaisePropertyChangedEvent("IR_Code");
        }
    }

	#endregion


	// property ---- Po_PmType
	#region Po_PmType

    private Int32 _Po_PmType;
    private bool _Po_PmTypeSelectFlag;

    /// <summary>
    /// Po_PmType の Po_PmType値。Po_PmType を表します。
    /// </summary>
    public Int32 Po_PmType
    {
        get
        {
            return _Po_PmType;
        }
        set
        {
            _Po_PmTypeSelectFlag = true;
            _Po_PmType = value;
            RaisePropertyChangedEvent("Po_PmType");
        }
    }

	#endregion


	// property ---- Po_No
	#region Po_No

    private Int64 _Po_No;
    private bool _Po_NoSelectFlag;

    /// <summary>
    /// Po_No の Po_No値。Po_No を表します。
    /// </summary>
    public Int64 Po_No
    {
        get
        {
            return _Po_No;
        }
        set
        {
            _Po_NoSelectFlag = true;
            _Po_No = value;
            RaisePropertyChangedEvent("Po_No");
        }
    }

	#endregion


	// property ---- C_Rate
	#region C_Rate

    private double _C_Rate;
    private bool _C_RateSelectFlag;

    /// <summary>
    /// C_Rate の C_Rate値。C_Rate を表します。
    /// </summary>
    public double C_Rate
    {
        get
        {
            return _C_Rate;
        }
        set
        {
            // Double columns are turned into SQL text with CultureInfo.InvariantCulture, so 0.25
            // is written as '0.25' even where the current culture uses a comma as its decimal
            // separator.
            _C_RateSelectFlag = true;
            _C_Rate = value;
            RaisePropertyChangedEvent("C_Rate");
        }
    }

	#endregion


	// property ---- Acc_No
	#region Acc_No

    private Int32 _Acc_No;
    private bool _Acc_NoSelectFlag;

    /// <summary>
    /// Acc_No の Acc_No値。Acc_No を表します。
    /// </summary>
    public Int32 Acc_No
    {
        get
        {
            return _Acc_No;
        }
        set
        {
            _Acc_NoSelectFlag = true;
            _Acc_No = value;
            RaisePropertyChangedEvent("Acc_No");
        }
    }

	#endregion


	// property ---- Mc_FA
	#region Mc_FA

    private double _Mc_FA;
    private bool _Mc_FASelectFlag;

    /// <summary>
    /// Mc_FA の Mc_FA値。Mc_FA を表します。
    /// </summary>
    public double Mc_FA
    {
        get
        {
            return _Mc_FA;
        }
        set
        {
            _Mc_FASelectFlag = true;
            _Mc_FA = value;
            RaisePropertyChangedEvent("Mc_FA");
        }
    }

	#endregion


	// property ---- Gs_Prem
	#region Gs_Prem

    private double _Gs_Prem;
    private bool _Gs_PremSelectFlag;

    /// <summary>
    /// Gs_Prem の Gs_Prem値。Gs_Prem を表します。
    /// </summary>
    public double Gs_Prem
    {
        get
        {
            return _Gs_Prem;
        }
        set
        {
            _Gs_PremSelectFlag = true;
            _Gs_Prem = value;
            RaisePropertyChangedEvent("Gs_Prem");
        }
    }

	#endregion


	// property ---- Mc_Prem
	#region Mc_Prem

    private double _Mc_Prem;
    private bool _Mc_PremSelectFlag;

    /// <summary>
    /// Mc_Prem の Mc_Prem値。Mc_Prem を表します。
    /// </summary>
    public double Mc_Prem
    {
        get
        {
            return _Mc_Prem;
        }
        set
        {
            _Mc_PremSelectFlag = true;
            _Mc_Prem = value;
            RaisePropertyChangedEvent("Mc_Prem");
        }
    }

	#endregion


	// property ---- Sb_Prem
	#region Sb_Prem

    private double _Sb_Prem;
    private bool _Sb_PremSelectFlag;

    /// <summary>
    /// Sb_Prem の Sb_Prem値。Sb_Prem を表します。
    /// </summary>
    public double Sb_Prem
    {
        get
        {
            return _Sb_Prem;
        }
        set
        {
            _Sb_PremSelectFlag = true;
            _Sb_Prem = value;
            RaisePropertyChangedEvent("Sb_Prem");
        }
    }

	#endregion


	// property ---- Sp_Prem
	#region Sp_Prem

    private double _Sp_Prem;
    private bool _Sp_PremSelectFlag;

    /// <summary>
    /// Sp_Prem の Sp_Prem値。Sp_Prem を表します。
    /// </summary>
    public double Sp_Prem
    {
        get
        {
            return _Sp_Prem;
        }
        set
        {
            _Sp_PremSelectFlag = true;
            _Sp_Prem = value;
            RaisePropertyChangedEvent("Sp_Prem");
        }
    }

	#endregion


	// property ---- Poh1_Age
	#region Poh1_Age

    private Int32 _Poh1_Age;
    private bool _Poh1_AgeSelectFlag;

    /// <summary>
    /// Poh1_Age の Poh1_Age値。Poh1_Age を表します。
    /// </summary>
    public Int32 Poh1_Age
    {
        get
        {
            return _Poh1_Age;
        }
        set
        {
            // Poh1_Age through M_Prd follow the same Int32 pattern as Pdt_Type: the setter marks
            // the filter, and the value is written as a quoted literal.
            _Poh1_AgeSelectFlag = true;
            _Poh1_Age = value;
            RaisePropertyChangedEvent("Poh1_Age");
        }
    }

	#endregion


	// property ---- Poh2_Age
	#region Poh2_Age

    private Int32 _Poh2_Age;
    private bool _Poh2_AgeSelectFlag;

    /// <summary>
    /// Poh2_Age の Poh2_Age値。Poh2_Age を表します。
    /// </summary>
    public Int32 Poh2_Age
    {
        get
        {
            return _Poh2_Age;
        }
        set
        {
            _Poh2_AgeSelectFlag = true;
            _Poh2_Age = value;
            RaisePropertyChangedEvent("Poh2_Age");
        }
    }

	#endregion


	// property ---- Poh1_Sex
	#region Poh1_Sex

    private Int32 _Poh1_Sex;
    private bool _Poh1_SexSelectFlag;

    /// <summary>
    /// Poh1_Sex の Poh1_Sex値。Poh1_Sex を表します。
    /// </summary>
    public Int32 Poh1_Sex
    {
        get
        {
            return _Poh1_Sex;
        }
        set
        {
            _Poh1_SexSelectFlag = true;
            _Poh1_Sex = value;
            RaisePropertyChangedEvent("Poh1_Sex");
        }
    }

	#endregion


	// property ---- Poh2_Sex
	#region Poh2_Sex

    private Int32 _Poh2_Sex;
    private bool _Poh2_SexSelectFlag;

    /// <summary>
    /// Poh2_Sex の Poh2_Sex値。Poh2_Sex を表します。
    /// </summary>
    public Int32 Poh2_Sex
    {
        get
        {
            return _Poh2_Sex;
        }
        set
        {
            _Poh2_SexSelectFlag = true;
            _Poh2_Sex = value;
            RaisePropertyChangedEvent("Poh2_Sex");
        }
    }

	#endregion


	// property ---- N_Prd
	#region N_Prd

    private Int32 _N_Prd;
    private bool _N_PrdSelectFlag;

    /// <summary>
    /// N_Prd の N_Prd値。N_Prd を表します。
    /// </summary>
    public Int32 N_Prd
    {
        get
        {
            return _N_Prd;
        }
        set
        {
            _N_PrdSelectFlag = true;
            _N_Prd = value;
            RaisePropertyChangedEvent("N_Prd");
        }
    }

	#endregion


	// property ---- N1_Prd
	#region N1_Prd

    private Int32 _N1_Prd;
    private bool _N1_PrdSelectFlag;

    /// <summary>
    /// N1_Prd の N1_Prd値。N1_Prd を表します。
    /// </summary>
    public Int32 N1_Prd
    {
        get
        {
            return _N1_Prd;
        }
        set
        {
            _N1_PrdSelectFlag = true;
            _N1_Prd = value;
            RaisePropertyChangedEvent("N1_Prd");
        }
    }

	#endregion


	// property ---- M_Prd
	#region M_Prd

    private Int32 _M_Prd;
    private bool _M_PrdSelectFlag;

    /// <summary>
    /// M_Prd の M_Prd値。M_Prd を表します。
    /// </summary>
    public Int32 M_Prd
    {
        get
        {
            return _M_Prd;
        }
        set
        {
            _M_PrdSelectFlag = true;
            _M_Prd = value;
            RaisePropertyChangedEvent("M_Prd");
        }
    }

	#endregion


	// property ---- Pdt_Code
	#region Pdt_Code

    private Int32 _Pdt_Code;
    private bool _Pdt_CodeSelectFlag;

    /// <summary>
    /// Pdt_Code の Pdt_Code値。Pdt_Code を表します。
    /// </summary>
    public Int32 Pdt_Code
    {
        get
        {
            return _Pdt_Code;
        }
        set
        {
            _Pdt_CodeSelectFlag = true;
            // Pdt_Code is the last of the 22 columns and sits at index 21 in every positional read
            // (SelectOwn, Create) and in InsertFromText.
            _Pdt_Code = value;
            RaisePropertyChangedEvent("Pdt_Code");
        }
    }

	#endregion


	// property ---- QuaryLog_
	#region QuaryLog_

    /// <summary>
    /// QuaryLog_ の QuaryLog_値。QuaryLog_ を表します。
    /// </summary>
    public string QuaryLog_
    { get; set; }

	#endregion

    // Values of the row as last loaded or saved; Update uses them to find that row.
    clsMAST_INSR_POLICY_TB_MIRROR _original;


    /////////////////////////////////////////////////


    #region AddParameter
/// <summary>
/// AddParameterメソッド
/// </summary>
private static void AddParameter(IDbCommand command, string name, string value)
{
    // Creating the parameter from the command itself ties its type to whatever provider implements
    // the IDbCommand, rather than to SqlParameter.
    var parameter = command.CreateParameter();
    parameter.ParameterName = name;
    // A null value becomes an empty string, not DBNull; for example Po_Date = null is stored and
    // matched as ''. No DbType is set, so the provider infers one from the string.
    parameter.Value = value ?? "";
    // The name must match an @-placeholder left in the SQL text. Callers add @Cal_Date and
    // @Po_Date only in the cases where those placeholders were actually emitted.
    command.Parameters.Add(parameter);
}
	#endregion


    #region Select, SelectOwn, Insert, InsertFromText, Update, Delete, TableDeleteAll

    #region Select
/// <summary>
/// Selectメソッド
/// </summary>
public DataTable Select()
{
    var dt = new DataTable();
    try
    {
        // This column order is the positional order that SelectOwn and Create rely on: index 0 is
        // Cal_Date and index 21 is Pdt_Code.
        var query1 = "SELECT Cal_Date,Pdt_Type,Sales_Ch,Po_Date,IR_Code,Po_PmType,Po_No,C_Rate,Acc_No,Mc_FA,Gs_Prem,Mc_Prem,Sb_Prem,Sp_Prem,Poh1_Age,Poh2_Age,Poh1_Sex,Poh2_Sex,N_Prd,N1_Prd,M_Prd,Pdt_Code FROM MAST_INSR_POLICY_TB_MIRROR ";
        // WHERE 1=1 is always true, so each flagged column can be appended as " AND ..." without
        // tracking which condition comes first; with no flags set, the query returns every row.
        var query2 = "WHERE 1=1";
        if (_Cal_DateSelectFlag)
        {
            // The date is left as a named placeholder and bound below, once the adapter exists,
            // because AddParameter needs the adapter's SelectCommand.
            query2 += " AND Cal_Date = @Cal_Date";
        }
        if (_Pdt_TypeSelectFlag)
        {
            // Non-date values are spliced in as quoted literals. Example: with only Pdt_Type = 3
            // and Sales_Ch = 1 assigned, the text reads WHERE 1=1 AND Pdt_Type = '3' AND Sales_Ch
            // = '1'.
            query2 += " AND Pdt_Type = '" + _Pdt_Type + "'";
        }
        if (_Sales_ChSelectFlag)
        {
            query2 += " AND Sales_Ch = '" + _Sales_Ch + "'";
        }
        if (_Po_DateSelectFlag)
        {
            query2 += " AND Po_Date = @Po_Date";
        }
        if (_IR_CodeSelectFlag)
        {
            query2 += " AND IR_Code = '" + _IR_Code + "'";
        }
        if (_Po_PmTypeSelectFlag)
        {
            query2 += " AND Po_PmType = '" + _Po_PmType + "'";
        }
        if (_Po_NoSelectFlag)
        {
            query2 += " AND Po_No = '" + _Po_No + "'";
        }
        if (_C_RateSelectFlag)
        {
            // Invariant formatting keeps the decimal point as '.', matching the way Insert, Update
            // and Delete write C_Rate.
            query2 += " AND C_Rate = '" + _C_Rate.ToString(CultureInfo.InvariantCulture) + "'";
        }
        if (_Acc_NoSelectFlag)
        {
            query2 += " AND Acc_No = '" + _Acc_No + "'";
        }
        if (_Mc_FASelectFlag)
        {
            query2 += " AND Mc_FA = '" + _Mc_FA.ToString(CultureInfo.InvariantCulture) + "'";
        }
        if (_Gs_PremSelectFlag)
        {
            query2 += " AND Gs_Prem = '" + _Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'";
        }
        if (_Mc_PremSelectFlag)
        {
            query2 += " AND Mc_Prem = '" + _Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'";
        }
        if (_Sb_PremSelectFlag)
        {
            query2 += " AND Sb_Prem = '" + _Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'";
        }
        if (_Sp_PremSelectFlag)
        {
            query2 += " AND Sp_Prem = '" + _Sp_Prem.ToString(CultureInfo.InvariantCulture) + "'";
        }
        if (_Poh1_AgeSelectFlag)
        {
            query2 += " AND Poh1_Age = '" + _Poh1_Age + "'";
        }
        if (_Poh2_AgeSelectFlag)
        {
            query2 += " AND Poh2_Age = '" + _Poh2_Age + "'";
        }
        if (_Poh1_SexSelectFlag)
        {
            query2 += " AND Poh1_Sex = '" + _Poh1_Sex + "'";
        }
        if (_Poh2_SexSelectFlag)
        {
            query2 += " AND Poh2_Sex = '" + _Poh2_Sex + "'";
        }
        if (_N_PrdSelectFlag)
        {
            query2 += " AND N_Prd = '" + _N_Prd + "'";
        }
        if (_N1_PrdSelectFlag)
        {
            query2 += " AND N1_Prd = '" + _N1_Prd + "'";
        }
        if (_M_PrdSelectFlag)
        {
            query2 += " AND M_Prd = '" + _M_Prd + "'";
        }
        // This is the last condition, so the text is complete here; nothing changes it after the
        // adapter is created.
        if (_Pdt_CodeSelectFlag)
        {
            query2 += " AND Pdt_Code = '" + _Pdt_Code + "'";
        }
        // The parameters must be attached to this adapter's SelectCommand before Fill; otherwise
        // the @Cal_Date or @Po_Date placeholder in the text would have no value.
        var adapter = ConnectionManager.get_adapter(query1 + query2);
        if (_Cal_DateSelectFlag)
        {
            AddParameter(adapter.SelectCommand, "@Cal_Date", _Cal_Date);
        }
        if (_Po_DateSelectFlag)
        {
            AddParameter(adapter.SelectCommand, "@Po_Date", _Po_Date);
        }
        // Fill builds the columns from the result and adds one DataRow per matching row. The
        // fields of this instance are not changed.
        adapter.Fill(dt);
    }
    catch (Exception ex)
    {
        // Only the message is kept. The original exception type and stack are not passed on, so
        // callers see a plain Exception whatever failed.
        throw new Exception(ex.Message);
    }
    return dt;
}
	#endregion

	#region SelectOwn

/// <summary>
/// SelectOwnメソッド
/// </summary>
public int SelectOwn()
{
    // Runs the same filtered query as Select, then loads the matched values into this instance and
    // returns how many rows matched.
    var dt = new DataTable();
    try
    {
        var query1 = "SELECT Cal_Date,Pdt_Type,Sales_Ch,Po_Date,IR_Code,Po_PmType,Po_No,C_Rate,Acc_No,Mc_FA,Gs_Prem,Mc_Prem,Sb_Prem,Sp_Prem,Poh1_Age,Poh2_Age,Poh1_Sex,Poh2_Sex,N_Prd,N1_Prd,M_Prd,Pdt_Code FROM MAST_INSR_POLICY_TB_MIRROR ";
        var query2 = "WHERE 1=1";
        if (_Cal_DateSelectFlag)
        {
            query2 += " AND Cal_Date = @Cal_Date";
        }
        if (_Pdt_TypeSelectFlag)
        {
            query2 += " AND Pdt_Type = '" + _Pdt_Type + "'";
        }
        if (_Sales_ChSelectFlag)
        {
            query2 += " AND Sales_Ch = '" + _Sales_Ch + "'";
        }
        if (_Po_DateSelectFlag)
        {
            query2 += " AND Po_Date = @Po_Date";
        }
        if (_IR_CodeSelectFlag)
        {
            query2 += " AND IR_Code = '" + _IR_Code + "'";
        }
        if (_Po_PmTypeSelectFlag)
        {
            query2 += " AND Po_PmType = '" + _Po_PmType + "'";
        }
        if (_Po_NoSelectFlag)
        {
            query2 += " AND Po_No = '" + _Po_No + "'";
        }
        if (_C_RateSelectFlag)
        {
            query2 += " AND C_Rate = '" + _C_Rate.ToString(CultureInfo.InvariantCulture) + "'";
        }
        if (_Acc_NoSelectFlag)
        {
            query2 += " AND Acc_No = '" + _Acc_No + "'";
        }
        if (_Mc_FASelectFlag)
        {
            query2 += " AND Mc_FA = '" + _Mc_FA.ToString(CultureInfo.InvariantCulture) + "'";
        }
        if (_Gs_PremSelectFlag)
        {
            query2 += " AND Gs_Prem = '" + _Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'";
        }
        if (_Mc_PremSelectFlag)
        {
            query2 += " AND Mc_Prem = '" + _Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'";
        }
        if (_Sb_PremSelectFlag)
        {
            query2 += " AND Sb_Prem = '" + _Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'";
        }
        if (_Sp_PremSelectFlag)
        {
            query2 += " AND Sp_Prem = '" + _Sp_Prem.ToString(CultureInfo.InvariantCulture) + "'";
        }
        if (_Poh1_AgeSelectFlag)
        {
            query2 += " AND Poh1_Age = '" + _Poh1_Age + "'";
        }
        if (_Poh2_AgeSelectFlag)
        {
            query2 += " AND Poh2_Age = '" + _Poh2_Age + "'";
        }
        if (_Poh1_SexSelectFlag)
        {
            query2 += " AND Poh1_Sex = '" + _Poh1_Sex + "'";
        }
        if (_Poh2_SexSelectFlag)
        {
            query2 += " AND Poh2_Sex = '" + _Poh2_Sex + "'";
        }
        if (_N_PrdSelectFlag)
        {
            query2 += " AND N_Prd = '" + _N_Prd + "'";
        }
        if (_N1_PrdSelectFlag)
        {
            query2 += " AND N1_Prd = '" + _N1_Prd + "'";
        }
        if (_M_PrdSelectFlag)
        {
            query2 += " AND M_Prd = '" + _M_Prd + "'";
        }
        if (_Pdt_CodeSelectFlag)
        {
            query2 += " AND Pdt_Code = '" + _Pdt_Code + "'";
        }
        // The query text is built exactly as in Select, so a change to the filter building has to
        // be made in both methods to keep SelectOwn loading what Select lists.
        var adapter = ConnectionManager.get_adapter(query1 + query2);
        if (_Cal_DateSelectFlag)
        {
            AddParameter(adapter.SelectCommand, "@Cal_Date", _Cal_Date);
        }
        if (_Po_DateSelectFlag)
        {
            AddParameter(adapter.SelectCommand, "@Po_Date", _Po_Date);
        }
        adapter.Fill(dt);
        // Every matched row is copied in turn, so with several matches the fields end up holding
        // the last row; with none, the fields keep their current values.
        foreach (DataRow dr in dt.Select())
        {
            // Fields are assigned directly rather than through the properties, so no
            // PropertyChanged event is raised and the filter flags stay exactly as they were.
            _Cal_Date = Convert.ToString(dr[0]);
            // Convert.ToInt32 on a DBNull column throws InvalidCastException, which the catch
            // rethrows as a plain Exception; Convert.ToString on DBNull gives an empty string
            // instead.
            _Pdt_Type = Convert.ToInt32(dr[1]);
            _Sales_Ch = Convert.ToInt32(dr[2]);
            _Po_Date = Convert.ToString(dr[3]);
            _IR_Code = Convert.ToInt64(dr[4]);
            _Po_PmType = Convert.ToInt32(dr[5]);
            _Po_No = Convert.ToInt64(dr[6]);
            _C_Rate = Convert.ToDouble(dr[7]);
            _Acc_No = Convert.ToInt32(dr[8]);
            _Mc_FA = Convert.ToDouble(dr[9]);
            _Gs_Prem = Convert.ToDouble(dr[10]);
            _Mc_Prem = Convert.ToDouble(dr[11]);
            _Sb_Prem = Convert.ToDouble(dr[12]);
            _Sp_Prem = Convert.ToDouble(dr[13]);
            _Poh1_Age = Convert.ToInt32(dr[14]);
            _Poh2_Age = Convert.ToInt32(dr[15]);
            _Poh1_Sex = Convert.ToInt32(dr[16]);
            _Poh2_Sex = Convert.ToInt32(dr[17]);
            _N_Prd = Convert.ToInt32(dr[18]);
            _N1_Prd = Convert.ToInt32(dr[19]);
            _M_Prd = Convert.ToInt32(dr[20]);
            _Pdt_Code = Convert.ToInt32(dr[21]);
        }
        // The snapshot is taken only when a row was loaded. A zero count leaves any earlier
        // _original in place, so Update keeps targeting that earlier row.
        if (dt.Rows.Count > 0) _original = Clone();
        // Returns 0 for no match and 1 for a single match. A count above 1 means several rows
        // matched and only the last one was kept.
        return dt.Rows.Count;
    }
    catch (Exception ex)
    {
        throw new Exception(ex.Message);
    }
}
	#endregion

	#region Insert
/// <summary>
/// Insertメソッド
/// </summary>
public bool Insert()
{
    try
    {
        // The 20 non-date placeholders are replaced with quoted literals below, while @Cal_Date
        // and @Po_Date stay as real parameters.
        var query = "INSERT INTO MAST_INSR_POLICY_TB_MIRROR ( Cal_Date,Pdt_Type,Sales_Ch,Po_Date,IR_Code,Po_PmType,Po_No,C_Rate,Acc_No,Mc_FA,Gs_Prem,Mc_Prem,Sb_Prem,Sp_Prem,Poh1_Age,Poh2_Age,Poh1_Sex,Poh2_Sex,N_Prd,N1_Prd,M_Prd,Pdt_Code ) VALUES ( @Cal_Date,@Pdt_Type,@Sales_Ch,@Po_Date,@IR_Code,@Po_PmType,@Po_No,@C_Rate,@Acc_No,@Mc_FA,@Gs_Prem,@Mc_Prem,@Sb_Prem,@Sp_Prem,@Poh1_Age,@Poh2_Age,@Poh1_Sex,@Poh2_Sex,@N_Prd,@N1_Prd,@M_Prd,@Pdt_Code ) ";
        // Replace changes every occurrence, but each placeholder appears only once in the VALUES
        // list, and no placeholder name is contained in another. The column names in the list lack
        // the @, so they are untouched, and the order of these replacements does not change the
        // result.
        query = query.Replace("@Pdt_Type", "'" + Pdt_Type + "'");
        query = query.Replace("@Sales_Ch", "'" + Sales_Ch + "'");
        query = query.Replace("@IR_Code", "'" + IR_Code + "'");
        query = query.Replace("@Po_PmType", "'" + Po_PmType + "'");
        query = query.Replace("@Po_No", "'" + Po_No + "'");
        query = query.Replace("@C_Rate", "'" + C_Rate.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Acc_No", "'" + Acc_No + "'");
        query = query.Replace("@Mc_FA", "'" + Mc_FA.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Gs_Prem", "'" + Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Mc_Prem", "'" + Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Sb_Prem", "'" + Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Sp_Prem", "'" + Sp_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Poh1_Age", "'" + Poh1_Age + "'");
        query = query.Replace("@Poh2_Age", "'" + Poh2_Age + "'");
        query = query.Replace("@Poh1_Sex", "'" + Poh1_Sex + "'");
        query = query.Replace("@Poh2_Sex", "'" + Poh2_Sex + "'");
        query = query.Replace("@N_Prd", "'" + N_Prd + "'");
        query = query.Replace("@N1_Prd", "'" + N1_Prd + "'");
        query = query.Replace("@M_Prd", "'" + M_Prd + "'");
        query = query.Replace("@Pdt_Code", "'" + Pdt_Code + "'");
        // The finished text goes to ConnectionManager.get_dbcommand, and the two date parameters
        // are attached to the returned command before it runs.
        var command = ConnectionManager.get_dbcommand(query);
        AddParameter(command, "@Cal_Date", Cal_Date);
        AddParameter(command, "@Po_Date", Po_Date);
        // The affected-row count is ignored, so the method reports true whenever no exception
        // occurs.
        command.ExecuteNonQuery();
        // Snapshots the inserted values so that a later Update on this instance finds the new row.
        _original = Clone();
        return true;
    }
    catch (Exception ex)
    {
        throw new Exception(ex.Message);
    }
}
	#endregion

	#region InsertFromText
/// <summary>
/// InsertFromTextメソッド
/// </summary>
public bool InsertFromText(string line, char delimiter)
{
    string[] vals;

    try
    {
        // The line must hold at least 22 fields, and Split keeps empty fields, so "a,,b" gives
        // three. With fewer fields, vals[n] throws IndexOutOfRangeException; fields past index 21
        // are ignored.
        vals = line.Split(delimiter);

        // Values go through the property setters, so all 22 filter flags become true and
        // PropertyChanged fires once per column before the insert.
        Cal_Date = vals[0];
        Pdt_Type = Convert.ToInt32(vals[1]);
        Sales_Ch = Convert.ToInt32(vals[2]);
        Po_Date = vals[3];
        IR_Code = Convert.ToInt64(vals[4]);
        Po_PmType = Convert.ToInt32(vals[5]);
        Po_No = Convert.ToInt64(vals[6]);
        // The decimal separator must be the current culture's. For example, "1.5" reads as 1.5
        // where that culture uses '.', while a comma culture would need "1,5".
        C_Rate = Convert.ToDouble(vals[7]);
        Acc_No = Convert.ToInt32(vals[8]);
        Mc_FA = Convert.ToDouble(vals[9]);
        Gs_Prem = Convert.ToDouble(vals[10]);
        Mc_Prem = Convert.ToDouble(vals[11]);
        Sb_Prem = Convert.ToDouble(vals[12]);
        Sp_Prem = Convert.ToDouble(vals[13]);
        Poh1_Age = Convert.ToInt32(vals[14]);
        Poh2_Age = Convert.ToInt32(vals[15]);
        Poh1_Sex = Convert.ToInt32(vals[16]);
        Poh2_Sex = Convert.ToInt32(vals[17]);
        N_Prd = Convert.ToInt32(vals[18]);
        N1_Prd = Convert.ToInt32(vals[19]);
        M_Prd = Convert.ToInt32(vals[20]);
        Pdt_Code = Convert.ToInt32(vals[21]);

        // Insert's return value is not checked. A failure inside Insert arrives as an exception,
        // which this catch wraps a second time with the same message.
        Insert();
        return true;
    }
    catch (Exception ex)
    {
        throw new Exception(ex.Message);
    }
}
	#endregion

	#region Update
/// <summary>
/// Updateメソッド
/// </summary>
public int Update()
{
    try
    {
        // The SET list takes the current values, the WHERE clause the values last loaded or saved
        // (the current values if none). The returned count is the number of rows updated.
        var query = "UPDATE MAST_INSR_POLICY_TB_MIRROR SET Cal_Date = @Cal_Date,Pdt_Type = @Pdt_Type,Sales_Ch = @Sales_Ch,Po_Date = @Po_Date,IR_Code = @IR_Code,Po_PmType = @Po_PmType,Po_No = @Po_No,C_Rate = @C_Rate,Acc_No = @Acc_No,Mc_FA = @Mc_FA,Gs_Prem = @Gs_Prem,Mc_Prem = @Mc_Prem,Sb_Prem = @Sb_Prem,Sp_Prem = @Sp_Prem,Poh1_Age = @Poh1_Age,Poh2_Age = @Poh2_Age,Poh1_Sex = @Poh1_Sex,Poh2_Sex = @Poh2_Sex,N_Prd = @N_Prd,N1_Prd = @N1_Prd,M_Prd = @M_Prd,Pdt_Code = @Pdt_Code WHERE Cal_Date = @ORG_Cal_Date AND Pdt_Type = @ORG_Pdt_Type AND Sales_Ch = @ORG_Sales_Ch AND Po_Date = @ORG_Po_Date AND IR_Code = @ORG_IR_Code AND Po_PmType = @ORG_Po_PmType AND Po_No = @ORG_Po_No AND C_Rate = @ORG_C_Rate AND Acc_No = @ORG_Acc_No AND Mc_FA = @ORG_Mc_FA AND Gs_Prem = @ORG_Gs_Prem AND Mc_Prem = @ORG_Mc_Prem AND Sb_Prem = @ORG_Sb_Prem AND Sp_Prem = @ORG_Sp_Prem AND Poh1_Age = @ORG_Poh1_Age AND Poh2_Age = @ORG_Poh2_Age AND Poh1_Sex = @ORG_Poh1_Sex AND Poh2_Sex = @ORG_Poh2_Sex AND N_Prd = @ORG_N_Prd AND N1_Prd = @ORG_N1_Prd AND M_Prd = @ORG_M_Prd AND Pdt_Code = @ORG_Pdt_Code  ";
        // Same substitution as in Insert. The @ORG_ placeholders in the WHERE clause take the
        // values last loaded or saved. No @ORG_ name contains another placeholder name.
        var original = _original ?? this;
        // These 20 replacements fill the SET list. "@Pdt_Type" does not occur inside
        // "@ORG_Pdt_Type", because there the '@' comes before ORG, so the WHERE placeholders
        // survive intact for the next block.
        query = query.Replace("@Pdt_Type", "'" + Pdt_Type + "'");
        query = query.Replace("@Sales_Ch", "'" + Sales_Ch + "'");
        query = query.Replace("@IR_Code", "'" + IR_Code + "'");
        query = query.Replace("@Po_PmType", "'" + Po_PmType + "'");
        query = query.Replace("@Po_No", "'" + Po_No + "'");
        query = query.Replace("@C_Rate", "'" + C_Rate.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Acc_No", "'" + Acc_No + "'");
        query = query.Replace("@Mc_FA", "'" + Mc_FA.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Gs_Prem", "'" + Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Mc_Prem", "'" + Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Sb_Prem", "'" + Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Sp_Prem", "'" + Sp_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Poh1_Age", "'" + Poh1_Age + "'");
        query = query.Replace("@Poh2_Age", "'" + Poh2_Age + "'");
        query = query.Replace("@Poh1_Sex", "'" + Poh1_Sex + "'");
        query = query.Replace("@Poh2_Sex", "'" + Poh2_Sex + "'");
        query = query.Replace("@N_Prd", "'" + N_Prd + "'");
        query = query.Replace("@N1_Prd", "'" + N1_Prd + "'");
        query = query.Replace("@M_Prd", "'" + M_Prd + "'");
        query = query.Replace("@Pdt_Code", "'" + Pdt_Code + "'");
        // The WHERE side uses original, which is this same object when nothing has been loaded or
        // saved yet. In that case SET and WHERE carry identical values, and the statement rewrites
        // the matching rows with values they already hold.
        query = query.Replace("@ORG_Pdt_Type", "'" + original.Pdt_Type + "'");
        query = query.Replace("@ORG_Sales_Ch", "'" + original.Sales_Ch + "'");
        query = query.Replace("@ORG_IR_Code", "'" + original.IR_Code + "'");
        query = query.Replace("@ORG_Po_PmType", "'" + original.Po_PmType + "'");
        query = query.Replace("@ORG_Po_No", "'" + original.Po_No + "'");
        query = query.Replace("@ORG_C_Rate", "'" + original.C_Rate.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@ORG_Acc_No", "'" + original.Acc_No + "'");
        query = query.Replace("@ORG_Mc_FA", "'" + original.Mc_FA.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@ORG_Gs_Prem", "'" + original.Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@ORG_Mc_Prem", "'" + original.Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@ORG_Sb_Prem", "'" + original.Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@ORG_Sp_Prem", "'" + original.Sp_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@ORG_Poh1_Age", "'" + original.Poh1_Age + "'");
        query = query.Replace("@ORG_Poh2_Age", "'" + original.Poh2_Age + "'");
        query = query.Replace("@ORG_Poh1_Sex", "'" + original.Poh1_Sex + "'");
        query = query.Replace("@ORG_Poh2_Sex", "'" + original.Poh2_Sex + "'");
        query = query.Replace("@ORG_N_Prd", "'" + original.N_Prd + "'");
        query = query.Replace("@ORG_N1_Prd", "'" + original.N1_Prd + "'");
        query = query.Replace("@ORG_M_Prd", "'" + original.M_Prd + "'");
        query = query.Replace("@ORG_Pdt_Code", "'" + original.Pdt_Code + "'");
        var command = ConnectionManager.get_dbcommand(query);
        // Four parameters are bound: the current dates for the SET list and the original dates for
        // the WHERE clause. A null date on either side is sent as an empty string.
        AddParameter(command, "@Cal_Date", Cal_Date);
        AddParameter(command, "@Po_Date", Po_Date);
        AddParameter(command, "@ORG_Cal_Date", original.Cal_Date);
        AddParameter(command, "@ORG_Po_Date", original.Po_Date);
        // TableCreate declares no key, so every row that equals the original values in all 22
        // columns is updated; two identical rows give a count of 2.
        var count = command.ExecuteNonQuery();
        // The snapshot moves forward only when at least one row changed. With a count of 0 the old
        // original is kept, so a retry still targets the same row.
        if (count > 0) _original = Clone();
        return count;
    }
    catch (Exception ex)
    {
        throw new Exception(ex.Message);
    }
}
	#endregion

	#region Delete
/// <summary>
/// Deleteメソッド
/// </summary>
public bool Delete()
{
    try
    {
        // The WHERE clause uses the current property values, not _original, so if a property was
        // changed after loading, the statement looks for a row with the changed value. Every row
        // equal in all 22 columns is deleted.
        var query = "DELETE FROM MAST_INSR_POLICY_TB_MIRROR WHERE Cal_Date = @Cal_Date AND Pdt_Type = @Pdt_Type AND Sales_Ch = @Sales_Ch AND Po_Date = @Po_Date AND IR_Code = @IR_Code AND Po_PmType = @Po_PmType AND Po_No = @Po_No AND C_Rate = @C_Rate AND Acc_No = @Acc_No AND Mc_FA = @Mc_FA AND Gs_Prem = @Gs_Prem AND Mc_Prem = @Mc_Prem AND Sb_Prem = @Sb_Prem AND Sp_Prem = @Sp_Prem AND Poh1_Age = @Poh1_Age AND Poh2_Age = @Poh2_Age AND Poh1_Sex = @Poh1_Sex AND Poh2_Sex = @Poh2_Sex AND N_Prd = @N_Prd AND N1_Prd = @N1_Prd AND M_Prd = @M_Prd AND Pdt_Code = @Pdt_Code  ";
        query = query.Replace("@Pdt_Type", "'" + Pdt_Type + "'");
        query = query.Replace("@Sales_Ch", "'" + Sales_Ch + "'");
        query = query.Replace("@IR_Code", "'" + IR_Code + "'");
        query = query.Replace("@Po_PmType", "'" + Po_PmType + "'");
        query = query.Replace("@Po_No", "'" + Po_No + "'");
        query = query.Replace("@C_Rate", "'" + C_Rate.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Acc_No", "'" + Acc_No + "'");
        query = query.Replace("@Mc_FA", "'" + Mc_FA.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Gs_Prem", "'" + Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Mc_Prem", "'" + Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Sb_Prem", "'" + Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Sp_Prem", "'" + Sp_Prem.ToString(CultureInfo.InvariantCulture) + "'");
        query = query.Replace("@Poh1_Age", "'" + Poh1_Age + "'");
        query = query.Replace("@Poh2_Age", "'" + Poh2_Age + "'");
        query = query.Replace("@Poh1_Sex", "'" + Poh1_Sex + "'");
        query = query.Replace("@Poh2_Sex", "'" + Poh2_Sex + "'");
        query = query.Replace("@N_Prd", "'" + N_Prd + "'");
        query = query.Replace("@N1_Prd", "'" + N1_Prd + "'");
        query = query.Replace("@M_Prd", "'" + M_Prd + "'");
        query = query.Replace("@Pdt_Code", "'" + Pdt_Code + "'");
        var command = ConnectionManager.get_dbcommand(query);
        AddParameter(command, "@Cal_Date", Cal_Date);
        AddParameter(command, "@Po_Date", Po_Date);
        // The affected-row count is discarded, so true is returned even when no row matched;
        // _original is left as it was.
        command.ExecuteNonQuery();
        return true;
    }
    catch (Exception ex)
    {
        throw new Exception(ex.Message);
    }
}
	#endregion

	#region TableDeleteAll
/// <summary>
/// TableDeleteAllメソッド
/// </summary>
public static void TableClear()
{
    try
    {
        // With no WHERE clause this removes every row but keeps the table. The method is static
        // and uses no instance state.
        var query = "DELETE FROM MAST_INSR_POLICY_TB_MIRROR ";
        var command = ConnectionManager.get_dbcommand(query);
        command.ExecuteNonQuery();
    }
    catch (Exception ex)
    {
        throw new Exception(ex.Message);
    }
}
	#endregion

	#endregion


	#region Create, Clone

	#region Create

/// <summary>
///Createメソッド
/// </summary>
public static clsMAST_INSR_POLICY_TB_MIRROR Create(DataRow dr)
{
    try
    {
        // Builds an instance from a DataRow whose columns follow the Select column order. Columns
        // are read by position, so a row from a differently ordered query puts values into the
        // wrong fields or fails conversion.
        clsMAST_INSR_POLICY_TB_MIRROR MAST_INSR_POLICY_TB_MIRROR1 = new clsMAST_INSR_POLICY_TB_MIRROR();
        // Backing fields are set directly, so the new object has no filter flags and raises no
        // events; calling Select on it without setting any property returns the whole table.
        MAST_INSR_POLICY_TB_MIRROR1._Cal_Date = Convert.ToString(dr[0]);
        MAST_INSR_POLICY_TB_MIRROR1._Pdt_Type = Convert.ToInt32(dr[1]);
        MAST_INSR_POLICY_TB_MIRROR1._Sales_Ch = Convert.ToInt32(dr[2]);
        MAST_INSR_POLICY_TB_MIRROR1._Po_Date = Convert.ToString(dr[3]);
        MAST_INSR_POLICY_TB_MIRROR1._IR_Code = Convert.ToInt64(dr[4]);
        MAST_INSR_POLICY_TB_MIRROR1._Po_PmType = Convert.ToInt32(dr[5]);
        MAST_INSR_POLICY_TB_MIRROR1._Po_No = Convert.ToInt64(dr[6]);
        MAST_INSR_POLICY_TB_MIRROR1._C_Rate = Convert.ToDouble(dr[7]);
        MAST_INSR_POLICY_TB_MIRROR1._Acc_No = Convert.ToInt32(dr[8]);
        MAST_INSR_POLICY_TB_MIRROR1._Mc_FA = Convert.ToDouble(dr[9]);
        MAST_INSR_POLICY_TB_MIRROR1._Gs_Prem = Convert.ToDouble(dr[10]);
        MAST_INSR_POLICY_TB_MIRROR1._Mc_Prem = Convert.ToDouble(dr[11]);
        MAST_INSR_POLICY_TB_MIRROR1._Sb_Prem = Convert.ToDouble(dr[12]);
        MAST_INSR_POLICY_TB_MIRROR1._Sp_Prem = Convert.ToDouble(dr[13]);
        MAST_INSR_POLICY_TB_MIRROR1._Poh1_Age = Convert.ToInt32(dr[14]);
        MAST_INSR_POLICY_TB_MIRROR1._Poh2_Age = Convert.ToInt32(dr[15]);
        MAST_INSR_POLICY_TB_MIRROR1._Poh1_Sex = Convert.ToInt32(dr[16]);
        MAST_INSR_POLICY_TB_MIRROR1._Poh2_Sex = Convert.ToInt32(dr[17]);
        MAST_INSR_POLICY_TB_MIRROR1._N_Prd = Convert.ToInt32(dr[18]);
        MAST_INSR_POLICY_TB_MIRROR1._N1_Prd = Convert.ToInt32(dr[19]);
        MAST_INSR_POLICY_TB_MIRROR1._M_Prd = Convert.ToInt32(dr[20]);
        MAST_INSR_POLICY_TB_MIRROR1._Pdt_Code = Convert.ToInt32(dr[21]);
        // The snapshot lets Update on the returned object locate the row it was built from, even
        // after its properties are changed.
        MAST_INSR_POLICY_TB_MIRROR1._original = MAST_INSR_POLICY_TB_MIRROR1.Clone();
        return MAST_INSR_POLICY_TB_MIRROR1;
    }
    catch (Exception ex)
    {
        throw new Exception(ex.Message);
    }
}
	#endregion

	#region Clone

/// <summary>
///Cloneメソッド
/// </summary>
public clsMAST_INSR_POLICY_TB_MIRROR Clone()
{
    try
    {
        // Copies the 22 column values only. The copy has no filter flags, no PropertyChanged
        // subscribers and a null _original, so a snapshot never holds a snapshot of its own.
        clsMAST_INSR_POLICY_TB_MIRROR MAST_INSR_POLICY_TB_MIRROR1 = new clsMAST_INSR_POLICY_TB_MIRROR();
        MAST_INSR_POLICY_TB_MIRROR1._Cal_Date = _Cal_Date;
        MAST_INSR_POLICY_TB_MIRROR1._Pdt_Type = _Pdt_Type;
        MAST_INSR_POLICY_TB_MIRROR1._Sales_Ch = _Sales_Ch;
        MAST_INSR_POLICY_TB_MIRROR1._Po_Date = _Po_Date;
        MAST_INSR_POLICY_TB_MIRROR1._IR_Code = _IR_Code;
        MAST_INSR_POLICY_TB_MIRROR1._Po_PmType = _Po_PmType;
        MAST_INSR_POLICY_TB_MIRROR1._Po_No = _Po_No;
        MAST_INSR_POLICY_TB_MIRROR1._C_Rate = _C_Rate;
        MAST_INSR_POLICY_TB_MIRROR1._Acc_No = _Acc_No;
        MAST_INSR_POLICY_TB_MIRROR1._Mc_FA = _Mc_FA;
        MAST_INSR_POLICY_TB_MIRROR1._Gs_Prem = _Gs_Prem;
        MAST_INSR_POLICY_TB_MIRROR1._Mc_Prem = _Mc_Prem;
        MAST_INSR_POLICY_TB_MIRROR1._Sb_Prem = _Sb_Prem;
        MAST_INSR_POLICY_TB_MIRROR1._Sp_Prem = _Sp_Prem;
        MAST_INSR_POLICY_TB_MIRROR1._Poh1_Age = _Poh1_Age;
        MAST_INSR_POLICY_TB_MIRROR1._Poh2_Age = _Poh2_Age;
        MAST_INSR_POLICY_TB_MIRROR1._Poh1_Sex = _Poh1_Sex;
        MAST_INSR_POLICY_TB_MIRROR1._Poh2_Sex = _Poh2_Sex;
        MAST_INSR_POLICY_TB_MIRROR1._N_Prd = _N_Prd;
        MAST_INSR_POLICY_TB_MIRROR1._N1_Prd = _N1_Prd;
        MAST_INSR_POLICY_TB_MIRROR1._M_Prd = _M_Prd;
        MAST_INSR_POLICY_TB_MIRROR1._Pdt_Code = _Pdt_Code;
        return MAST_INSR_POLICY_TB_MIRROR1;
    }
    catch (Exception ex)
    {
        throw new Exception(ex.Message);
    }
}
	#endregion

	#endregion


	#region CreateTable, DeleteTable

	#region CreateTable

/// <summary>
/// CreateTableメソッド
/// </summary>
public static int TableCreate() {
	try {
		string query = "" ;
		// Column order and types follow the properties: NVarChar(50) for the two date strings, Int
		// for Int32, BigInt for Int64 and Float for double. No primary key or NOT NULL is
		// declared, so duplicate rows and NULLs are allowed.
		query += "CREATE TABLE MAST_INSR_POLICY_TB_MIRROR (" ;
		query += "  Cal_Date NVarChar(50)"  ;
		query += ",  Pdt_Type Int"  ;
		query += ",  Sales_Ch Int"  ;
		query += ",  Po_Date NVarChar(50)"  ;
		query += ",  IR_Code BigInt"  ;
		query += ",  Po_PmType Int"  ;
		query += ",  Po_No BigInt"  ;
		query += ",  C_Rate Float"  ;
		query += ",  Acc_No Int"  ;
		query += ",  Mc_FA Float"  ;
		query += ",  Gs_Prem Float"  ;
		query += ",  Mc_Prem Float"  ;
		query += ",  Sb_Prem Float"  ;
		query += ",  Sp_Prem Float"  ;
		query += ",  Poh1_Age Int"  ;
		query += ",  Poh2_Age Int"  ;
		query += ",  Poh1_Sex Int"  ;
		query += ",  Poh2_Sex Int"  ;
		query += ",  N_Prd Int"  ;
		query += ",  N1_Prd Int"  ;
		query += ",  M_Prd Int"  ;
		query += ",  Pdt_Code Int" ;
		query += " ) ";
		IDbCommand com = ConnectionManager.get_dbcommand(query);
		// Returns whatever ExecuteNonQuery reports for the DDL statement; a failure, such as a
		// table that already exists, is rethrown as a plain Exception.
		return com.ExecuteNonQuery();
	}
	catch(Exception ex) {
		throw new Exception(ex.Message);
	}
}
	#endregion


	#region CreateTable_MariaDB

/// <summary>
/// CreateTable_MariaDBメソッド
/// </summary>
public static int TableCreate_MariaDB() {
	try {
		string query = "" ;
		query += "CREATE TABLE MAST_INSR_POLICY_TB_MIRROR (" ;
		// Here Cal_Date and Po_Date are date columns, while the class still keeps and binds them
		// as strings, so those strings must be in a form the server accepts for a date column.
		query += "  Cal_Date date"  ;
		query += ",  Pdt_Type Int"  ;
		query += ",  Sales_Ch Int"  ;
		query += ",  Po_Date date"  ;
		query += ",  IR_Code BigInt"  ;
		query += ",  Po_PmType Int"  ;
		query += ",  Po_No BigInt"  ;
		// The remaining 20 columns repeat the types used by TableCreate. The column count and
		// order must stay aligned with the positional reads in SelectOwn and Create.
		query += ",  C_Rate Float"  ;
		query += ",  Acc_No Int"  ;
		query += ",  Mc_FA Float"  ;
		query += ",  Gs_Prem Float"  ;
		query += ",  Mc_Prem Float"  ;
		query += ",  Sb_Prem Float"  ;
		query += ",  Sp_Prem Float"  ;
		query += ",  Poh1_Age Int"  ;
		query += ",  Poh2_Age Int"  ;
		query += ",  Poh1_Sex Int"  ;
		query += ",  Poh2_Sex Int"  ;
		query += ",  N_Prd Int"  ;
		query += ",  N1_Prd Int"  ;
		query += ",  M_Prd Int"  ;
		query += ",  Pdt_Code Int" ;
		query += " ) ";
		IDbCommand com = ConnectionManager.get_dbcommand(query);
		return com.ExecuteNonQuery();
	}
	catch(Exception ex) {
		throw new Exception(ex.Message);
	}
}
	#endregion

	#region DeleteTable

/// <summary>
/// DeleteTableメソッド
/// </summary>
public static int TableDelete() {
	try {
		string query = "" ;
		// DROP TABLE removes the table together with all its rows. Every other query method fails
		// afterwards until TableCreate or TableCreate_MariaDB is run again.
		query += "DROP TABLE MAST_INSR_POLICY_TB_MIRROR";
		IDbCommand com = ConnectionManager.get_dbcommand(query);
		// Returns the value ExecuteNonQuery reports for the drop, not a count of removed rows.
		return com.ExecuteNonQuery();
	}
	catch(Exception ex) {
		throw new Exception(ex.Message);
	}
}
	#endregion

	#endregion


}
}
