/*
 * Maps one row of the ITEM_INSR_PRODUCT_HIST_TB table onto an object with fifty-eight value
 * fields, and runs that table's queries, row edits and schema statements through commands and
 * adapters obtained from ConnectionManager. Assigning a property marks that column as a filter,
 * and Select and SelectOwn then match rows on every marked column; SelectOwn also copies the
 * matched row back into the object. Insert, Create, SelectOwn when it finds rows, and Update when
 * it changes rows each store a Clone in _original. Update finds the stored row by those remembered
 * values while writing the current ones, but Delete matches on the current values. Each query and
 * table method rethrows any failure as a plain Exception that carries only the message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Sql;
using System.Data.Common;
using System.ComponentModel;

namespace DatabaseLayer
{
    /// <summary>
    /// ITEM_INSR_PRODUCT_HIST_TB에 대한 속성 및 메서드를 나타냅니다.
    /// </summary>
    public class clsITEM_INSR_PRODUCT_HIST_TB : INotifyPropertyChanged
    {
        #region 클래스의 속성 및 메서드

        /// <summary>
        /// A new instance has every flag false and _original null. Select on it therefore returns
        /// the whole table, and Update on it uses the current values in its WHERE clause as well as
        /// in its SET list.
        /// </summary>
        public clsITEM_INSR_PRODUCT_HIST_TB()
        {
        }
        /// <summary>
        /// 속성값이 변경될때 발생하는 이벤트
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// RaisePropertyChangedEvent 속성값이 변경될때 발생시키는 메서드이고 Database의 값이
        ///  임의로 변경시 PropertyChanged을 재정의한 메서드에 전달한다.
        /// </summary>
        /// <param name="propertyName">변경된 속성이름을 문자로 전달한다.</param>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Only the property setters call this. SelectOwn, Create and Clone write the backing
            // fields directly, so loading a row neither notifies listeners nor marks any column as
            // a filter.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        public static SqlConnection SqlConnection_ { get; set; }
        public static SqlTransaction SqlTransaction_ { get; set; }


        #endregion

        #region 속성

        /// <summary>
        /// Each value field is paired with a SelectFlag field. The property setter turns the flag
        /// on, and Select and SelectOwn add an equality test for that column only while its flag is
        /// on. Nothing in this class turns a flag off again, so a filter stays in force for the
        /// life of the object.
        /// </summary>
        private int _Pdt_Type;
        /// <summary>
        /// Becomes true on the first assignment through Pdt_Type, even when the value assigned is
        /// 0. A deliberate Pdt_Type = 0 therefore still filters for rows whose Pdt_Type is 0, while
        /// an untouched field with the same value 0 does not filter at all.
        /// </summary>
        private bool _Pdt_TypeSelectFlag;
        private int _Pdt_Code;
        private bool _Pdt_CodeSelectFlag;
        /// <summary>
        /// Bound as text. AddParameter replaces null with an empty string, so a null name is
        /// written and compared as '' rather than as NULL.
        /// </summary>
        private string _Pdt_Name;
        private bool _Pdt_NameSelectFlag;
        /// <summary>
        /// Held as a string although TableCreate declares S_Date as DateTime. The text is bound to
        /// commands unchanged, and the database receives it as text.
        /// </summary>
        private string _S_Date;
        private bool _S_DateSelectFlag;
        /// <summary>
        /// Handled like _S_Date: text in the object, a DateTime column in the created table, and
        /// read back from query results through Convert.ToString.
        /// </summary>
        private string _E_Date;
        private bool _E_DateSelectFlag;
        private int _IR_Code;
        private bool _IR_CodeSelectFlag;
        private int _Po_PmType;
        private bool _Po_PmTypeSelectFlag;
        private int _Sales_Ch;
        private bool _Sales_ChSelectFlag;
        /// <summary>
        /// When C_Rate is flagged, it is compared with exact equality against a Float column. A
        /// value that differs from the stored number only in its last binary digit matches no row.
        /// </summary>
        private double _C_Rate;
        private bool _C_RateSelectFlag;
        private int _Pdt_Class;
        private bool _Pdt_ClassSelectFlag;
        private int _Pdt_Age;
        private bool _Pdt_AgeSelectFlag;
        private double _Pdt_Rate;
        private bool _Pdt_RateSelectFlag;
        private int _Phi_YN;
        private bool _Phi_YNSelectFlag;
        private int _Isd_Type;
        private bool _Isd_TypeSelectFlag;
        private int _PoL_Code;
        private bool _PoL_CodeSelectFlag;
        private int _Mort_Tbl;
        private bool _Mort_TblSelectFlag;
        /// <summary>
        /// The only fee field kept as text. TableCreate gives New1_Fee an NVarChar(255) column,
        /// while every other fee column is Float and maps to a double here.
        /// </summary>
        private string _New1_Fee;
        private bool _New1_FeeSelectFlag;
        private double _New2_Fee;
        private bool _New2_FeeSelectFlag;
        private double _Main1_Fee;
        private bool _Main1_FeeSelectFlag;
        private double _Main2_Fee;
        private bool _Main2_FeeSelectFlag;
        private double _Main3_Fee;
        private bool _Main3_FeeSelectFlag;
        private double _MainAf_Fee;
        private bool _MainAf_FeeSelectFlag;
        private double _MainAf2_Fee;
        private bool _MainAf2_FeeSelectFlag;
        private double _MainAf3_Fee;
        private bool _MainAf3_FeeSelectFlag;
        private double _Var_Main_Fee;
        private bool _Var_Main_FeeSelectFlag;
        private double _Coll_Fee;
        private bool _Coll_FeeSelectFlag;
        private double _Add_Main_Fee;
        private bool _Add_Main_FeeSelectFlag;
        private double _Add_Coll_Fee;
        private bool _Add_Coll_FeeSelectFlag;
        private double _New_Fee_Yr;
        private bool _New_Fee_YrSelectFlag;
        private double _GMDB;
        private bool _GMDBSelectFlag;
        private double _GMAB;
        private bool _GMABSelectFlag;
        private double _GMEB;
        private bool _GMEBSelectFlag;
        private double _GPAB;
        private bool _GPABSelectFlag;
        private double _Appo_GWB;
        private bool _Appo_GWBSelectFlag;
        private double _GMWB;
        private bool _GMWBSelectFlag;
        private double _GLWB;
        private bool _GLWBSelectFlag;
        /// <summary>
        /// Declared double, with a Float column in TableCreate, unlike Pdt_Type, Isd_Type and the
        /// other Int columns that map to int fields.
        /// </summary>
        private double _GMDB_Type;
        private bool _GMDB_TypeSelectFlag;
        private double _GMDB_Lv;
        private bool _GMDB_LvSelectFlag;
        private double _GMAB_Type;
        private bool _GMAB_TypeSelectFlag;
        private double _GMAB_Lv;
        private bool _GMAB_LvSelectFlag;
        private double _Reset_Yr;
        private bool _Reset_YrSelectFlag;
        private double _Fix_DB;
        private bool _Fix_DBSelectFlag;
        private double _Fix_AcDB;
        private bool _Fix_AcDBSelectFlag;
        /// <summary>
        /// A double backed by a Float column, whereas _Phi_YN is an int backed by an Int column.
        /// Conversions in SelectOwn, Create and InsertFromText follow these declared types.
        /// </summary>
        private double _Fix_DisB_YN;
        private bool _Fix_DisB_YNSelectFlag;
        private double _Joint_YN;
        private bool _Joint_YNSelectFlag;
        private double _Emb_YN;
        private bool _Emb_YNSelectFlag;
        private double _Phi1;
        private bool _Phi1SelectFlag;
        private double _Phi2;
        private bool _Phi2SelectFlag;
        private double _Phi3;
        private bool _Phi3SelectFlag;
        private int _MPP_Prd;
        private bool _MPP_PrdSelectFlag;
        private int _Aph_Load;
        private bool _Aph_LoadSelectFlag;
        private int _Std_PP_Prd;
        private bool _Std_PP_PrdSelectFlag;
        private double _Std_Alpha_Per;
        private bool _Std_Alpha_PerSelectFlag;
        private int _Mth_Alpha_Round;
        private bool _Mth_Alpha_RoundSelectFlag;
        private int _Prem_Round;
        private bool _Prem_RoundSelectFlag;
        private double _Dis_Bene_Pct;
        private bool _Dis_Bene_PctSelectFlag;
        /// <summary>
        /// Column xa sits at position 56 in every column list in this class. That position is what
        /// SelectOwn, Create and InsertFromText use to read it.
        /// </summary>
        private double _xa;
        private bool _xaSelectFlag;
        private double _Chg_FA;
        private bool _Chg_FASelectFlag;
        // Values as last read from or written to the table; Update finds the stored row by them.
        private clsITEM_INSR_PRODUCT_HIST_TB _original;

        /// <summary>
       /// Pdt_Type을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int Pdt_Type
       {
           // Column position 0 in the SELECT lists. SelectOwn and Create read dr[0] into it, and
           // InsertFromText reads columns[0], so the order of the column lists must not change.
           get { return _Pdt_Type; }
           set 
            {
                // The flag is set before the value is stored, and the event fires after, so a
                // PropertyChanged handler already sees the new value. Assigning the value the
                // field already holds still sets the flag and raises the event.
                _Pdt_TypeSelectFlag = true;
                _Pdt_Type = value;
                RaisePropertyChangedEvent("Pdt_Type");
            }
        }

       /// <summary>
       /// Pdt_Code을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int Pdt_Code
       {
           // Position 1. SelectOwn and Create read it with Convert.ToInt32, so a NULL in this
           // column makes those methods throw instead of loading the row.
           get { return _Pdt_Code; }
           set 
            {
                _Pdt_CodeSelectFlag = true;
                _Pdt_Code = value;
                RaisePropertyChangedEvent("Pdt_Code");
            }
        }

       /// <summary>
       /// Pdt_Name을 String(NVarChar, 255)형 속성으로 입력 및 조회합니다.
       /// </summary>
       public string Pdt_Name
       {
           get { return _Pdt_Name; }
           set 
            {
                _Pdt_NameSelectFlag = true;
                _Pdt_Name = value;
                RaisePropertyChangedEvent("Pdt_Name");
            }
        }

       /// <summary>
       /// S_Date을 DateTime형 속성으로 입력 및 조회합니다.
       /// </summary>
       public string S_Date
       {
           // Position 3. InsertFromText assigns the raw text of field 3 here without parsing, so
           // whatever date format the input line uses reaches the INSERT unchanged.
           get { return _S_Date; }
           set 
            {
                _S_DateSelectFlag = true;
                _S_Date = value;
                RaisePropertyChangedEvent("S_Date");
            }
        }

       /// <summary>
       /// E_Date을 DateTime형 속성으로 입력 및 조회합니다.
       /// </summary>
       public string E_Date
       {
           // Position 4. A filter on E_Date compares the DateTime column with a string parameter,
           // in the same way as the S_Date filter.
           get { return _E_Date; }
           set 
            {
                _E_DateSelectFlag = true;
                _E_Date = value;
                RaisePropertyChangedEvent("E_Date");
            }
        }

       /// <summary>
       /// IR_Code을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int IR_Code
       {
           // Position 5. InsertFromText parses this field with Convert.ToInt32, so input such as
           // "abc" or an empty field throws a FormatException before anything is inserted.
           get { return _IR_Code; }
           set 
            {
                _IR_CodeSelectFlag = true;
                _IR_Code = value;
                RaisePropertyChangedEvent("IR_Code");
            }
        }

       /// <summary>
       /// Po_PmType을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int Po_PmType
       {
           get { return _Po_PmType; }
           set 
            {
                _Po_PmTypeSelectFlag = true;
                _Po_PmType = value;
                RaisePropertyChangedEvent("Po_PmType");
            }
        }

       /// <summary>
       /// Sales_Ch을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int Sales_Ch
       {
           // Position 7. Like the other int columns, it is loaded with Convert.ToInt32 and bound
           // as a boxed int.
           get { return _Sales_Ch; }
           set 
            {
                _Sales_ChSelectFlag = true;
                _Sales_Ch = value;
                RaisePropertyChangedEvent("Sales_Ch");
            }
        }

       /// <summary>
       /// C_Rate을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double C_Rate
       {
           get { return _C_Rate; }
           set 
            {
                _C_RateSelectFlag = true;
                _C_Rate = value;
                RaisePropertyChangedEvent("C_Rate");
            }
        }

       /// <summary>
       /// Pdt_Class을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int Pdt_Class
       {
           get { return _Pdt_Class; }
           set 
            {
                _Pdt_ClassSelectFlag = true;
                _Pdt_Class = value;
                RaisePropertyChangedEvent("Pdt_Class");
            }
        }

        /// <summary>
       /// Pdt_Age을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int Pdt_Age
       {
           // Position 10. Setting it to 0 flags a filter for age 0; leaving it untouched adds no
           // filter, even though the field also holds 0.
           get { return _Pdt_Age; }
           set 
            {
                _Pdt_AgeSelectFlag = true;
                _Pdt_Age = value;
                RaisePropertyChangedEvent("Pdt_Age");
            }
        }

       /// <summary>
       /// Pdt_Rate을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Pdt_Rate
       {
           get { return _Pdt_Rate; }
           set 
            {
                _Pdt_RateSelectFlag = true;
                _Pdt_Rate = value;
                RaisePropertyChangedEvent("Pdt_Rate");
            }
        }

       /// <summary>
       /// Phi_YN을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int Phi_YN
       {
           // Position 12, held as an int. The similarly named Joint_YN, Emb_YN and Fix_DisB_YN
           // columns are doubles, so their conversions differ.
           get { return _Phi_YN; }
           set 
            {
                _Phi_YNSelectFlag = true;
                _Phi_YN = value;
                RaisePropertyChangedEvent("Phi_YN");
            }
        }

       /// <summary>
       /// Isd_Type을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int Isd_Type
       {
           get { return _Isd_Type; }
           set 
            {
                _Isd_TypeSelectFlag = true;
                _Isd_Type = value;
                RaisePropertyChangedEvent("Isd_Type");
            }
        }

       /// <summary>
       /// PoL_Code을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int PoL_Code
       {
           get { return _PoL_Code; }
           set 
            {
                _PoL_CodeSelectFlag = true;
                _PoL_Code = value;
                RaisePropertyChangedEvent("PoL_Code");
            }
        }

       /// <summary>
       /// Mort_Tbl을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int Mort_Tbl
       {
           // Position 15, the last of the leading run of int and string columns before the fee
           // columns start at position 16.
           get { return _Mort_Tbl; }
           set 
            {
                _Mort_TblSelectFlag = true;
                _Mort_Tbl = value;
                RaisePropertyChangedEvent("Mort_Tbl");
            }
        }

       /// <summary>
       /// New1_Fee을 String(NVarChar, 255)형 속성으로 입력 및 조회합니다.
       /// </summary>
       public string New1_Fee
       {
           // Position 16. InsertFromText copies field 16 here as raw text, so this field never
           // fails to parse, and Update's WHERE compares it as text.
           get { return _New1_Fee; }
           set 
            {
                _New1_FeeSelectFlag = true;
                _New1_Fee = value;
                RaisePropertyChangedEvent("New1_Fee");
            }
        }

       /// <summary>
       /// New2_Fee을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double New2_Fee
       {
           get { return _New2_Fee; }
           set 
            {
                _New2_FeeSelectFlag = true;
                _New2_Fee = value;
                RaisePropertyChangedEvent("New2_Fee");
            }
        }

       /// <summary>
       /// Main1_Fee을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Main1_Fee
       {
           // Position 18. Like every double property, its filter, WHERE and DELETE tests use exact
           // equality against the stored Float value.
           get { return _Main1_Fee; }
           set 
            {
                _Main1_FeeSelectFlag = true;
                _Main1_Fee = value;
                RaisePropertyChangedEvent("Main1_Fee");
            }
        }

       /// <summary>
       /// Main2_Fee을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Main2_Fee
       {
           get { return _Main2_Fee; }
           set 
            {
                _Main2_FeeSelectFlag = true;
                _Main2_Fee = value;
                RaisePropertyChangedEvent("Main2_Fee");
            }
        }

       /// <summary>
       /// Main3_Fee을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Main3_Fee
       {
           get { return _Main3_Fee; }
           set 
            {
                _Main3_FeeSelectFlag = true;
                _Main3_Fee = value;
                RaisePropertyChangedEvent("Main3_Fee");
            }
        }

       /// <summary>
       /// MainAf_Fee을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double MainAf_Fee
       {
           get { return _MainAf_Fee; }
           set 
            {
                _MainAf_FeeSelectFlag = true;
                _MainAf_Fee = value;
                RaisePropertyChangedEvent("MainAf_Fee");
            }
        }

       /// <summary>
       /// MainAf2_Fee을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double MainAf2_Fee
       {
           get { return _MainAf2_Fee; }
           set 
            {
                _MainAf2_FeeSelectFlag = true;
                _MainAf2_Fee = value;
                RaisePropertyChangedEvent("MainAf2_Fee");
            }
        }

       /// <summary>
       /// MainAf3_Fee을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double MainAf3_Fee
       {
           get { return _MainAf3_Fee; }
           set 
            {
                _MainAf3_FeeSelectFlag = true;
                _MainAf3_Fee = value;
                RaisePropertyChangedEvent("MainAf3_Fee");
            }
        }

       /// <summary>
       /// Var_Main_Fee을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Var_Main_Fee
       {
           get { return _Var_Main_Fee; }
           set 
            {
                _Var_Main_FeeSelectFlag = true;
                _Var_Main_Fee = value;
                RaisePropertyChangedEvent("Var_Main_Fee");
            }
        }

       /// <summary>
       /// Coll_Fee을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Coll_Fee
       {
           get { return _Coll_Fee; }
           set 
            {
                _Coll_FeeSelectFlag = true;
                _Coll_Fee = value;
                RaisePropertyChangedEvent("Coll_Fee");
            }
        }

       /// <summary>
       /// Add_Main_Fee을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Add_Main_Fee
       {
           get { return _Add_Main_Fee; }
           set 
            {
                _Add_Main_FeeSelectFlag = true;
                _Add_Main_Fee = value;
                RaisePropertyChangedEvent("Add_Main_Fee");
            }
        }

       /// <summary>
       /// Add_Coll_Fee을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Add_Coll_Fee
       {
           get { return _Add_Coll_Fee; }
           set 
            {
                _Add_Coll_FeeSelectFlag = true;
                _Add_Coll_Fee = value;
                RaisePropertyChangedEvent("Add_Coll_Fee");
            }
        }

       /// <summary>
       /// New_Fee_Yr을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double New_Fee_Yr
       {
           get { return _New_Fee_Yr; }
           set 
            {
                _New_Fee_YrSelectFlag = true;
                _New_Fee_Yr = value;
                RaisePropertyChangedEvent("New_Fee_Yr");
            }
        }

       /// <summary>
       /// GMDB을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double GMDB
       {
           // Position 29, the first of the guarantee-named double columns that run through GLWB at
           // position 35.
           get { return _GMDB; }
           set 
            {
                _GMDBSelectFlag = true;
                _GMDB = value;
                RaisePropertyChangedEvent("GMDB");
            }
        }

       /// <summary>
       /// GMAB을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double GMAB
       {
           get { return _GMAB; }
           set 
            {
                _GMABSelectFlag = true;
                _GMAB = value;
                RaisePropertyChangedEvent("GMAB");
            }
        }

       /// <summary>
       /// GMEB을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double GMEB
       {
           get { return _GMEB; }
           set 
            {
                _GMEBSelectFlag = true;
                _GMEB = value;
                RaisePropertyChangedEvent("GMEB");
            }
        }

       /// <summary>
       /// GPAB을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double GPAB
       {
           get { return _GPAB; }
           set 
            {
                _GPABSelectFlag = true;
                _GPAB = value;
                RaisePropertyChangedEvent("GPAB");
            }
        }

       /// <summary>
       /// Appo_GWB을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Appo_GWB
       {
           get { return _Appo_GWB; }
           set 
            {
                _Appo_GWBSelectFlag = true;
                _Appo_GWB = value;
                RaisePropertyChangedEvent("Appo_GWB");
            }
        }

       /// <summary>
       /// GMWB을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double GMWB
       {
           get { return _GMWB; }
           set 
            {
                _GMWBSelectFlag = true;
                _GMWB = value;
                RaisePropertyChangedEvent("GMWB");
            }
        }

       /// <summary>
       /// GLWB을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double GLWB
       {
           get { return _GLWB; }
           set 
            {
                _GLWBSelectFlag = true;
                _GLWB = value;
                RaisePropertyChangedEvent("GLWB");
            }
        }

       /// <summary>
       /// GMDB_Type을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double GMDB_Type
       {
           // Position 36. Although named as a type, this is a double with a Float column, so a
           // filter on it compares floating-point values exactly.
           get { return _GMDB_Type; }
           set 
            {
                _GMDB_TypeSelectFlag = true;
                _GMDB_Type = value;
                RaisePropertyChangedEvent("GMDB_Type");
            }
        }

       /// <summary>
       /// GMDB_Lv을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double GMDB_Lv
       {
           get { return _GMDB_Lv; }
           set 
            {
                _GMDB_LvSelectFlag = true;
                _GMDB_Lv = value;
                RaisePropertyChangedEvent("GMDB_Lv");
            }
        }

       /// <summary>
       /// GMAB_Type을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double GMAB_Type
       {
           get { return _GMAB_Type; }
           set 
            {
                _GMAB_TypeSelectFlag = true;
                _GMAB_Type = value;
                RaisePropertyChangedEvent("GMAB_Type");
            }
        }

       /// <summary>
       /// GMAB_Lv을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double GMAB_Lv
       {
           get { return _GMAB_Lv; }
           set 
            {
                _GMAB_LvSelectFlag = true;
                _GMAB_Lv = value;
                RaisePropertyChangedEvent("GMAB_Lv");
            }
        }

       /// <summary>
       /// Reset_Yr을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Reset_Yr
       {
           // Position 40. A double, so InsertFromText accepts fractional input here even though
           // the name suggests a count of years.
           get { return _Reset_Yr; }
           set 
            {
                _Reset_YrSelectFlag = true;
                _Reset_Yr = value;
                RaisePropertyChangedEvent("Reset_Yr");
            }
        }

       /// <summary>
       /// Fix_DB을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Fix_DB
       {
           get { return _Fix_DB; }
           set 
            {
                _Fix_DBSelectFlag = true;
                _Fix_DB = value;
                RaisePropertyChangedEvent("Fix_DB");
            }
        }

       /// <summary>
       /// Fix_AcDB을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Fix_AcDB
       {
           get { return _Fix_AcDB; }
           set 
            {
                _Fix_AcDBSelectFlag = true;
                _Fix_AcDB = value;
                RaisePropertyChangedEvent("Fix_AcDB");
            }
        }

       /// <summary>
       /// Fix_DisB_YN을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Fix_DisB_YN
       {
           // Position 43, held as a double, so flag-like values such as 0 and 1 are compared as
           // floating-point numbers.
           get { return _Fix_DisB_YN; }
           set 
            {
                _Fix_DisB_YNSelectFlag = true;
                _Fix_DisB_YN = value;
                RaisePropertyChangedEvent("Fix_DisB_YN");
            }
        }

       /// <summary>
       /// Joint_YN을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Joint_YN
       {
           get { return _Joint_YN; }
           set 
            {
                _Joint_YNSelectFlag = true;
                _Joint_YN = value;
                RaisePropertyChangedEvent("Joint_YN");
            }
        }

       /// <summary>
       /// Emb_YN을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Emb_YN
       {
           get { return _Emb_YN; }
           set 
            {
                _Emb_YNSelectFlag = true;
                _Emb_YN = value;
                RaisePropertyChangedEvent("Emb_YN");
            }
        }

       /// <summary>
       /// Phi1을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Phi1
       {
           // Position 46, the first of Phi1, Phi2 and Phi3 at positions 46 to 48, all doubles.
           get { return _Phi1; }
           set 
            {
                _Phi1SelectFlag = true;
                _Phi1 = value;
                RaisePropertyChangedEvent("Phi1");
            }
        }

       /// <summary>
       /// Phi2을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Phi2
       {
           get { return _Phi2; }
           set 
            {
                _Phi2SelectFlag = true;
                _Phi2 = value;
                RaisePropertyChangedEvent("Phi2");
            }
        }

       /// <summary>
       /// Phi3을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Phi3
       {
           get { return _Phi3; }
           set 
            {
                _Phi3SelectFlag = true;
                _Phi3 = value;
                RaisePropertyChangedEvent("Phi3");
            }
        }

       /// <summary>
       /// MPP_Prd을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int MPP_Prd
       {
           // Position 49, an int; it begins the run of int columns MPP_Prd, Aph_Load and
           // Std_PP_Prd at positions 49 to 51.
           get { return _MPP_Prd; }
           set 
            {
                _MPP_PrdSelectFlag = true;
                _MPP_Prd = value;
                RaisePropertyChangedEvent("MPP_Prd");
            }
        }

       /// <summary>
       /// Aph_Load을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int Aph_Load
       {
           get { return _Aph_Load; }
           set 
            {
                _Aph_LoadSelectFlag = true;
                _Aph_Load = value;
                RaisePropertyChangedEvent("Aph_Load");
            }
        }

       /// <summary>
       /// Std_PP_Prd을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int Std_PP_Prd
       {
           get { return _Std_PP_Prd; }
           set 
            {
                _Std_PP_PrdSelectFlag = true;
                _Std_PP_Prd = value;
                RaisePropertyChangedEvent("Std_PP_Prd");
            }
        }

       /// <summary>
       /// Std_Alpha_Per을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Std_Alpha_Per
       {
           get { return _Std_Alpha_Per; }
           set 
            {
                _Std_Alpha_PerSelectFlag = true;
                _Std_Alpha_Per = value;
                RaisePropertyChangedEvent("Std_Alpha_Per");
            }
        }

       /// <summary>
       /// Mth_Alpha_Round을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int Mth_Alpha_Round
       {
           // Position 53. An int, parsed with Convert.ToInt32 in InsertFromText, so a fractional
           // input such as "1.5" throws there.
           get { return _Mth_Alpha_Round; }
           set 
            {
                _Mth_Alpha_RoundSelectFlag = true;
                _Mth_Alpha_Round = value;
                RaisePropertyChangedEvent("Mth_Alpha_Round");
            }
        }

       /// <summary>
       /// Prem_Round을 Int형 속성으로 입력 및 조회합니다.
       /// </summary>
       public int Prem_Round
       {
           get { return _Prem_Round; }
           set 
            {
                _Prem_RoundSelectFlag = true;
                _Prem_Round = value;
                RaisePropertyChangedEvent("Prem_Round");
            }
        }

       /// <summary>
       /// Dis_Bene_Pct을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Dis_Bene_Pct
       {
           get { return _Dis_Bene_Pct; }
           set 
            {
                _Dis_Bene_PctSelectFlag = true;
                _Dis_Bene_Pct = value;
                RaisePropertyChangedEvent("Dis_Bene_Pct");
            }
        }

       /// <summary>
       /// xa을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double xa
       {
           // Position 56. Its parameter name is @xa in every query, matching the column name
           // exactly.
           get { return _xa; }
           set 
            {
                _xaSelectFlag = true;
                _xa = value;
                RaisePropertyChangedEvent("xa");
            }
        }

       /// <summary>
       /// Chg_FA을 Float형 속성으로 입력 및 조회합니다.
       /// </summary>
       public double Chg_FA
       {
           // Position 57, the last column. InsertFromText needs at least 58 fields so that
           // columns[57] exists.
           get { return _Chg_FA; }
           set 
            {
                _Chg_FASelectFlag = true;
                _Chg_FA = value;
                RaisePropertyChangedEvent("Chg_FA");
            }
        }


        public string QuaryLog_{get;set;}

        #endregion

        #region 메서드
        /// <summary>
        /// 명령에 이름이 지정된 매개변수를 추가합니다.
        /// </summary>
        /// <param name="dbcmd">매개변수를 추가할 명령</param>
        /// <param name="name">매개변수 이름</param>
        /// <param name="value">매개변수 값</param>
        private static void AddParameter(IDbCommand dbcmd, string name, object value)
        {
            // The command builds its own parameter, so the parameter object matches whichever
            // provider type ConnectionManager handed back.
            IDbDataParameter parameter = dbcmd.CreateParameter();
            parameter.ParameterName = name;
            // A null value, which only the string fields can hold, is bound as an empty string. A
            // row with NULL in that column is therefore never matched by the equality tests in
            // Select, Update or Delete.
            parameter.Value = value ?? string.Empty;
            // Parameters are added in call order, and each name must appear in the command text
            // for the value to be used.
            dbcmd.Parameters.Add(parameter);
        }

        /// <summary>
        /// 데이터베이스에 ITEM_INSR_PRODUCT_HIST_TB 정보를 입력조건에 따라 데이터테이블로 반환합니다.
        /// </summary>
        /// <returns>데이터테이블</returns>
        public System.Data.DataTable Select()
        {
            // Returned to the caller as it is; it holds zero rows when nothing matches.
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                // The column order here sets the positions that SelectOwn and Create read by
                // number, from dr[0] for Pdt_Type through dr[57] for Chg_FA.
                string quary = "SELECT Pdt_Type,Pdt_Code,Pdt_Name,S_Date,E_Date,IR_Code,Po_PmType,Sales_Ch,C_Rate,Pdt_Class,Pdt_Age,Pdt_Rate,Phi_YN,Isd_Type,PoL_Code,Mort_Tbl,New1_Fee,New2_Fee,Main1_Fee,Main2_Fee,Main3_Fee,MainAf_Fee,MainAf2_Fee,MainAf3_Fee,Var_Main_Fee,Coll_Fee,Add_Main_Fee,Add_Coll_Fee,New_Fee_Yr,GMDB,GMAB,GMEB,GPAB,Appo_GWB,GMWB,GLWB,GMDB_Type,GMDB_Lv,GMAB_Type,GMAB_Lv,Reset_Yr,Fix_DB,Fix_AcDB,Fix_DisB_YN,Joint_YN,Emb_YN,Phi1,Phi2,Phi3,MPP_Prd,Aph_Load,Std_PP_Prd,Std_Alpha_Per,Mth_Alpha_Round,Prem_Round,Dis_Bene_Pct,xa,Chg_FA FROM ITEM_INSR_PRODUCT_HIST_TB ";
                // 1=1 is always true, so each filter can be appended as " AND ..." without
                // checking whether it is the first one. With no flag set, the query returns every
                // row.
                string Query2 = "WHERE 1=1";
                // Each filter adds one placeholder to Query2 and one matching entry here, so every
                // @name in the text has exactly one value to bind.
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                // For example, after Pdt_Code = 3 and Sales_Ch = 2 are assigned, Query2 becomes
                // "WHERE 1=1 AND Pdt_Code = @Pdt_Code AND Sales_Ch = @Sales_Ch" and the dictionary
                // holds @Pdt_Code=3 and @Sales_Ch=2.
                if (_Pdt_TypeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Pdt_Type = @Pdt_Type"; 
                    parameters["@Pdt_Type"] = _Pdt_Type;
                } 
                if (_Pdt_CodeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Pdt_Code = @Pdt_Code"; 
                    parameters["@Pdt_Code"] = _Pdt_Code;
                } 
                if (_Pdt_NameSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Pdt_Name = @Pdt_Name"; 
                    parameters["@Pdt_Name"] = _Pdt_Name;
                } 
                // The string in _S_Date is compared with a DateTime column, so only text the
                // database reads as the same date and time matches.
                if (_S_DateSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND S_Date = @S_Date"; 
                    parameters["@S_Date"] = _S_Date;
                } 
                if (_E_DateSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND E_Date = @E_Date"; 
                    parameters["@E_Date"] = _E_Date;
                } 
                if (_IR_CodeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND IR_Code = @IR_Code"; 
                    parameters["@IR_Code"] = _IR_Code;
                } 
                if (_Po_PmTypeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Po_PmType = @Po_PmType"; 
                    parameters["@Po_PmType"] = _Po_PmType;
                } 
                if (_Sales_ChSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Sales_Ch = @Sales_Ch"; 
                    parameters["@Sales_Ch"] = _Sales_Ch;
                } 
                // Exact floating-point equality. A rate assigned as 0.1 matches only a stored
                // Float that holds the same binary value.
                if (_C_RateSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND C_Rate = @C_Rate"; 
                    parameters["@C_Rate"] = _C_Rate;
                } 
                if (_Pdt_ClassSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Pdt_Class = @Pdt_Class"; 
                    parameters["@Pdt_Class"] = _Pdt_Class;
                } 
                if (_Pdt_AgeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Pdt_Age = @Pdt_Age"; 
                    parameters["@Pdt_Age"] = _Pdt_Age;
                } 
                if (_Pdt_RateSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Pdt_Rate = @Pdt_Rate"; 
                    parameters["@Pdt_Rate"] = _Pdt_Rate;
                } 
                if (_Phi_YNSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Phi_YN = @Phi_YN"; 
                    parameters["@Phi_YN"] = _Phi_YN;
                } 
                if (_Isd_TypeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Isd_Type = @Isd_Type"; 
                    parameters["@Isd_Type"] = _Isd_Type;
                } 
                if (_PoL_CodeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND PoL_Code = @PoL_Code"; 
                    parameters["@PoL_Code"] = _PoL_Code;
                } 
                if (_Mort_TblSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Mort_Tbl = @Mort_Tbl"; 
                    parameters["@Mort_Tbl"] = _Mort_Tbl;
                } 
                // Compared as text, so differences in case or trailing spaces matter as the
                // database's collation decides.
                if (_New1_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND New1_Fee = @New1_Fee"; 
                    parameters["@New1_Fee"] = _New1_Fee;
                } 
                if (_New2_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND New2_Fee = @New2_Fee"; 
                    parameters["@New2_Fee"] = _New2_Fee;
                } 
                if (_Main1_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Main1_Fee = @Main1_Fee"; 
                    parameters["@Main1_Fee"] = _Main1_Fee;
                } 
                if (_Main2_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Main2_Fee = @Main2_Fee"; 
                    parameters["@Main2_Fee"] = _Main2_Fee;
                } 
                if (_Main3_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Main3_Fee = @Main3_Fee"; 
                    parameters["@Main3_Fee"] = _Main3_Fee;
                } 
                if (_MainAf_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND MainAf_Fee = @MainAf_Fee"; 
                    parameters["@MainAf_Fee"] = _MainAf_Fee;
                } 
                if (_MainAf2_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND MainAf2_Fee = @MainAf2_Fee"; 
                    parameters["@MainAf2_Fee"] = _MainAf2_Fee;
                } 
                if (_MainAf3_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND MainAf3_Fee = @MainAf3_Fee"; 
                    parameters["@MainAf3_Fee"] = _MainAf3_Fee;
                } 
                if (_Var_Main_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Var_Main_Fee = @Var_Main_Fee"; 
                    parameters["@Var_Main_Fee"] = _Var_Main_Fee;
                } 
                if (_Coll_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Coll_Fee = @Coll_Fee"; 
                    parameters["@Coll_Fee"] = _Coll_Fee;
                } 
                if (_Add_Main_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Add_Main_Fee = @Add_Main_Fee"; 
                    parameters["@Add_Main_Fee"] = _Add_Main_Fee;
                } 
                if (_Add_Coll_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Add_Coll_Fee = @Add_Coll_Fee"; 
                    parameters["@Add_Coll_Fee"] = _Add_Coll_Fee;
                } 
                if (_New_Fee_YrSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND New_Fee_Yr = @New_Fee_Yr"; 
                    parameters["@New_Fee_Yr"] = _New_Fee_Yr;
                } 
                if (_GMDBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMDB = @GMDB"; 
                    parameters["@GMDB"] = _GMDB;
                } 
                if (_GMABSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMAB = @GMAB"; 
                    parameters["@GMAB"] = _GMAB;
                } 
                if (_GMEBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMEB = @GMEB"; 
                    parameters["@GMEB"] = _GMEB;
                } 
                if (_GPABSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GPAB = @GPAB"; 
                    parameters["@GPAB"] = _GPAB;
                } 
                if (_Appo_GWBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Appo_GWB = @Appo_GWB"; 
                    parameters["@Appo_GWB"] = _Appo_GWB;
                } 
                if (_GMWBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMWB = @GMWB"; 
                    parameters["@GMWB"] = _GMWB;
                } 
                if (_GLWBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GLWB = @GLWB"; 
                    parameters["@GLWB"] = _GLWB;
                } 
                if (_GMDB_TypeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMDB_Type = @GMDB_Type"; 
                    parameters["@GMDB_Type"] = _GMDB_Type;
                } 
                if (_GMDB_LvSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMDB_Lv = @GMDB_Lv"; 
                    parameters["@GMDB_Lv"] = _GMDB_Lv;
                } 
                if (_GMAB_TypeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMAB_Type = @GMAB_Type"; 
                    parameters["@GMAB_Type"] = _GMAB_Type;
                } 
                if (_GMAB_LvSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMAB_Lv = @GMAB_Lv"; 
                    parameters["@GMAB_Lv"] = _GMAB_Lv;
                } 
                if (_Reset_YrSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Reset_Yr = @Reset_Yr"; 
                    parameters["@Reset_Yr"] = _Reset_Yr;
                } 
                if (_Fix_DBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Fix_DB = @Fix_DB"; 
                    parameters["@Fix_DB"] = _Fix_DB;
                } 
                if (_Fix_AcDBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Fix_AcDB = @Fix_AcDB"; 
                    parameters["@Fix_AcDB"] = _Fix_AcDB;
                } 
                if (_Fix_DisB_YNSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Fix_DisB_YN = @Fix_DisB_YN"; 
                    parameters["@Fix_DisB_YN"] = _Fix_DisB_YN;
                } 
                if (_Joint_YNSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Joint_YN = @Joint_YN"; 
                    parameters["@Joint_YN"] = _Joint_YN;
                } 
                if (_Emb_YNSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Emb_YN = @Emb_YN"; 
                    parameters["@Emb_YN"] = _Emb_YN;
                } 
                if (_Phi1SelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Phi1 = @Phi1"; 
                    parameters["@Phi1"] = _Phi1;
                } 
                if (_Phi2SelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Phi2 = @Phi2"; 
                    parameters["@Phi2"] = _Phi2;
                } 
                if (_Phi3SelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Phi3 = @Phi3"; 
                    parameters["@Phi3"] = _Phi3;
                } 
                if (_MPP_PrdSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND MPP_Prd = @MPP_Prd"; 
                    parameters["@MPP_Prd"] = _MPP_Prd;
                } 
                if (_Aph_LoadSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Aph_Load = @Aph_Load"; 
                    parameters["@Aph_Load"] = _Aph_Load;
                } 
                if (_Std_PP_PrdSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Std_PP_Prd = @Std_PP_Prd"; 
                    parameters["@Std_PP_Prd"] = _Std_PP_Prd;
                } 
                if (_Std_Alpha_PerSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Std_Alpha_Per = @Std_Alpha_Per"; 
                    parameters["@Std_Alpha_Per"] = _Std_Alpha_Per;
                } 
                if (_Mth_Alpha_RoundSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Mth_Alpha_Round = @Mth_Alpha_Round"; 
                    parameters["@Mth_Alpha_Round"] = _Mth_Alpha_Round;
                } 
                if (_Prem_RoundSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Prem_Round = @Prem_Round"; 
                    parameters["@Prem_Round"] = _Prem_Round;
                } 
                if (_Dis_Bene_PctSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Dis_Bene_Pct = @Dis_Bene_Pct"; 
                    parameters["@Dis_Bene_Pct"] = _Dis_Bene_Pct;
                } 
                if (_xaSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND xa = @xa"; 
                    parameters["@xa"] = _xa;
                } 
                // The last of the fifty-eight filter checks; the checks follow the SELECT column
                // order, so each new column needs one here and one in SelectOwn.
                if (_Chg_FASelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Chg_FA = @Chg_FA"; 
                    parameters["@Chg_FA"] = _Chg_FA;
                } 
                
                // The adapter receives the complete SQL text. Its SelectCommand gets the
                // parameters afterwards, and they must all be present before Fill runs.
                System.Data.Common.DbDataAdapter da = ConnectionManager.get_adapter(quary + Query2);
                // Binds each collected value under the same name that was written into Query2.
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    AddParameter(da.SelectCommand, parameter.Key, parameter.Value);
                }
                // Runs the SELECT and copies every matching row into dt.
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // The new Exception carries only the message text, so callers cannot tell the
                // original exception type and do not receive its stack trace.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 데이터베이스에서 ITEM_INSR_PRODUCT_HIST_TB 정보를 입력조건에 따라 조회하여 현재 개체에 채우고 레코드 갯수를 반환합니다.
        /// </summary>
        /// <returns>레코드 갯수</returns>
        public int SelectOwn()
        {
            // Local working table; it is not returned. The count of its rows becomes the result.
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                // The same column list as in Select. The positional reads below depend on this
                // exact order.
                string quary = "SELECT Pdt_Type,Pdt_Code,Pdt_Name,S_Date,E_Date,IR_Code,Po_PmType,Sales_Ch,C_Rate,Pdt_Class,Pdt_Age,Pdt_Rate,Phi_YN,Isd_Type,PoL_Code,Mort_Tbl,New1_Fee,New2_Fee,Main1_Fee,Main2_Fee,Main3_Fee,MainAf_Fee,MainAf2_Fee,MainAf3_Fee,Var_Main_Fee,Coll_Fee,Add_Main_Fee,Add_Coll_Fee,New_Fee_Yr,GMDB,GMAB,GMEB,GPAB,Appo_GWB,GMWB,GLWB,GMDB_Type,GMDB_Lv,GMAB_Type,GMAB_Lv,Reset_Yr,Fix_DB,Fix_AcDB,Fix_DisB_YN,Joint_YN,Emb_YN,Phi1,Phi2,Phi3,MPP_Prd,Aph_Load,Std_PP_Prd,Std_Alpha_Per,Mth_Alpha_Round,Prem_Round,Dis_Bene_Pct,xa,Chg_FA FROM ITEM_INSR_PRODUCT_HIST_TB ";
                // The filter is built exactly as in Select, so a change to one method's filter has
                // to be repeated in the other.
                string Query2 = "WHERE 1=1";
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                // Flags persist after loading. A later SelectOwn filters on the same flagged
                // columns, which now hold the loaded values, and for a matched row those equal the
                // values filtered on.
                if (_Pdt_TypeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Pdt_Type = @Pdt_Type"; 
                    parameters["@Pdt_Type"] = _Pdt_Type;
                } 
                if (_Pdt_CodeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Pdt_Code = @Pdt_Code"; 
                    parameters["@Pdt_Code"] = _Pdt_Code;
                } 
                if (_Pdt_NameSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Pdt_Name = @Pdt_Name"; 
                    parameters["@Pdt_Name"] = _Pdt_Name;
                } 
                if (_S_DateSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND S_Date = @S_Date"; 
                    parameters["@S_Date"] = _S_Date;
                } 
                if (_E_DateSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND E_Date = @E_Date"; 
                    parameters["@E_Date"] = _E_Date;
                } 
                if (_IR_CodeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND IR_Code = @IR_Code"; 
                    parameters["@IR_Code"] = _IR_Code;
                } 
                if (_Po_PmTypeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Po_PmType = @Po_PmType"; 
                    parameters["@Po_PmType"] = _Po_PmType;
                } 
                if (_Sales_ChSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Sales_Ch = @Sales_Ch"; 
                    parameters["@Sales_Ch"] = _Sales_Ch;
                } 
                if (_C_RateSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND C_Rate = @C_Rate"; 
                    parameters["@C_Rate"] = _C_Rate;
                } 
                if (_Pdt_ClassSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Pdt_Class = @Pdt_Class"; 
                    parameters["@Pdt_Class"] = _Pdt_Class;
                } 
                if (_Pdt_AgeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Pdt_Age = @Pdt_Age"; 
                    parameters["@Pdt_Age"] = _Pdt_Age;
                } 
                if (_Pdt_RateSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Pdt_Rate = @Pdt_Rate"; 
                    parameters["@Pdt_Rate"] = _Pdt_Rate;
                } 
                if (_Phi_YNSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Phi_YN = @Phi_YN"; 
                    parameters["@Phi_YN"] = _Phi_YN;
                } 
                if (_Isd_TypeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Isd_Type = @Isd_Type"; 
                    parameters["@Isd_Type"] = _Isd_Type;
                } 
                if (_PoL_CodeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND PoL_Code = @PoL_Code"; 
                    parameters["@PoL_Code"] = _PoL_Code;
                } 
                if (_Mort_TblSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Mort_Tbl = @Mort_Tbl"; 
                    parameters["@Mort_Tbl"] = _Mort_Tbl;
                } 
                if (_New1_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND New1_Fee = @New1_Fee"; 
                    parameters["@New1_Fee"] = _New1_Fee;
                } 
                if (_New2_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND New2_Fee = @New2_Fee"; 
                    parameters["@New2_Fee"] = _New2_Fee;
                } 
                if (_Main1_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Main1_Fee = @Main1_Fee"; 
                    parameters["@Main1_Fee"] = _Main1_Fee;
                } 
                if (_Main2_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Main2_Fee = @Main2_Fee"; 
                    parameters["@Main2_Fee"] = _Main2_Fee;
                } 
                if (_Main3_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Main3_Fee = @Main3_Fee"; 
                    parameters["@Main3_Fee"] = _Main3_Fee;
                } 
                if (_MainAf_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND MainAf_Fee = @MainAf_Fee"; 
                    parameters["@MainAf_Fee"] = _MainAf_Fee;
                } 
                if (_MainAf2_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND MainAf2_Fee = @MainAf2_Fee"; 
                    parameters["@MainAf2_Fee"] = _MainAf2_Fee;
                } 
                if (_MainAf3_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND MainAf3_Fee = @MainAf3_Fee"; 
                    parameters["@MainAf3_Fee"] = _MainAf3_Fee;
                } 
                if (_Var_Main_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Var_Main_Fee = @Var_Main_Fee"; 
                    parameters["@Var_Main_Fee"] = _Var_Main_Fee;
                } 
                if (_Coll_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Coll_Fee = @Coll_Fee"; 
                    parameters["@Coll_Fee"] = _Coll_Fee;
                } 
                if (_Add_Main_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Add_Main_Fee = @Add_Main_Fee"; 
                    parameters["@Add_Main_Fee"] = _Add_Main_Fee;
                } 
                if (_Add_Coll_FeeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Add_Coll_Fee = @Add_Coll_Fee"; 
                    parameters["@Add_Coll_Fee"] = _Add_Coll_Fee;
                } 
                if (_New_Fee_YrSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND New_Fee_Yr = @New_Fee_Yr"; 
                    parameters["@New_Fee_Yr"] = _New_Fee_Yr;
                } 
                if (_GMDBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMDB = @GMDB"; 
                    parameters["@GMDB"] = _GMDB;
                } 
                if (_GMABSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMAB = @GMAB"; 
                    parameters["@GMAB"] = _GMAB;
                } 
                if (_GMEBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMEB = @GMEB"; 
                    parameters["@GMEB"] = _GMEB;
                } 
                if (_GPABSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GPAB = @GPAB"; 
                    parameters["@GPAB"] = _GPAB;
                } 
                if (_Appo_GWBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Appo_GWB = @Appo_GWB"; 
                    parameters["@Appo_GWB"] = _Appo_GWB;
                } 
                if (_GMWBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMWB = @GMWB"; 
                    parameters["@GMWB"] = _GMWB;
                } 
                if (_GLWBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GLWB = @GLWB"; 
                    parameters["@GLWB"] = _GLWB;
                } 
                if (_GMDB_TypeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMDB_Type = @GMDB_Type"; 
                    parameters["@GMDB_Type"] = _GMDB_Type;
                } 
                if (_GMDB_LvSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMDB_Lv = @GMDB_Lv"; 
                    parameters["@GMDB_Lv"] = _GMDB_Lv;
                } 
                if (_GMAB_TypeSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMAB_Type = @GMAB_Type"; 
                    parameters["@GMAB_Type"] = _GMAB_Type;
                } 
                if (_GMAB_LvSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND GMAB_Lv = @GMAB_Lv"; 
                    parameters["@GMAB_Lv"] = _GMAB_Lv;
                } 
                if (_Reset_YrSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Reset_Yr = @Reset_Yr"; 
                    parameters["@Reset_Yr"] = _Reset_Yr;
                } 
                if (_Fix_DBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Fix_DB = @Fix_DB"; 
                    parameters["@Fix_DB"] = _Fix_DB;
                } 
                if (_Fix_AcDBSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Fix_AcDB = @Fix_AcDB"; 
                    parameters["@Fix_AcDB"] = _Fix_AcDB;
                } 
                if (_Fix_DisB_YNSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Fix_DisB_YN = @Fix_DisB_YN"; 
                    parameters["@Fix_DisB_YN"] = _Fix_DisB_YN;
                } 
                if (_Joint_YNSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Joint_YN = @Joint_YN"; 
                    parameters["@Joint_YN"] = _Joint_YN;
                } 
                if (_Emb_YNSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Emb_YN = @Emb_YN"; 
                    parameters["@Emb_YN"] = _Emb_YN;
                } 
                if (_Phi1SelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Phi1 = @Phi1"; 
                    parameters["@Phi1"] = _Phi1;
                } 
                if (_Phi2SelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Phi2 = @Phi2"; 
                    parameters["@Phi2"] = _Phi2;
                } 
                if (_Phi3SelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Phi3 = @Phi3"; 
                    parameters["@Phi3"] = _Phi3;
                } 
                if (_MPP_PrdSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND MPP_Prd = @MPP_Prd"; 
                    parameters["@MPP_Prd"] = _MPP_Prd;
                } 
                if (_Aph_LoadSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Aph_Load = @Aph_Load"; 
                    parameters["@Aph_Load"] = _Aph_Load;
                } 
                if (_Std_PP_PrdSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Std_PP_Prd = @Std_PP_Prd"; 
                    parameters["@Std_PP_Prd"] = _Std_PP_Prd;
                } 
                if (_Std_Alpha_PerSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Std_Alpha_Per = @Std_Alpha_Per"; 
                    parameters["@Std_Alpha_Per"] = _Std_Alpha_Per;
                } 
                if (_Mth_Alpha_RoundSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Mth_Alpha_Round = @Mth_Alpha_Round"; 
                    parameters["@Mth_Alpha_Round"] = _Mth_Alpha_Round;
                } 
                if (_Prem_RoundSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Prem_Round = @Prem_Round"; 
                    parameters["@Prem_Round"] = _Prem_Round;
                } 
                if (_Dis_Bene_PctSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Dis_Bene_Pct = @Dis_Bene_Pct"; 
                    parameters["@Dis_Bene_Pct"] = _Dis_Bene_Pct;
                } 
                if (_xaSelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND xa = @xa"; 
                    parameters["@xa"] = _xa;
                } 
                if (_Chg_FASelectFlag == true)
    			{ 
                    Query2 = Query2 + " AND Chg_FA = @Chg_FA"; 
                    parameters["@Chg_FA"] = _Chg_FA;
                } 
                
                // Parameters are bound to the adapter's SelectCommand before Fill, as in Select.
                System.Data.Common.DbDataAdapter da = ConnectionManager.get_adapter(quary + Query2);
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    AddParameter(da.SelectCommand, parameter.Key, parameter.Value);
                }
                // After Fill, dt holds every matching row; the loop below copies them into this
                // object.
                da.Fill(dt);
                // Every matching row overwrites the same fields, so the last row wins. With three
                // matches, the object ends up holding the third row and the method returns 3.
                foreach(DataRow dr in dt.Select())
                {
                    // Writes fields rather than properties, so no flag changes and no event fires.
                    // Convert.ToInt32 throws on a NULL cell, which aborts the load with some
                    // fields already overwritten.
                    _Pdt_Type = Convert.ToInt32(dr[0]);
                    _Pdt_Code = Convert.ToInt32(dr[1]);
                    _Pdt_Name = Convert.ToString(dr[2]);
                    // A DateTime column value is turned into text here, formatted by the current
                    // culture. Update later binds that text back as @ORG_S_Date.
                    _S_Date = Convert.ToString(dr[3]);
                    _E_Date = Convert.ToString(dr[4]);
                    _IR_Code = Convert.ToInt32(dr[5]);
                    _Po_PmType = Convert.ToInt32(dr[6]);
                    _Sales_Ch = Convert.ToInt32(dr[7]);
                    _C_Rate = Convert.ToDouble(dr[8]);
                    _Pdt_Class = Convert.ToInt32(dr[9]);
                    _Pdt_Age = Convert.ToInt32(dr[10]);
                    _Pdt_Rate = Convert.ToDouble(dr[11]);
                    _Phi_YN = Convert.ToInt32(dr[12]);
                    _Isd_Type = Convert.ToInt32(dr[13]);
                    _PoL_Code = Convert.ToInt32(dr[14]);
                    _Mort_Tbl = Convert.ToInt32(dr[15]);
                    // Kept as text, as Insert wrote it; this is one of the three columns read with
                    // Convert.ToString rather than as a number.
                    _New1_Fee = Convert.ToString(dr[16]);
                    _New2_Fee = Convert.ToDouble(dr[17]);
                    _Main1_Fee = Convert.ToDouble(dr[18]);
                    _Main2_Fee = Convert.ToDouble(dr[19]);
                    _Main3_Fee = Convert.ToDouble(dr[20]);
                    _MainAf_Fee = Convert.ToDouble(dr[21]);
                    _MainAf2_Fee = Convert.ToDouble(dr[22]);
                    _MainAf3_Fee = Convert.ToDouble(dr[23]);
                    _Var_Main_Fee = Convert.ToDouble(dr[24]);
                    _Coll_Fee = Convert.ToDouble(dr[25]);
                    _Add_Main_Fee = Convert.ToDouble(dr[26]);
                    _Add_Coll_Fee = Convert.ToDouble(dr[27]);
                    _New_Fee_Yr = Convert.ToDouble(dr[28]);
                    _GMDB = Convert.ToDouble(dr[29]);
                    _GMAB = Convert.ToDouble(dr[30]);
                    _GMEB = Convert.ToDouble(dr[31]);
                    _GPAB = Convert.ToDouble(dr[32]);
                    _Appo_GWB = Convert.ToDouble(dr[33]);
                    _GMWB = Convert.ToDouble(dr[34]);
                    _GLWB = Convert.ToDouble(dr[35]);
                    _GMDB_Type = Convert.ToDouble(dr[36]);
                    _GMDB_Lv = Convert.ToDouble(dr[37]);
                    _GMAB_Type = Convert.ToDouble(dr[38]);
                    _GMAB_Lv = Convert.ToDouble(dr[39]);
                    _Reset_Yr = Convert.ToDouble(dr[40]);
                    _Fix_DB = Convert.ToDouble(dr[41]);
                    _Fix_AcDB = Convert.ToDouble(dr[42]);
                    _Fix_DisB_YN = Convert.ToDouble(dr[43]);
                    _Joint_YN = Convert.ToDouble(dr[44]);
                    _Emb_YN = Convert.ToDouble(dr[45]);
                    _Phi1 = Convert.ToDouble(dr[46]);
                    _Phi2 = Convert.ToDouble(dr[47]);
                    _Phi3 = Convert.ToDouble(dr[48]);
                    _MPP_Prd = Convert.ToInt32(dr[49]);
                    _Aph_Load = Convert.ToInt32(dr[50]);
                    _Std_PP_Prd = Convert.ToInt32(dr[51]);
                    _Std_Alpha_Per = Convert.ToDouble(dr[52]);
                    _Mth_Alpha_Round = Convert.ToInt32(dr[53]);
                    _Prem_Round = Convert.ToInt32(dr[54]);
                    _Dis_Bene_Pct = Convert.ToDouble(dr[55]);
                    _xa = Convert.ToDouble(dr[56]);
                    _Chg_FA = Convert.ToDouble(dr[57]);
                    // Snapshots the loaded row, so a following Update can locate it by these
                    // values even after properties are changed.
                    _original = Clone();
                }
                // Returns the number of matching rows. With 0, the fields and _original keep
                // whatever they held before the call.
                return dt.Rows.Count;
            }
            catch (Exception ex)
            {
                // Conversion errors from the loop are wrapped here in the same message-only way.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 데이터베이스에 ITEM_INSR_PRODUCT_HIST_TB 정보를 저장합니다.
        /// </summary>
        /// <returns>쿼리 성공 여부</returns>
        public bool Insert()
        {
            try
            {
                // The column list and the VALUES placeholders follow the same fifty-eight-column
                // order, and each placeholder needs one AddParameter call below.
                string quary = "INSERT INTO ITEM_INSR_PRODUCT_HIST_TB ( Pdt_Type,Pdt_Code,Pdt_Name,S_Date,E_Date,IR_Code,Po_PmType,Sales_Ch,C_Rate,Pdt_Class,Pdt_Age,Pdt_Rate,Phi_YN,Isd_Type,PoL_Code,Mort_Tbl,New1_Fee,New2_Fee,Main1_Fee,Main2_Fee,Main3_Fee,MainAf_Fee,MainAf2_Fee,MainAf3_Fee,Var_Main_Fee,Coll_Fee,Add_Main_Fee,Add_Coll_Fee,New_Fee_Yr,GMDB,GMAB,GMEB,GPAB,Appo_GWB,GMWB,GLWB,GMDB_Type,GMDB_Lv,GMAB_Type,GMAB_Lv,Reset_Yr,Fix_DB,Fix_AcDB,Fix_DisB_YN,Joint_YN,Emb_YN,Phi1,Phi2,Phi3,MPP_Prd,Aph_Load,Std_PP_Prd,Std_Alpha_Per,Mth_Alpha_Round,Prem_Round,Dis_Bene_Pct,xa,Chg_FA ) VALUES ( @Pdt_Type,@Pdt_Code,@Pdt_Name,@S_Date,@E_Date,@IR_Code,@Po_PmType,@Sales_Ch,@C_Rate,@Pdt_Class,@Pdt_Age,@Pdt_Rate,@Phi_YN,@Isd_Type,@PoL_Code,@Mort_Tbl,@New1_Fee,@New2_Fee,@Main1_Fee,@Main2_Fee,@Main3_Fee,@MainAf_Fee,@MainAf2_Fee,@MainAf3_Fee,@Var_Main_Fee,@Coll_Fee,@Add_Main_Fee,@Add_Coll_Fee,@New_Fee_Yr,@GMDB,@GMAB,@GMEB,@GPAB,@Appo_GWB,@GMWB,@GLWB,@GMDB_Type,@GMDB_Lv,@GMAB_Type,@GMAB_Lv,@Reset_Yr,@Fix_DB,@Fix_AcDB,@Fix_DisB_YN,@Joint_YN,@Emb_YN,@Phi1,@Phi2,@Phi3,@MPP_Prd,@Aph_Load,@Std_PP_Prd,@Std_Alpha_Per,@Mth_Alpha_Round,@Prem_Round,@Dis_Bene_Pct,@xa,@Chg_FA ) ";
                
                // The command comes from ConnectionManager with this SQL already set; only
                // parameters are added here.
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(quary);
                // Values are read through the getters, which return the fields unchanged, so the
                // current state of the object is what gets inserted.
                AddParameter(dbcmd, "@Pdt_Type", Pdt_Type);
                AddParameter(dbcmd, "@Pdt_Code", Pdt_Code);
                // A null Pdt_Name is inserted as an empty string, because AddParameter replaces
                // null.
                AddParameter(dbcmd, "@Pdt_Name", Pdt_Name);
                // The date text goes in as a string parameter for a DateTime column.
                AddParameter(dbcmd, "@S_Date", S_Date);
                AddParameter(dbcmd, "@E_Date", E_Date);
                AddParameter(dbcmd, "@IR_Code", IR_Code);
                AddParameter(dbcmd, "@Po_PmType", Po_PmType);
                AddParameter(dbcmd, "@Sales_Ch", Sales_Ch);
                AddParameter(dbcmd, "@C_Rate", C_Rate);
                AddParameter(dbcmd, "@Pdt_Class", Pdt_Class);
                AddParameter(dbcmd, "@Pdt_Age", Pdt_Age);
                AddParameter(dbcmd, "@Pdt_Rate", Pdt_Rate);
                AddParameter(dbcmd, "@Phi_YN", Phi_YN);
                AddParameter(dbcmd, "@Isd_Type", Isd_Type);
                AddParameter(dbcmd, "@PoL_Code", PoL_Code);
                AddParameter(dbcmd, "@Mort_Tbl", Mort_Tbl);
                AddParameter(dbcmd, "@New1_Fee", New1_Fee);
                AddParameter(dbcmd, "@New2_Fee", New2_Fee);
                AddParameter(dbcmd, "@Main1_Fee", Main1_Fee);
                AddParameter(dbcmd, "@Main2_Fee", Main2_Fee);
                AddParameter(dbcmd, "@Main3_Fee", Main3_Fee);
                AddParameter(dbcmd, "@MainAf_Fee", MainAf_Fee);
                AddParameter(dbcmd, "@MainAf2_Fee", MainAf2_Fee);
                AddParameter(dbcmd, "@MainAf3_Fee", MainAf3_Fee);
                AddParameter(dbcmd, "@Var_Main_Fee", Var_Main_Fee);
                AddParameter(dbcmd, "@Coll_Fee", Coll_Fee);
                AddParameter(dbcmd, "@Add_Main_Fee", Add_Main_Fee);
                AddParameter(dbcmd, "@Add_Coll_Fee", Add_Coll_Fee);
                AddParameter(dbcmd, "@New_Fee_Yr", New_Fee_Yr);
                AddParameter(dbcmd, "@GMDB", GMDB);
                AddParameter(dbcmd, "@GMAB", GMAB);
                AddParameter(dbcmd, "@GMEB", GMEB);
                AddParameter(dbcmd, "@GPAB", GPAB);
                AddParameter(dbcmd, "@Appo_GWB", Appo_GWB);
                AddParameter(dbcmd, "@GMWB", GMWB);
                AddParameter(dbcmd, "@GLWB", GLWB);
                AddParameter(dbcmd, "@GMDB_Type", GMDB_Type);
                AddParameter(dbcmd, "@GMDB_Lv", GMDB_Lv);
                AddParameter(dbcmd, "@GMAB_Type", GMAB_Type);
                AddParameter(dbcmd, "@GMAB_Lv", GMAB_Lv);
                AddParameter(dbcmd, "@Reset_Yr", Reset_Yr);
                AddParameter(dbcmd, "@Fix_DB", Fix_DB);
                AddParameter(dbcmd, "@Fix_AcDB", Fix_AcDB);
                AddParameter(dbcmd, "@Fix_DisB_YN", Fix_DisB_YN);
                AddParameter(dbcmd, "@Joint_YN", Joint_YN);
                AddParameter(dbcmd, "@Emb_YN", Emb_YN);
                AddParameter(dbcmd, "@Phi1", Phi1);
                AddParameter(dbcmd, "@Phi2", Phi2);
                AddParameter(dbcmd, "@Phi3", Phi3);
                AddParameter(dbcmd, "@MPP_Prd", MPP_Prd);
                AddParameter(dbcmd, "@Aph_Load", Aph_Load);
                AddParameter(dbcmd, "@Std_PP_Prd", Std_PP_Prd);
                AddParameter(dbcmd, "@Std_Alpha_Per", Std_Alpha_Per);
                AddParameter(dbcmd, "@Mth_Alpha_Round", Mth_Alpha_Round);
                AddParameter(dbcmd, "@Prem_Round", Prem_Round);
                AddParameter(dbcmd, "@Dis_Bene_Pct", Dis_Bene_Pct);
                AddParameter(dbcmd, "@xa", xa);
                AddParameter(dbcmd, "@Chg_FA", Chg_FA);
                // The affected-row count is not inspected; a failure surfaces only as an
                // exception.
                dbcmd.ExecuteNonQuery();
                // Records the inserted values, so Update on this same object finds the new row by
                // them.
                _original = Clone();

                // The method returns true or throws; no path returns false.
                return true;
            }
            catch (Exception ex)
            {
                // Database errors, such as a table that does not exist, arrive here and are
                // rethrown with only their message.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 데이터베이스에 ITEM_INSR_PRODUCT_HIST_TB 입력조건에 따라 구분자로 입력된 문자열을 나누어 저장합니다.
        /// </summary>
        /// <param name="line">구분자로 나뉘어진 문자열</param>
        /// <param name="delimiter">구분자</param>
        /// <returns>쿼리 성공 여부</returns>
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // Splits on a single character with no quoting. A field that contains the
                // delimiter, such as a name "A,B" in a comma-separated line, shifts every later
                // field by one.
                string[] columns = line.Split(delimiter);
               // Assigns through the properties, so each of the fifty-eight flags is set and each
               // assignment raises an event. Fewer than 58 fields throws IndexOutOfRangeException,
               // and extra fields are ignored. A parse failure part way through leaves the earlier
               // properties already assigned, and their flags set.
               Pdt_Type = Convert.ToInt32(columns[0]);Pdt_Code = Convert.ToInt32(columns[1]);Pdt_Name = columns[2];S_Date = columns[3];E_Date = columns[4];IR_Code = Convert.ToInt32(columns[5]);Po_PmType = Convert.ToInt32(columns[6]);Sales_Ch = Convert.ToInt32(columns[7]);C_Rate = Convert.ToDouble(columns[8]);Pdt_Class = Convert.ToInt32(columns[9]);Pdt_Age = Convert.ToInt32(columns[10]);Pdt_Rate = Convert.ToDouble(columns[11]);Phi_YN = Convert.ToInt32(columns[12]);Isd_Type = Convert.ToInt32(columns[13]);PoL_Code = Convert.ToInt32(columns[14]);Mort_Tbl = Convert.ToInt32(columns[15]);New1_Fee = columns[16];New2_Fee = Convert.ToDouble(columns[17]);Main1_Fee = Convert.ToDouble(columns[18]);Main2_Fee = Convert.ToDouble(columns[19]);Main3_Fee = Convert.ToDouble(columns[20]);MainAf_Fee = Convert.ToDouble(columns[21]);MainAf2_Fee = Convert.ToDouble(columns[22]);MainAf3_Fee = Convert.ToDouble(columns[23]);Var_Main_Fee = Convert.ToDouble(columns[24]);Coll_Fee = Convert.ToDouble(columns[25]);Add_Main_Fee = Convert.ToDouble(columns[26]);Add_Coll_Fee = Convert.ToDouble(columns[27]);New_Fee_Yr = Convert.ToDouble(columns[28]);GMDB = Convert.ToDouble(columns[29]);GMAB = Convert.ToDouble(columns[30]);GMEB = Convert.ToDouble(columns[31]);GPAB = Convert.ToDouble(columns[32]);Appo_GWB = Convert.ToDouble(columns[33]);GMWB = Convert.ToDouble(columns[34]);GLWB = Convert.ToDouble(columns[35]);GMDB_Type = Convert.ToDouble(columns[36]);GMDB_Lv = Convert.ToDouble(columns[37]);GMAB_Type = Convert.ToDouble(columns[38]);GMAB_Lv = Convert.ToDouble(columns[39]);Reset_Yr = Convert.ToDouble(columns[40]);Fix_DB = Convert.ToDouble(columns[41]);Fix_AcDB = Convert.ToDouble(columns[42]);Fix_DisB_YN = Convert.ToDouble(columns[43]);Joint_YN = Convert.ToDouble(columns[44]);Emb_YN = Convert.ToDouble(columns[45]);Phi1 = Convert.ToDouble(columns[46]);Phi2 = Convert.ToDouble(columns[47]);Phi3 = Convert.ToDouble(columns[48]);MPP_Prd = Convert.ToInt32(columns[49]);Aph_Load = Convert.ToInt32(columns[50]);Std_PP_Prd = Convert.ToInt32(columns[51]);Std_Alpha_Per = Convert.ToDouble(columns[52]);Mth_Alpha_Round = Convert.ToInt32(columns[53]);Prem_Round = Convert.ToInt32(columns[54]);Dis_Bene_Pct = Convert.ToDouble(columns[55]);xa = Convert.ToDouble(columns[56]);Chg_FA = Convert.ToDouble(columns[57]);
                // Insert's return value is ignored; it returns true or throws, and a throw skips
                // the return below.
                Insert();
                // Reached only when every field converted and the INSERT ran.
                return true;
            }
            catch (Exception ex)
            {
                // An exception from Insert has already been wrapped once; it is wrapped again here
                // with the same message.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 데이터베이스에 ITEM_INSR_PRODUCT_HIST_TB 정보를 수정합니다.
        /// </summary>
        /// <returns>쿼리 성공 유무</returns>
        public int Update()
        {
            try
            {
                // SET writes all fifty-eight columns from the current values. WHERE requires all
                // fifty-eight columns to equal the @ORG_ values, so it acts as a whole-row match;
                // the table has no key.
                string quary = "UPDATE ITEM_INSR_PRODUCT_HIST_TB SET Pdt_Type = @Pdt_Type,Pdt_Code = @Pdt_Code,Pdt_Name = @Pdt_Name,S_Date = @S_Date,E_Date = @E_Date,IR_Code = @IR_Code,Po_PmType = @Po_PmType,Sales_Ch = @Sales_Ch,C_Rate = @C_Rate,Pdt_Class = @Pdt_Class,Pdt_Age = @Pdt_Age,Pdt_Rate = @Pdt_Rate,Phi_YN = @Phi_YN,Isd_Type = @Isd_Type,PoL_Code = @PoL_Code,Mort_Tbl = @Mort_Tbl,New1_Fee = @New1_Fee,New2_Fee = @New2_Fee,Main1_Fee = @Main1_Fee,Main2_Fee = @Main2_Fee,Main3_Fee = @Main3_Fee,MainAf_Fee = @MainAf_Fee,MainAf2_Fee = @MainAf2_Fee,MainAf3_Fee = @MainAf3_Fee,Var_Main_Fee = @Var_Main_Fee,Coll_Fee = @Coll_Fee,Add_Main_Fee = @Add_Main_Fee,Add_Coll_Fee = @Add_Coll_Fee,New_Fee_Yr = @New_Fee_Yr,GMDB = @GMDB,GMAB = @GMAB,GMEB = @GMEB,GPAB = @GPAB,Appo_GWB = @Appo_GWB,GMWB = @GMWB,GLWB = @GLWB,GMDB_Type = @GMDB_Type,GMDB_Lv = @GMDB_Lv,GMAB_Type = @GMAB_Type,GMAB_Lv = @GMAB_Lv,Reset_Yr = @Reset_Yr,Fix_DB = @Fix_DB,Fix_AcDB = @Fix_AcDB,Fix_DisB_YN = @Fix_DisB_YN,Joint_YN = @Joint_YN,Emb_YN = @Emb_YN,Phi1 = @Phi1,Phi2 = @Phi2,Phi3 = @Phi3,MPP_Prd = @MPP_Prd,Aph_Load = @Aph_Load,Std_PP_Prd = @Std_PP_Prd,Std_Alpha_Per = @Std_Alpha_Per,Mth_Alpha_Round = @Mth_Alpha_Round,Prem_Round = @Prem_Round,Dis_Bene_Pct = @Dis_Bene_Pct,xa = @xa,Chg_FA = @Chg_FA WHERE Pdt_Type = @ORG_Pdt_Type AND Pdt_Code = @ORG_Pdt_Code AND Pdt_Name = @ORG_Pdt_Name AND S_Date = @ORG_S_Date AND E_Date = @ORG_E_Date AND IR_Code = @ORG_IR_Code AND Po_PmType = @ORG_Po_PmType AND Sales_Ch = @ORG_Sales_Ch AND C_Rate = @ORG_C_Rate AND Pdt_Class = @ORG_Pdt_Class AND Pdt_Age = @ORG_Pdt_Age AND Pdt_Rate = @ORG_Pdt_Rate AND Phi_YN = @ORG_Phi_YN AND Isd_Type = @ORG_Isd_Type AND PoL_Code = @ORG_PoL_Code AND Mort_Tbl = @ORG_Mort_Tbl AND New1_Fee = @ORG_New1_Fee AND New2_Fee = @ORG_New2_Fee AND Main1_Fee = @ORG_Main1_Fee AND Main2_Fee = @ORG_Main2_Fee AND Main3_Fee = @ORG_Main3_Fee AND MainAf_Fee = @ORG_MainAf_Fee AND MainAf2_Fee = @ORG_MainAf2_Fee AND MainAf3_Fee = @ORG_MainAf3_Fee AND Var_Main_Fee = @ORG_Var_Main_Fee AND Coll_Fee = @ORG_Coll_Fee AND Add_Main_Fee = @ORG_Add_Main_Fee AND Add_Coll_Fee = @ORG_Add_Coll_Fee AND New_Fee_Yr = @ORG_New_Fee_Yr AND GMDB = @ORG_GMDB AND GMAB = @ORG_GMAB AND GMEB = @ORG_GMEB AND GPAB = @ORG_GPAB AND Appo_GWB = @ORG_Appo_GWB AND GMWB = @ORG_GMWB AND GLWB = @ORG_GLWB AND GMDB_Type = @ORG_GMDB_Type AND GMDB_Lv = @ORG_GMDB_Lv AND GMAB_Type = @ORG_GMAB_Type AND GMAB_Lv = @ORG_GMAB_Lv AND Reset_Yr = @ORG_Reset_Yr AND Fix_DB = @ORG_Fix_DB AND Fix_AcDB = @ORG_Fix_AcDB AND Fix_DisB_YN = @ORG_Fix_DisB_YN AND Joint_YN = @ORG_Joint_YN AND Emb_YN = @ORG_Emb_YN AND Phi1 = @ORG_Phi1 AND Phi2 = @ORG_Phi2 AND Phi3 = @ORG_Phi3 AND MPP_Prd = @ORG_MPP_Prd AND Aph_Load = @ORG_Aph_Load AND Std_PP_Prd = @ORG_Std_PP_Prd AND Std_Alpha_Per = @ORG_Std_Alpha_Per AND Mth_Alpha_Round = @ORG_Mth_Alpha_Round AND Prem_Round = @ORG_Prem_Round AND Dis_Bene_Pct = @ORG_Dis_Bene_Pct AND xa = @ORG_xa AND Chg_FA = @ORG_Chg_FA  ";
                
                // SET reads the current values. WHERE reads the @ORG_ names, bound to the values
                // last read or written, or to the current ones when none were.
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(quary);
                // Current values for the SET list, bound through the getters.
                AddParameter(dbcmd, "@Pdt_Type", Pdt_Type);
                AddParameter(dbcmd, "@Pdt_Code", Pdt_Code);
                AddParameter(dbcmd, "@Pdt_Name", Pdt_Name);
                AddParameter(dbcmd, "@S_Date", S_Date);
                AddParameter(dbcmd, "@E_Date", E_Date);
                AddParameter(dbcmd, "@IR_Code", IR_Code);
                AddParameter(dbcmd, "@Po_PmType", Po_PmType);
                AddParameter(dbcmd, "@Sales_Ch", Sales_Ch);
                AddParameter(dbcmd, "@C_Rate", C_Rate);
                AddParameter(dbcmd, "@Pdt_Class", Pdt_Class);
                AddParameter(dbcmd, "@Pdt_Age", Pdt_Age);
                AddParameter(dbcmd, "@Pdt_Rate", Pdt_Rate);
                AddParameter(dbcmd, "@Phi_YN", Phi_YN);
                AddParameter(dbcmd, "@Isd_Type", Isd_Type);
                AddParameter(dbcmd, "@PoL_Code", PoL_Code);
                AddParameter(dbcmd, "@Mort_Tbl", Mort_Tbl);
                AddParameter(dbcmd, "@New1_Fee", New1_Fee);
                AddParameter(dbcmd, "@New2_Fee", New2_Fee);
                AddParameter(dbcmd, "@Main1_Fee", Main1_Fee);
                AddParameter(dbcmd, "@Main2_Fee", Main2_Fee);
                AddParameter(dbcmd, "@Main3_Fee", Main3_Fee);
                AddParameter(dbcmd, "@MainAf_Fee", MainAf_Fee);
                AddParameter(dbcmd, "@MainAf2_Fee", MainAf2_Fee);
                AddParameter(dbcmd, "@MainAf3_Fee", MainAf3_Fee);
                AddParameter(dbcmd, "@Var_Main_Fee", Var_Main_Fee);
                AddParameter(dbcmd, "@Coll_Fee", Coll_Fee);
                AddParameter(dbcmd, "@Add_Main_Fee", Add_Main_Fee);
                AddParameter(dbcmd, "@Add_Coll_Fee", Add_Coll_Fee);
                AddParameter(dbcmd, "@New_Fee_Yr", New_Fee_Yr);
                AddParameter(dbcmd, "@GMDB", GMDB);
                AddParameter(dbcmd, "@GMAB", GMAB);
                AddParameter(dbcmd, "@GMEB", GMEB);
                AddParameter(dbcmd, "@GPAB", GPAB);
                AddParameter(dbcmd, "@Appo_GWB", Appo_GWB);
                AddParameter(dbcmd, "@GMWB", GMWB);
                AddParameter(dbcmd, "@GLWB", GLWB);
                AddParameter(dbcmd, "@GMDB_Type", GMDB_Type);
                AddParameter(dbcmd, "@GMDB_Lv", GMDB_Lv);
                AddParameter(dbcmd, "@GMAB_Type", GMAB_Type);
                AddParameter(dbcmd, "@GMAB_Lv", GMAB_Lv);
                AddParameter(dbcmd, "@Reset_Yr", Reset_Yr);
                AddParameter(dbcmd, "@Fix_DB", Fix_DB);
                AddParameter(dbcmd, "@Fix_AcDB", Fix_AcDB);
                AddParameter(dbcmd, "@Fix_DisB_YN", Fix_DisB_YN);
                AddParameter(dbcmd, "@Joint_YN", Joint_YN);
                AddParameter(dbcmd, "@Emb_YN", Emb_YN);
                AddParameter(dbcmd, "@Phi1", Phi1);
                AddParameter(dbcmd, "@Phi2", Phi2);
                AddParameter(dbcmd, "@Phi3", Phi3);
                AddParameter(dbcmd, "@MPP_Prd", MPP_Prd);
                AddParameter(dbcmd, "@Aph_Load", Aph_Load);
                AddParameter(dbcmd, "@Std_PP_Prd", Std_PP_Prd);
                AddParameter(dbcmd, "@Std_Alpha_Per", Std_Alpha_Per);
                AddParameter(dbcmd, "@Mth_Alpha_Round", Mth_Alpha_Round);
                AddParameter(dbcmd, "@Prem_Round", Prem_Round);
                AddParameter(dbcmd, "@Dis_Bene_Pct", Dis_Bene_Pct);
                AddParameter(dbcmd, "@xa", xa);
                AddParameter(dbcmd, "@Chg_FA", Chg_FA);
                // For example, after SelectOwn loads a row with Pdt_Code 5 and the caller sets
                // Pdt_Code = 7, the SET writes 7 while the WHERE still looks for 5.
                clsITEM_INSR_PRODUCT_HIST_TB original = _original ?? this;
                AddParameter(dbcmd, "@ORG_Pdt_Type", original._Pdt_Type);
                AddParameter(dbcmd, "@ORG_Pdt_Code", original._Pdt_Code);
                // A null original name is bound as ''. A row that holds NULL in Pdt_Name is not
                // matched by the equality test, and the update affects nothing.
                AddParameter(dbcmd, "@ORG_Pdt_Name", original._Pdt_Name);
                AddParameter(dbcmd, "@ORG_S_Date", original._S_Date);
                AddParameter(dbcmd, "@ORG_E_Date", original._E_Date);
                AddParameter(dbcmd, "@ORG_IR_Code", original._IR_Code);
                AddParameter(dbcmd, "@ORG_Po_PmType", original._Po_PmType);
                AddParameter(dbcmd, "@ORG_Sales_Ch", original._Sales_Ch);
                // The original double is compared exactly, so it has to be the value read back
                // from the row itself, as SelectOwn and Create provide.
                AddParameter(dbcmd, "@ORG_C_Rate", original._C_Rate);
                AddParameter(dbcmd, "@ORG_Pdt_Class", original._Pdt_Class);
                AddParameter(dbcmd, "@ORG_Pdt_Age", original._Pdt_Age);
                AddParameter(dbcmd, "@ORG_Pdt_Rate", original._Pdt_Rate);
                AddParameter(dbcmd, "@ORG_Phi_YN", original._Phi_YN);
                AddParameter(dbcmd, "@ORG_Isd_Type", original._Isd_Type);
                AddParameter(dbcmd, "@ORG_PoL_Code", original._PoL_Code);
                AddParameter(dbcmd, "@ORG_Mort_Tbl", original._Mort_Tbl);
                AddParameter(dbcmd, "@ORG_New1_Fee", original._New1_Fee);
                AddParameter(dbcmd, "@ORG_New2_Fee", original._New2_Fee);
                AddParameter(dbcmd, "@ORG_Main1_Fee", original._Main1_Fee);
                AddParameter(dbcmd, "@ORG_Main2_Fee", original._Main2_Fee);
                AddParameter(dbcmd, "@ORG_Main3_Fee", original._Main3_Fee);
                AddParameter(dbcmd, "@ORG_MainAf_Fee", original._MainAf_Fee);
                AddParameter(dbcmd, "@ORG_MainAf2_Fee", original._MainAf2_Fee);
                AddParameter(dbcmd, "@ORG_MainAf3_Fee", original._MainAf3_Fee);
                AddParameter(dbcmd, "@ORG_Var_Main_Fee", original._Var_Main_Fee);
                AddParameter(dbcmd, "@ORG_Coll_Fee", original._Coll_Fee);
                AddParameter(dbcmd, "@ORG_Add_Main_Fee", original._Add_Main_Fee);
                AddParameter(dbcmd, "@ORG_Add_Coll_Fee", original._Add_Coll_Fee);
                AddParameter(dbcmd, "@ORG_New_Fee_Yr", original._New_Fee_Yr);
                AddParameter(dbcmd, "@ORG_GMDB", original._GMDB);
                AddParameter(dbcmd, "@ORG_GMAB", original._GMAB);
                AddParameter(dbcmd, "@ORG_GMEB", original._GMEB);
                AddParameter(dbcmd, "@ORG_GPAB", original._GPAB);
                AddParameter(dbcmd, "@ORG_Appo_GWB", original._Appo_GWB);
                AddParameter(dbcmd, "@ORG_GMWB", original._GMWB);
                AddParameter(dbcmd, "@ORG_GLWB", original._GLWB);
                AddParameter(dbcmd, "@ORG_GMDB_Type", original._GMDB_Type);
                AddParameter(dbcmd, "@ORG_GMDB_Lv", original._GMDB_Lv);
                AddParameter(dbcmd, "@ORG_GMAB_Type", original._GMAB_Type);
                AddParameter(dbcmd, "@ORG_GMAB_Lv", original._GMAB_Lv);
                AddParameter(dbcmd, "@ORG_Reset_Yr", original._Reset_Yr);
                AddParameter(dbcmd, "@ORG_Fix_DB", original._Fix_DB);
                AddParameter(dbcmd, "@ORG_Fix_AcDB", original._Fix_AcDB);
                AddParameter(dbcmd, "@ORG_Fix_DisB_YN", original._Fix_DisB_YN);
                AddParameter(dbcmd, "@ORG_Joint_YN", original._Joint_YN);
                AddParameter(dbcmd, "@ORG_Emb_YN", original._Emb_YN);
                AddParameter(dbcmd, "@ORG_Phi1", original._Phi1);
                AddParameter(dbcmd, "@ORG_Phi2", original._Phi2);
                AddParameter(dbcmd, "@ORG_Phi3", original._Phi3);
                AddParameter(dbcmd, "@ORG_MPP_Prd", original._MPP_Prd);
                AddParameter(dbcmd, "@ORG_Aph_Load", original._Aph_Load);
                AddParameter(dbcmd, "@ORG_Std_PP_Prd", original._Std_PP_Prd);
                AddParameter(dbcmd, "@ORG_Std_Alpha_Per", original._Std_Alpha_Per);
                AddParameter(dbcmd, "@ORG_Mth_Alpha_Round", original._Mth_Alpha_Round);
                AddParameter(dbcmd, "@ORG_Prem_Round", original._Prem_Round);
                AddParameter(dbcmd, "@ORG_Dis_Bene_Pct", original._Dis_Bene_Pct);
                AddParameter(dbcmd, "@ORG_xa", original._xa);
                AddParameter(dbcmd, "@ORG_Chg_FA", original._Chg_FA);
                // Returns the number of rows matched and rewritten. It can exceed 1 when identical
                // rows exist, because all of them match the whole-row WHERE.
                int count = dbcmd.ExecuteNonQuery();
                // The snapshot advances only when rows changed. With 0, _original keeps the old
                // values, and the next Update looks for the same row again.
                if (count > 0)
                {
                    _original = Clone();
                }
                // For example, 0 means no row matched the remembered values, and 2 means two
                // identical rows were both rewritten.
                return count;
            }
            catch (Exception ex)
            {
                // Parameter or execution failures are rethrown with only the message.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 데이터베이스에 ITEM_INSR_PRODUCT_HIST_TB 정보를 삭제합니다.
        /// </summary>
        /// <returns>쿼리 성공 유무</returns>
        public bool Delete()
        {
            try
            {
                // Deletes every row whose fifty-eight columns all equal the current values, so
                // identical duplicate rows are removed together.
                string quary = "DELETE FROM ITEM_INSR_PRODUCT_HIST_TB WHERE Pdt_Type = @Pdt_Type AND Pdt_Code = @Pdt_Code AND Pdt_Name = @Pdt_Name AND S_Date = @S_Date AND E_Date = @E_Date AND IR_Code = @IR_Code AND Po_PmType = @Po_PmType AND Sales_Ch = @Sales_Ch AND C_Rate = @C_Rate AND Pdt_Class = @Pdt_Class AND Pdt_Age = @Pdt_Age AND Pdt_Rate = @Pdt_Rate AND Phi_YN = @Phi_YN AND Isd_Type = @Isd_Type AND PoL_Code = @PoL_Code AND Mort_Tbl = @Mort_Tbl AND New1_Fee = @New1_Fee AND New2_Fee = @New2_Fee AND Main1_Fee = @Main1_Fee AND Main2_Fee = @Main2_Fee AND Main3_Fee = @Main3_Fee AND MainAf_Fee = @MainAf_Fee AND MainAf2_Fee = @MainAf2_Fee AND MainAf3_Fee = @MainAf3_Fee AND Var_Main_Fee = @Var_Main_Fee AND Coll_Fee = @Coll_Fee AND Add_Main_Fee = @Add_Main_Fee AND Add_Coll_Fee = @Add_Coll_Fee AND New_Fee_Yr = @New_Fee_Yr AND GMDB = @GMDB AND GMAB = @GMAB AND GMEB = @GMEB AND GPAB = @GPAB AND Appo_GWB = @Appo_GWB AND GMWB = @GMWB AND GLWB = @GLWB AND GMDB_Type = @GMDB_Type AND GMDB_Lv = @GMDB_Lv AND GMAB_Type = @GMAB_Type AND GMAB_Lv = @GMAB_Lv AND Reset_Yr = @Reset_Yr AND Fix_DB = @Fix_DB AND Fix_AcDB = @Fix_AcDB AND Fix_DisB_YN = @Fix_DisB_YN AND Joint_YN = @Joint_YN AND Emb_YN = @Emb_YN AND Phi1 = @Phi1 AND Phi2 = @Phi2 AND Phi3 = @Phi3 AND MPP_Prd = @MPP_Prd AND Aph_Load = @Aph_Load AND Std_PP_Prd = @Std_PP_Prd AND Std_Alpha_Per = @Std_Alpha_Per AND Mth_Alpha_Round = @Mth_Alpha_Round AND Prem_Round = @Prem_Round AND Dis_Bene_Pct = @Dis_Bene_Pct AND xa = @xa AND Chg_FA = @Chg_FA  ";
                
                // Built the same way as the Insert and Update commands.
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(quary);
                // Binds the current values, not _original. If properties were changed since the
                // last load and no Update ran, the delete looks for the edited values, not the
                // stored row.
                AddParameter(dbcmd, "@Pdt_Type", Pdt_Type);
                AddParameter(dbcmd, "@Pdt_Code", Pdt_Code);
                AddParameter(dbcmd, "@Pdt_Name", Pdt_Name);
                AddParameter(dbcmd, "@S_Date", S_Date);
                AddParameter(dbcmd, "@E_Date", E_Date);
                AddParameter(dbcmd, "@IR_Code", IR_Code);
                AddParameter(dbcmd, "@Po_PmType", Po_PmType);
                AddParameter(dbcmd, "@Sales_Ch", Sales_Ch);
                AddParameter(dbcmd, "@C_Rate", C_Rate);
                AddParameter(dbcmd, "@Pdt_Class", Pdt_Class);
                AddParameter(dbcmd, "@Pdt_Age", Pdt_Age);
                AddParameter(dbcmd, "@Pdt_Rate", Pdt_Rate);
                AddParameter(dbcmd, "@Phi_YN", Phi_YN);
                AddParameter(dbcmd, "@Isd_Type", Isd_Type);
                AddParameter(dbcmd, "@PoL_Code", PoL_Code);
                AddParameter(dbcmd, "@Mort_Tbl", Mort_Tbl);
                AddParameter(dbcmd, "@New1_Fee", New1_Fee);
                AddParameter(dbcmd, "@New2_Fee", New2_Fee);
                AddParameter(dbcmd, "@Main1_Fee", Main1_Fee);
                AddParameter(dbcmd, "@Main2_Fee", Main2_Fee);
                AddParameter(dbcmd, "@Main3_Fee", Main3_Fee);
                AddParameter(dbcmd, "@MainAf_Fee", MainAf_Fee);
                AddParameter(dbcmd, "@MainAf2_Fee", MainAf2_Fee);
                AddParameter(dbcmd, "@MainAf3_Fee", MainAf3_Fee);
                AddParameter(dbcmd, "@Var_Main_Fee", Var_Main_Fee);
                AddParameter(dbcmd, "@Coll_Fee", Coll_Fee);
                AddParameter(dbcmd, "@Add_Main_Fee", Add_Main_Fee);
                AddParameter(dbcmd, "@Add_Coll_Fee", Add_Coll_Fee);
                AddParameter(dbcmd, "@New_Fee_Yr", New_Fee_Yr);
                AddParameter(dbcmd, "@GMDB", GMDB);
                AddParameter(dbcmd, "@GMAB", GMAB);
                AddParameter(dbcmd, "@GMEB", GMEB);
                AddParameter(dbcmd, "@GPAB", GPAB);
                AddParameter(dbcmd, "@Appo_GWB", Appo_GWB);
                AddParameter(dbcmd, "@GMWB", GMWB);
                AddParameter(dbcmd, "@GLWB", GLWB);
                AddParameter(dbcmd, "@GMDB_Type", GMDB_Type);
                AddParameter(dbcmd, "@GMDB_Lv", GMDB_Lv);
                AddParameter(dbcmd, "@GMAB_Type", GMAB_Type);
                AddParameter(dbcmd, "@GMAB_Lv", GMAB_Lv);
                AddParameter(dbcmd, "@Reset_Yr", Reset_Yr);
                AddParameter(dbcmd, "@Fix_DB", Fix_DB);
                AddParameter(dbcmd, "@Fix_AcDB", Fix_AcDB);
                AddParameter(dbcmd, "@Fix_DisB_YN", Fix_DisB_YN);
                AddParameter(dbcmd, "@Joint_YN", Joint_YN);
                AddParameter(dbcmd, "@Emb_YN", Emb_YN);
                AddParameter(dbcmd, "@Phi1", Phi1);
                AddParameter(dbcmd, "@Phi2", Phi2);
                AddParameter(dbcmd, "@Phi3", Phi3);
                AddParameter(dbcmd, "@MPP_Prd", MPP_Prd);
                AddParameter(dbcmd, "@Aph_Load", Aph_Load);
                AddParameter(dbcmd, "@Std_PP_Prd", Std_PP_Prd);
                AddParameter(dbcmd, "@Std_Alpha_Per", Std_Alpha_Per);
                AddParameter(dbcmd, "@Mth_Alpha_Round", Mth_Alpha_Round);
                AddParameter(dbcmd, "@Prem_Round", Prem_Round);
                AddParameter(dbcmd, "@Dis_Bene_Pct", Dis_Bene_Pct);
                AddParameter(dbcmd, "@xa", xa);
                AddParameter(dbcmd, "@Chg_FA", Chg_FA);
                // The affected-row count is ignored, so a delete that matches nothing still
                // returns true.
                dbcmd.ExecuteNonQuery();

                // true means only that no exception occurred, not that a row was removed.
                return true;
            }
            catch (Exception ex)
            {
                // Execution errors are wrapped here like the others.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 데이터베이스에 ITEM_INSR_PRODUCT_HIST_TB 데이터를 삭제합니다.
        /// </summary>
        public static void TableClear()
        {
            try
            {
                // No WHERE clause, so every row is removed while the table itself remains.
                string quary = "DELETE FROM ITEM_INSR_PRODUCT_HIST_TB ";
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(quary);
                // The number of deleted rows is not returned.
                dbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // A missing table surfaces here as a message-only Exception.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// System.Data.DataRow로부터 개체를 생성합니다.
        /// </summary>
        /// <returns>clsITEM_INSR_PRODUCT_HIST_TB</returns>
        public static clsITEM_INSR_PRODUCT_HIST_TB Create(DataRow dr)
        {
            try
            {
                // A fresh instance, so all flags start false and the returned item adds no
                // filters.
                clsITEM_INSR_PRODUCT_HIST_TB item = new clsITEM_INSR_PRODUCT_HIST_TB();
                   // Reads by position only, so the DataRow must follow the SELECT column order
                   // used by Select. Column names are never looked at.
                   item._Pdt_Type = Convert.ToInt32(dr[0]);
                item._Pdt_Code = Convert.ToInt32(dr[1]);
                item._Pdt_Name = Convert.ToString(dr[2]);
                item._S_Date = Convert.ToString(dr[3]);
                item._E_Date = Convert.ToString(dr[4]);
                item._IR_Code = Convert.ToInt32(dr[5]);
                item._Po_PmType = Convert.ToInt32(dr[6]);
                item._Sales_Ch = Convert.ToInt32(dr[7]);
                item._C_Rate = Convert.ToDouble(dr[8]);
                item._Pdt_Class = Convert.ToInt32(dr[9]);
                item._Pdt_Age = Convert.ToInt32(dr[10]);
                item._Pdt_Rate = Convert.ToDouble(dr[11]);
                item._Phi_YN = Convert.ToInt32(dr[12]);
                item._Isd_Type = Convert.ToInt32(dr[13]);
                item._PoL_Code = Convert.ToInt32(dr[14]);
                item._Mort_Tbl = Convert.ToInt32(dr[15]);
                // Read as text, matching the string field; a NULL cell does not throw here.
                item._New1_Fee = Convert.ToString(dr[16]);
                item._New2_Fee = Convert.ToDouble(dr[17]);
                item._Main1_Fee = Convert.ToDouble(dr[18]);
                item._Main2_Fee = Convert.ToDouble(dr[19]);
                item._Main3_Fee = Convert.ToDouble(dr[20]);
                item._MainAf_Fee = Convert.ToDouble(dr[21]);
                item._MainAf2_Fee = Convert.ToDouble(dr[22]);
                item._MainAf3_Fee = Convert.ToDouble(dr[23]);
                item._Var_Main_Fee = Convert.ToDouble(dr[24]);
                item._Coll_Fee = Convert.ToDouble(dr[25]);
                item._Add_Main_Fee = Convert.ToDouble(dr[26]);
                item._Add_Coll_Fee = Convert.ToDouble(dr[27]);
                item._New_Fee_Yr = Convert.ToDouble(dr[28]);
                item._GMDB = Convert.ToDouble(dr[29]);
                item._GMAB = Convert.ToDouble(dr[30]);
                item._GMEB = Convert.ToDouble(dr[31]);
                item._GPAB = Convert.ToDouble(dr[32]);
                item._Appo_GWB = Convert.ToDouble(dr[33]);
                item._GMWB = Convert.ToDouble(dr[34]);
                item._GLWB = Convert.ToDouble(dr[35]);
                item._GMDB_Type = Convert.ToDouble(dr[36]);
                item._GMDB_Lv = Convert.ToDouble(dr[37]);
                item._GMAB_Type = Convert.ToDouble(dr[38]);
                item._GMAB_Lv = Convert.ToDouble(dr[39]);
                item._Reset_Yr = Convert.ToDouble(dr[40]);
                item._Fix_DB = Convert.ToDouble(dr[41]);
                item._Fix_AcDB = Convert.ToDouble(dr[42]);
                item._Fix_DisB_YN = Convert.ToDouble(dr[43]);
                item._Joint_YN = Convert.ToDouble(dr[44]);
                item._Emb_YN = Convert.ToDouble(dr[45]);
                item._Phi1 = Convert.ToDouble(dr[46]);
                item._Phi2 = Convert.ToDouble(dr[47]);
                item._Phi3 = Convert.ToDouble(dr[48]);
                item._MPP_Prd = Convert.ToInt32(dr[49]);
                item._Aph_Load = Convert.ToInt32(dr[50]);
                item._Std_PP_Prd = Convert.ToInt32(dr[51]);
                item._Std_Alpha_Per = Convert.ToDouble(dr[52]);
                item._Mth_Alpha_Round = Convert.ToInt32(dr[53]);
                item._Prem_Round = Convert.ToInt32(dr[54]);
                item._Dis_Bene_Pct = Convert.ToDouble(dr[55]);
                item._xa = Convert.ToDouble(dr[56]);
                item._Chg_FA = Convert.ToDouble(dr[57]);
                // Gives the new item its own snapshot, so Update on a row taken from Select's
                // DataTable finds that row.
                item._original = item.Clone();
                // The item raises no events and has no flags set, because only fields were
                // written.
                return item;
            }
            catch (Exception ex)
            {
                // A NULL in any numeric cell or a short row ends here as a message-only Exception.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Copies the fifty-eight value fields into a new instance. Flags, _original, QuaryLog_ and
        /// event handlers are not copied, so the copy works as a plain snapshot of values for
        /// Update's WHERE clause.
        /// </summary>
        public clsITEM_INSR_PRODUCT_HIST_TB Clone()
        {
            try
            {
                // The copy starts with every flag false and _original null.
                clsITEM_INSR_PRODUCT_HIST_TB item = new clsITEM_INSR_PRODUCT_HIST_TB();
                // Numbers are copied by value; the string fields copy references to immutable
                // strings, so later changes to this object do not alter the snapshot.
                item._Pdt_Type = _Pdt_Type;
                item._Pdt_Code = _Pdt_Code;
                item._Pdt_Name = _Pdt_Name;
                item._S_Date = _S_Date;
                item._E_Date = _E_Date;
                item._IR_Code = _IR_Code;
                item._Po_PmType = _Po_PmType;
                item._Sales_Ch = _Sales_Ch;
                item._C_Rate = _C_Rate;
                item._Pdt_Class = _Pdt_Class;
                item._Pdt_Age = _Pdt_Age;
                item._Pdt_Rate = _Pdt_Rate;
                item._Phi_YN = _Phi_YN;
                item._Isd_Type = _Isd_Type;
                item._PoL_Code = _PoL_Code;
                item._Mort_Tbl = _Mort_Tbl;
                item._New1_Fee = _New1_Fee;
                item._New2_Fee = _New2_Fee;
                item._Main1_Fee = _Main1_Fee;
                item._Main2_Fee = _Main2_Fee;
                item._Main3_Fee = _Main3_Fee;
                item._MainAf_Fee = _MainAf_Fee;
                item._MainAf2_Fee = _MainAf2_Fee;
                item._MainAf3_Fee = _MainAf3_Fee;
                item._Var_Main_Fee = _Var_Main_Fee;
                item._Coll_Fee = _Coll_Fee;
                item._Add_Main_Fee = _Add_Main_Fee;
                item._Add_Coll_Fee = _Add_Coll_Fee;
                item._New_Fee_Yr = _New_Fee_Yr;
                item._GMDB = _GMDB;
                item._GMAB = _GMAB;
                item._GMEB = _GMEB;
                item._GPAB = _GPAB;
                item._Appo_GWB = _Appo_GWB;
                item._GMWB = _GMWB;
                item._GLWB = _GLWB;
                item._GMDB_Type = _GMDB_Type;
                item._GMDB_Lv = _GMDB_Lv;
                item._GMAB_Type = _GMAB_Type;
                item._GMAB_Lv = _GMAB_Lv;
                item._Reset_Yr = _Reset_Yr;
                item._Fix_DB = _Fix_DB;
                item._Fix_AcDB = _Fix_AcDB;
                item._Fix_DisB_YN = _Fix_DisB_YN;
                item._Joint_YN = _Joint_YN;
                item._Emb_YN = _Emb_YN;
                item._Phi1 = _Phi1;
                item._Phi2 = _Phi2;
                item._Phi3 = _Phi3;
                item._MPP_Prd = _MPP_Prd;
                item._Aph_Load = _Aph_Load;
                item._Std_PP_Prd = _Std_PP_Prd;
                item._Std_Alpha_Per = _Std_Alpha_Per;
                item._Mth_Alpha_Round = _Mth_Alpha_Round;
                item._Prem_Round = _Prem_Round;
                item._Dis_Bene_Pct = _Dis_Bene_Pct;
                item._xa = _xa;
                item._Chg_FA = _Chg_FA;
                // Returned directly; callers in this class store it in _original.
                return item;
            }
            catch (Exception ex)
            {
                // Only field copies run in the try block, and any exception is rethrown the same
                // message-only way.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// 테이블을 생성합니다.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                // Column order and types match the SELECT list, but no key or constraint is
                // declared, so duplicate rows are allowed. That is why Update can change, and
                // Delete can remove, more than one row.
                string quary = "CREATE TABLE ITEM_INSR_PRODUCT_HIST_TB (  Pdt_Type Int,  Pdt_Code Int,  Pdt_Name NVarChar(255),  S_Date DateTime,  E_Date DateTime,  IR_Code Int,  Po_PmType Int,  Sales_Ch Int,  C_Rate Float,  Pdt_Class Int,  Pdt_Age Int,  Pdt_Rate Float,  Phi_YN Int,  Isd_Type Int,  PoL_Code Int,  Mort_Tbl Int,  New1_Fee NVarChar(255),  New2_Fee Float,  Main1_Fee Float,  Main2_Fee Float,  Main3_Fee Float,  MainAf_Fee Float,  MainAf2_Fee Float,  MainAf3_Fee Float,  Var_Main_Fee Float,  Coll_Fee Float,  Add_Main_Fee Float,  Add_Coll_Fee Float,  New_Fee_Yr Float,  GMDB Float,  GMAB Float,  GMEB Float,  GPAB Float,  Appo_GWB Float,  GMWB Float,  GLWB Float,  GMDB_Type Float,  GMDB_Lv Float,  GMAB_Type Float,  GMAB_Lv Float,  Reset_Yr Float,  Fix_DB Float,  Fix_AcDB Float,  Fix_DisB_YN Float,  Joint_YN Float,  Emb_YN Float,  Phi1 Float,  Phi2 Float,  Phi3 Float,  MPP_Prd Int,  Aph_Load Int,  Std_PP_Prd Int,  Std_Alpha_Per Float,  Mth_Alpha_Round Int,  Prem_Round Int,  Dis_Bene_Pct Float,  xa Float,  Chg_FA Float ) ";
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(quary);
                // Returns whatever ExecuteNonQuery reports for this statement. Running it when the
                // table already exists makes the database reject the CREATE TABLE, and the error
                // is rethrown.
                return dbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                // A database error from the CREATE TABLE statement ends here.
                throw new Exception(ex.Message);
            }
        }
        /// <summary>
        /// Same columns, order and types as TableCreate except for the date columns, so the
        /// positional reads in SelectOwn and Create work against either table.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                //MariaDB에서 DateTime 대응으로 datetime으로 변경
                string quary = "CREATE TABLE ITEM_INSR_PRODUCT_HIST_TB (  Pdt_Type Int,  Pdt_Code Int,  Pdt_Name NVarChar(255),  S_Date datetime,  E_Date datetime,  IR_Code Int,  Po_PmType Int,  Sales_Ch Int,  C_Rate Float,  Pdt_Class Int,  Pdt_Age Int,  Pdt_Rate Float,  Phi_YN Int,  Isd_Type Int,  PoL_Code Int,  Mort_Tbl Int,  New1_Fee NVarChar(255),  New2_Fee Float,  Main1_Fee Float,  Main2_Fee Float,  Main3_Fee Float,  MainAf_Fee Float,  MainAf2_Fee Float,  MainAf3_Fee Float,  Var_Main_Fee Float,  Coll_Fee Float,  Add_Main_Fee Float,  Add_Coll_Fee Float,  New_Fee_Yr Float,  GMDB Float,  GMAB Float,  GMEB Float,  GPAB Float,  Appo_GWB Float,  GMWB Float,  GLWB Float,  GMDB_Type Float,  GMDB_Lv Float,  GMAB_Type Float,  GMAB_Lv Float,  Reset_Yr Float,  Fix_DB Float,  Fix_AcDB Float,  Fix_DisB_YN Float,  Joint_YN Float,  Emb_YN Float,  Phi1 Float,  Phi2 Float,  Phi3 Float,  MPP_Prd Int,  Aph_Load Int,  Std_PP_Prd Int,  Std_Alpha_Per Float,  Mth_Alpha_Round Int,  Prem_Round Int,  Dis_Bene_Pct Float,  xa Float,  Chg_FA Float ) ";
                // Executed the same way as TableCreate.
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(quary);
                return dbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 테이블을 삭제합니다.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                // Removes the table together with its rows. Every other method fails until
                // TableCreate or TableCreate_MariaDB runs again.
                string quary = "DROP TABLE ITEM_INSR_PRODUCT_HIST_TB";
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(quary);
                // Returns what ExecuteNonQuery reports for the DROP.
                return dbcmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        #endregion
    }
}
