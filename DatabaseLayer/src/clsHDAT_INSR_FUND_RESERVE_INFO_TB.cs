/*
 * Maps rows of the HDAT_INSR_FUND_RESERVE_INFO_TB table to an object: one REF_DT string, an int
 * Po_No and eight double columns, each behind a property that raises PropertyChanged. Each column
 * setter also marks its column as a filter. Select and SelectOwn turn the marked columns into an
 * AND chain in the WHERE clause. SelectOwn, Create, Insert and a successful Update store a Clone
 * in _original, and Update uses that copy to find the stored row. REF_DT always travels as a bound
 * @REF_DT parameter, while the other columns are written into the SQL text as quoted literals;
 * static helpers create, empty or drop the table through ConnectionManager.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.ComponentModel;
using System.Globalization;
using System.Net.Mail;

using System.Security.Principal;

using System.Data.SqlClient;
using System.Data.SQLite;
using System.Data.Common;

namespace DatabaseLayer
{
    /// <summary>
    /// Holds one row's values plus a flag for each column. Only that column's property setter sets
    /// the flag, and nothing in the class clears it, so once a filter is set it stays active for
    /// every later Select and SelectOwn on the same instance.
    /// </summary>
    public class clsHDAT_INSR_FUND_RESERVE_INFO_TB : INotifyPropertyChanged
    {
        /// <summary>
        /// Delegate list behind PropertyChanged. It is null while there are no subscribers, and
        /// RaisePropertyChangedEvent reads it.
        /// </summary>
        private PropertyChangedEventHandler __propertyChangedEventHandler;
        /// <summary>
        /// A new instance has every flag false, REF_DT null, every number 0 and _original null. Its
        /// Select therefore returns the whole table, and its Update matches rows by the current
        /// values.
        /// </summary>
        public clsHDAT_INSR_FUND_RESERVE_INFO_TB()
        {
        }

        /// <summary>
        /// Custom accessors change the delegate field without a lock, using compare-and-swap loops.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler _linvarpropertyChangedEventHandler;
                PropertyChangedEventHandler _tempvarpropertyChangedEventHandler;
                _linvarpropertyChangedEventHandler = __propertyChangedEventHandler;
                // Reads the list, builds the combined list, and installs it only if the field
                // still holds what was read. If another thread changed the field in between,
                // CompareExchange returns the newer list and the loop retries with it, so a
                // concurrent subscription is not lost.
                do
                {
                    _tempvarpropertyChangedEventHandler = _linvarpropertyChangedEventHandler;
                    var _combined = (PropertyChangedEventHandler)Delegate.Combine(_tempvarpropertyChangedEventHandler, value);
                    _linvarpropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref __propertyChangedEventHandler, _combined, _tempvarpropertyChangedEventHandler);
                } while (_linvarpropertyChangedEventHandler != _tempvarpropertyChangedEventHandler);
            }
            remove
            {
                PropertyChangedEventHandler _linvarpropertyChangedEventHandler;
                PropertyChangedEventHandler _tempvarpropertyChangedEventHandler;
                _linvarpropertyChangedEventHandler = __propertyChangedEventHandler;
                // Same retry loop as add. Delegate.Remove returns the list unchanged when the
                // handler is not in it, so that case ends after one pass.
                do
                {
                    _tempvarpropertyChangedEventHandler = _linvarpropertyChangedEventHandler;
                    var _removed = (PropertyChangedEventHandler)Delegate.Remove(_tempvarpropertyChangedEventHandler, value);
                    _linvarpropertyChangedEventHandler = System.Threading.Interlocked.CompareExchange(ref __propertyChangedEventHandler, _removed, _tempvarpropertyChangedEventHandler);
                } while (_linvarpropertyChangedEventHandler != _tempvarpropertyChangedEventHandler);
            }
        }
        /// <summary>
        /// The field is copied into a local first, so a handler removed on another thread between
        /// the null check and the call cannot leave a null to invoke.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChangedEventHandler propertyChangedEventHandler = __propertyChangedEventHandler;
            if (propertyChangedEventHandler != null)
                propertyChangedEventHandler(this, new PropertyChangedEventArgs(propertyName));
        }
        
        
        public static SqlConnection SqlConnection_
        {
            get;            set;
        }
        public static SqlTransaction SqlTransaction_
        {
            get;            set;
        }
        
        private bool _REF_DTSelectFlag;
        private string _REF_DT;
        public string REF_DT
        {
            get { return _REF_DT; }
            set 
            {
                // The flag and the event fire on every assignment, even when the new value equals
                // the old one. Assigning 0 to a number still adds a "= '0'" filter.
                _REF_DTSelectFlag = true;                _REF_DT = value;
                RaisePropertyChangedEvent("REF_DT");
            }
        }
        
        private bool _Po_NoSelectFlag;
        private int _Po_No;
        public int Po_No
        {
            get { return _Po_No; }
            set 
            {
                _Po_NoSelectFlag = true;                _Po_No = value;
                RaisePropertyChangedEvent("Po_No");
            }
        }
        
        private bool _Sum_Gs_PremSelectFlag;
        private double _Sum_Gs_Prem;
        public double Sum_Gs_Prem
        {
            get { return _Sum_Gs_Prem; }
            set 
            {
                // The double properties follow the same pattern. Any assignment, including 0,
                // turns that column into an equality filter.
                _Sum_Gs_PremSelectFlag = true;                _Sum_Gs_Prem = value;
                RaisePropertyChangedEvent("Sum_Gs_Prem");
            }
        }
        
        private bool _Sum_Mc_PremSelectFlag;
        private double _Sum_Mc_Prem;
        public double Sum_Mc_Prem
        {
            get { return _Sum_Mc_Prem; }
            set 
            {
                _Sum_Mc_PremSelectFlag = true;                _Sum_Mc_Prem = value;
                RaisePropertyChangedEvent("Sum_Mc_Prem");
            }
        }
        
        private bool _Sum_Sb_PremSelectFlag;
        private double _Sum_Sb_Prem;
        public double Sum_Sb_Prem
        {
            get { return _Sum_Sb_Prem; }
            set 
            {
                _Sum_Sb_PremSelectFlag = true;                _Sum_Sb_Prem = value;
                RaisePropertyChangedEvent("Sum_Sb_Prem");
            }
        }
        
        private bool _Sum_Mc_AdPremSelectFlag;
        private double _Sum_Mc_AdPrem;
        public double Sum_Mc_AdPrem
        {
            get { return _Sum_Mc_AdPrem; }
            set 
            {
                _Sum_Mc_AdPremSelectFlag = true;                _Sum_Mc_AdPrem = value;
                RaisePropertyChangedEvent("Sum_Mc_AdPrem");
            }
        }
        
        private bool _Gtee_PremSelectFlag;
        private double _Gtee_Prem;
        public double Gtee_Prem
        {
            get { return _Gtee_Prem; }
            set 
            {
                _Gtee_PremSelectFlag = true;                _Gtee_Prem = value;
                RaisePropertyChangedEvent("Gtee_Prem");
            }
        }
        
        private bool _SAV_VtSelectFlag;
        private double _SAV_Vt;
        public double SAV_Vt
        {
            get { return _SAV_Vt; }
            set 
            {
                _SAV_VtSelectFlag = true;                _SAV_Vt = value;
                RaisePropertyChangedEvent("SAV_Vt");
            }
        }
        
        private bool _Total_VtSelectFlag;
        private double _Total_Vt;
        public double Total_Vt
        {
            get { return _Total_Vt; }
            set 
            {
                _Total_VtSelectFlag = true;                _Total_Vt = value;
                RaisePropertyChangedEvent("Total_Vt");
            }
        }
        
        private bool _Sch_VtSelectFlag;
        private double _Sch_Vt;
        // Values as last read from or written to the table; Update finds the stored row by them.
        private clsHDAT_INSR_FUND_RESERVE_INFO_TB _original;
        public double Sch_Vt
        {
            get { return _Sch_Vt; }
            set 
            {
                _Sch_VtSelectFlag = true;                _Sch_Vt = value;
                RaisePropertyChangedEvent("Sch_Vt");
            }
        }
        /// <summary>
        /// Auto-property with no logic of its own.
        /// </summary>
        public string QuaryLog_
        {
            get;            set;
        }

        /// <summary>
        /// A null REF_DT is sent as the empty string. A Select with REF_DT set to null therefore
        /// looks for rows whose REF_DT is empty.
        /// </summary>
        private static void AddRefDtParameter(IDbCommand command, string value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = "@REF_DT";
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }

        private static void AddParameter(IDbCommand command, string name, object value)
        {
            IDbDataParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? string.Empty;
            command.Parameters.Add(parameter);
        }
        
        
        /// <summary>
        /// 조회 기능
        /// </summary>
        public DataTable Select()
        {
            DataTable rtnTable = new DataTable();
            try
            {
                string queryString = "SELECT REF_DT,Po_No,Sum_Gs_Prem,Sum_Mc_Prem,Sum_Sb_Prem,Sum_Mc_AdPrem,Gtee_Prem,SAV_Vt,Total_Vt,Sch_Vt FROM HDAT_INSR_FUND_RESERVE_INFO_TB ";
                // Starting from 1=1 lets each flagged column append " AND ..." without tracking
                // whether it is the first condition. With no flags set, the query returns every
                // row.
                string whereString = "WHERE 1=1";
                        
                if (_REF_DTSelectFlag == true)
                {
                    // REF_DT is the only filter bound as a parameter. Its value is attached to the
                    // adapter's command after the adapter is created.
                    whereString = whereString + " AND REF_DT = @REF_DT";
                }
                if (_Po_NoSelectFlag == true)
                {
                    // The int is placed in quotes as text. For example, Po_No 42 gives " AND Po_No
                    // = '42'".
                    whereString = whereString + " AND Po_No = '" + _Po_No + "'";
                }
                if (_Sum_Gs_PremSelectFlag == true)
                {
                    // Invariant culture keeps the decimal point fixed. For example, 1234.5 becomes
                    // '1234.5' even on a machine whose culture writes "1234,5".
                    whereString = whereString + " AND Sum_Gs_Prem = '" + _Sum_Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_Sum_Mc_PremSelectFlag == true)
                {
                    whereString = whereString + " AND Sum_Mc_Prem = '" + _Sum_Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_Sum_Sb_PremSelectFlag == true)
                {
                    whereString = whereString + " AND Sum_Sb_Prem = '" + _Sum_Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_Sum_Mc_AdPremSelectFlag == true)
                {
                    whereString = whereString + " AND Sum_Mc_AdPrem = '" + _Sum_Mc_AdPrem.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_Gtee_PremSelectFlag == true)
                {
                    whereString = whereString + " AND Gtee_Prem = '" + _Gtee_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_SAV_VtSelectFlag == true)
                {
                    whereString = whereString + " AND SAV_Vt = '" + _SAV_Vt.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_Total_VtSelectFlag == true)
                {
                    whereString = whereString + " AND Total_Vt = '" + _Total_Vt.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_Sch_VtSelectFlag == true)
                {
                    whereString = whereString + " AND Sch_Vt = '" + _Sch_Vt.ToString(CultureInfo.InvariantCulture) + "'";
                }
                // The SQL text is fixed at this point. The @REF_DT parameter must be added to
                // SelectCommand before Fill runs.
                DbDataAdapter dbAdapter = ConnectionManager.get_adapter(queryString + whereString);
                if (_REF_DTSelectFlag == true)
                {
                    AddRefDtParameter(dbAdapter.SelectCommand, _REF_DT);
                }
                // Fill adds one DataRow per matching row and leaves the table empty when nothing
                // matches.
                dbAdapter.Fill(rtnTable);
                return rtnTable;
            }
            catch (Exception _e)
            {
                // Only the message is kept. Callers receive a plain Exception without the original
                // type, inner exception or stack trace.
                throw new Exception(_e.Message);
            }
        }
        
        /// <summary>
        /// Primary Key에 해당하는 행을 한행 선택하여, 객체에 OutPut변수 속성에 할당한다.
        /// </summary>
        public int SelectOwn()
        {
            DataTable rtnTable = new DataTable();
            try
            {
                string queryString = "SELECT REF_DT,Po_No,Sum_Gs_Prem,Sum_Mc_Prem,Sum_Sb_Prem,Sum_Mc_AdPrem,Gtee_Prem,SAV_Vt,Total_Vt,Sch_Vt FROM HDAT_INSR_FUND_RESERVE_INFO_TB ";
                string whereString = "WHERE 1=1";


                // Builds the same filter chain as Select from the same flags.
                if (_REF_DTSelectFlag == true)
                {
                    whereString = whereString + " AND REF_DT = @REF_DT";
                }
                if (_Po_NoSelectFlag == true)
                {
                    whereString = whereString + " AND Po_No = '" + _Po_No + "'";
                }
                if (_Sum_Gs_PremSelectFlag == true)
                {
                    whereString = whereString + " AND Sum_Gs_Prem = '" + _Sum_Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_Sum_Mc_PremSelectFlag == true)
                {
                    whereString = whereString + " AND Sum_Mc_Prem = '" + _Sum_Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_Sum_Sb_PremSelectFlag == true)
                {
                    whereString = whereString + " AND Sum_Sb_Prem = '" + _Sum_Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_Sum_Mc_AdPremSelectFlag == true)
                {
                    whereString = whereString + " AND Sum_Mc_AdPrem = '" + _Sum_Mc_AdPrem.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_Gtee_PremSelectFlag == true)
                {
                    whereString = whereString + " AND Gtee_Prem = '" + _Gtee_Prem.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_SAV_VtSelectFlag == true)
                {
                    whereString = whereString + " AND SAV_Vt = '" + _SAV_Vt.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_Total_VtSelectFlag == true)
                {
                    whereString = whereString + " AND Total_Vt = '" + _Total_Vt.ToString(CultureInfo.InvariantCulture) + "'";
                }
                if (_Sch_VtSelectFlag == true)
                {
                    whereString = whereString + " AND Sch_Vt = '" + _Sch_Vt.ToString(CultureInfo.InvariantCulture) + "'";
                }

                DbDataAdapter dbAdapter = ConnectionManager.get_adapter(queryString + whereString);
                if (_REF_DTSelectFlag == true)
                {
                    AddRefDtParameter(dbAdapter.SelectCommand, _REF_DT);
                }
                dbAdapter.Fill(rtnTable);


                // Each returned row overwrites the backing fields, so with several matches the
                // last row wins. With zero rows the object and _original stay as they were. Fields
                // are written directly, so no PropertyChanged events fire and no flags change.
                foreach (System.Data.DataRow rtnRow in rtnTable.Select())
                {
                    _REF_DT = Convert.ToString(rtnRow[0]);
                    _Po_No = Convert.ToInt32(rtnRow[1]);
                    _Sum_Gs_Prem = Convert.ToDouble(rtnRow[2]);
                    _Sum_Mc_Prem = Convert.ToDouble(rtnRow[3]);
                    _Sum_Sb_Prem = Convert.ToDouble(rtnRow[4]);
                    _Sum_Mc_AdPrem = Convert.ToDouble(rtnRow[5]);
                    _Gtee_Prem = Convert.ToDouble(rtnRow[6]);
                    _SAV_Vt = Convert.ToDouble(rtnRow[7]);
                    _Total_Vt = Convert.ToDouble(rtnRow[8]);
                    _Sch_Vt = Convert.ToDouble(rtnRow[9]);
                    // The snapshot is taken per row, so it ends up matching the row whose values
                    // the object now holds.
                    _original = Clone();
                }
                // Returns the match count, which can be 0, 1 or more. Callers can check for
                // exactly 1 to know the object holds a single row.
                return rtnTable.Rows.Count;
            }
            catch (Exception _e)
            {
                throw new Exception(_e.Message);
            }
        }
        /// <summary>
        /// HDAT_INSR_FUND_RESERVE_INFO_TB Insert 구문
        /// </summary>
        /// <returns>Insert 문의 실행 결과값 </returns>
        public bool Insert()
        {
            try
            {
                // The column list and the VALUES placeholder list are in the same order, so
                // position n of one pairs with position n of the other.
                string insertString = "INSERT INTO HDAT_INSR_FUND_RESERVE_INFO_TB ";
                insertString = insertString + "( ";

                insertString = insertString + "REF_DT,";
                insertString = insertString + "Po_No,";
                insertString = insertString + "Sum_Gs_Prem,";
                insertString = insertString + "Sum_Mc_Prem,";
                insertString = insertString + "Sum_Sb_Prem,";
                insertString = insertString + "Sum_Mc_AdPrem,";
                insertString = insertString + "Gtee_Prem,";
                insertString = insertString + "SAV_Vt,";
                insertString = insertString + "Total_Vt,";
                insertString = insertString + "Sch_Vt";
                insertString = insertString + ") ";
                insertString = insertString + "VALUES ( ";
                insertString = insertString + "@REF_DT,";
                insertString = insertString + "@Po_No,";
                insertString = insertString + "@Sum_Gs_Prem,";
                insertString = insertString + "@Sum_Mc_Prem,";
                insertString = insertString + "@Sum_Sb_Prem,";
                insertString = insertString + "@Sum_Mc_AdPrem,";
                insertString = insertString + "@Gtee_Prem,";
                insertString = insertString + "@SAV_Vt,";
                insertString = insertString + "@Total_Vt,";
                insertString = insertString + "@Sch_Vt";
                insertString = insertString + ") ";

                // Every placeholder except @REF_DT is replaced by a quoted literal before the
                // command is created. For example, Po_No 7 turns "@Po_No," into "'7',". @REF_DT
                // stays in the text as a real parameter.
                insertString = insertString.Replace("@Po_No", "'" + Po_No + "'");
                insertString = insertString.Replace("@Sum_Gs_Prem", "'" + Sum_Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                insertString = insertString.Replace("@Sum_Mc_Prem", "'" + Sum_Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                insertString = insertString.Replace("@Sum_Sb_Prem", "'" + Sum_Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                insertString = insertString.Replace("@Sum_Mc_AdPrem", "'" + Sum_Mc_AdPrem.ToString(CultureInfo.InvariantCulture) + "'");
                insertString = insertString.Replace("@Gtee_Prem", "'" + Gtee_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                insertString = insertString.Replace("@SAV_Vt", "'" + SAV_Vt.ToString(CultureInfo.InvariantCulture) + "'");
                insertString = insertString.Replace("@Total_Vt", "'" + Total_Vt.ToString(CultureInfo.InvariantCulture) + "'");
                insertString = insertString.Replace("@Sch_Vt", "'" + Sch_Vt.ToString(CultureInfo.InvariantCulture) + "'");

                // The command is built from the finished text. AddRefDtParameter must then supply
                // @REF_DT before execution.
                System.Data.IDbCommand  dbCommand = ConnectionManager.get_dbcommand( insertString);
                AddRefDtParameter(dbCommand, REF_DT);
                              
                dbCommand.ExecuteNonQuery();
                // The snapshot is taken only after ExecuteNonQuery returns without throwing. A
                // following Update then finds the inserted row by these values.
                _original = Clone();

                // There is no false path: success returns true, and any failure surfaces as an
                // exception.
                return true;
            }
            catch (Exception _e)
            {
                throw new Exception(_e.Message);
            }
        }// end of Insert

        public bool InsertFromText(string line, char delimiter)
        {
            try
            {               
                // Fields are taken by position 0 to 9 after splitting on the delimiter. Extra
                // fields are ignored, and fewer than ten make the indexing throw.
                string[] lstLine = line.Split(delimiter);

                // Assigning through the properties raises PropertyChanged and sets all ten filter
                // flags. A later Select on this instance therefore filters on every column.
                REF_DT = lstLine[0];
                // The string conversions use the current culture. With '|' as delimiter,
                // "R1|3|10|20|0|0|0|0|0|0" gives REF_DT "R1", Po_No 3, Sum_Gs_Prem 10, Sum_Mc_Prem
                // 20 and zero for the rest.
                Po_No = Convert.ToInt32(lstLine[1]);
                Sum_Gs_Prem = Convert.ToDouble(lstLine[2]);
                Sum_Mc_Prem = Convert.ToDouble(lstLine[3]);
                Sum_Sb_Prem = Convert.ToDouble(lstLine[4]);
                Sum_Mc_AdPrem = Convert.ToDouble(lstLine[5]);
                Gtee_Prem = Convert.ToDouble(lstLine[6]);
                SAV_Vt = Convert.ToDouble(lstLine[7]);
                Total_Vt = Convert.ToDouble(lstLine[8]);
                Sch_Vt = Convert.ToDouble(lstLine[9]);
                // The values go in through Insert, which also stores the _original snapshot.
                // Insert's bool result is not examined because failures arrive as exceptions.
                this.Insert();

                return true;
            }
            catch (Exception _e)
            {
                throw new Exception(_e.Message);
            }
        }

        /// <summary>
        /// HDAT_INSR_FUND_RESERVE_INFO_TB Update 구문
        /// </summary>
        /// <returns>Update 문의 실행 결과값 </returns>
        public int Update()
        {
           
            try
            {
                // SET takes the current values. WHERE takes the values last read or written, or the
                // current ones when none were, bound by the @ORG_ names.
                string deleteString = "UPDATE HDAT_INSR_FUND_RESERVE_INFO_TB SET ";
                deleteString = deleteString + "REF_DT = @REF_DT,";
                deleteString = deleteString + "Po_No = @Po_No,";
                deleteString = deleteString + "Sum_Gs_Prem = @Sum_Gs_Prem,";
                deleteString = deleteString + "Sum_Mc_Prem = @Sum_Mc_Prem,";
                deleteString = deleteString + "Sum_Sb_Prem = @Sum_Sb_Prem,";
                deleteString = deleteString + "Sum_Mc_AdPrem = @Sum_Mc_AdPrem,";
                deleteString = deleteString + "Gtee_Prem = @Gtee_Prem,";
                deleteString = deleteString + "SAV_Vt = @SAV_Vt,";
                deleteString = deleteString + "Total_Vt = @Total_Vt,";
                deleteString = deleteString + "Sch_Vt = @Sch_Vt";
                deleteString = deleteString + " WHERE ";
                deleteString = deleteString + "REF_DT = @ORG_REF_DT AND ";
                deleteString = deleteString + "Po_No = @ORG_Po_No AND ";
                deleteString = deleteString + "Sum_Gs_Prem = @ORG_Sum_Gs_Prem AND ";
                deleteString = deleteString + "Sum_Mc_Prem = @ORG_Sum_Mc_Prem AND ";
                deleteString = deleteString + "Sum_Sb_Prem = @ORG_Sum_Sb_Prem AND ";
                deleteString = deleteString + "Sum_Mc_AdPrem = @ORG_Sum_Mc_AdPrem AND ";
                deleteString = deleteString + "Gtee_Prem = @ORG_Gtee_Prem AND ";
                deleteString = deleteString + "SAV_Vt = @ORG_SAV_Vt AND ";
                deleteString = deleteString + "Total_Vt = @ORG_Total_Vt AND ";
                deleteString = deleteString + "Sch_Vt = @ORG_Sch_Vt ";
            
                // Only the SET placeholders are rewritten here. The WHERE names such as @ORG_Po_No
                // have "ORG_" right after the "@", so none of the search strings occur inside them
                // and they stay as bound parameters.
                deleteString = deleteString.Replace("@Po_No", "'" + Po_No + "'");
                deleteString = deleteString.Replace("@Sum_Gs_Prem", "'" + Sum_Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@Sum_Mc_Prem", "'" + Sum_Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@Sum_Sb_Prem", "'" + Sum_Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@Sum_Mc_AdPrem", "'" + Sum_Mc_AdPrem.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@Gtee_Prem", "'" + Gtee_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@SAV_Vt", "'" + SAV_Vt.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@Total_Vt", "'" + Total_Vt.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@Sch_Vt", "'" + Sch_Vt.ToString(CultureInfo.InvariantCulture) + "'");

                System.Data.IDbCommand dbCommand = ConnectionManager.get_dbcommand( deleteString);
                // @REF_DT in the SET part takes the current REF_DT; the old REF_DT is bound
                // separately as @ORG_REF_DT.
                AddRefDtParameter(dbCommand, REF_DT);
                // Without a snapshot, the WHERE uses the current values, which equal the SET
                // values. Example: SelectOwn reads Po_No 5, the caller sets Po_No 6, and Update
                // sends SET Po_No = '6' WHERE Po_No = @ORG_Po_No with 5 bound.
                clsHDAT_INSR_FUND_RESERVE_INFO_TB original = _original ?? this;
                AddParameter(dbCommand, "@ORG_REF_DT", original._REF_DT);
                AddParameter(dbCommand, "@ORG_Po_No", original._Po_No);
                AddParameter(dbCommand, "@ORG_Sum_Gs_Prem", original._Sum_Gs_Prem);
                AddParameter(dbCommand, "@ORG_Sum_Mc_Prem", original._Sum_Mc_Prem);
                AddParameter(dbCommand, "@ORG_Sum_Sb_Prem", original._Sum_Sb_Prem);
                AddParameter(dbCommand, "@ORG_Sum_Mc_AdPrem", original._Sum_Mc_AdPrem);
                AddParameter(dbCommand, "@ORG_Gtee_Prem", original._Gtee_Prem);
                AddParameter(dbCommand, "@ORG_SAV_Vt", original._SAV_Vt);
                AddParameter(dbCommand, "@ORG_Total_Vt", original._Total_Vt);
                AddParameter(dbCommand, "@ORG_Sch_Vt", original._Sch_Vt);
              
                // Every row equal to the original in all ten columns is changed, so the count can
                // exceed 1. The count is 0 when the stored row no longer matches the snapshot.
                int count = dbCommand.ExecuteNonQuery();
                // The snapshot advances only when a row changed. After a zero count, _original
                // still holds the old values, so a retry searches for the same row.
                if (count > 0)
                {
                    _original = Clone();
                }
                return count;
               
            }
            catch (Exception _e)
            {
                // 처리 중 에러가 발생하면 에러 내용을 Throw한다.
                throw new Exception(_e.Message);
            }
        }// end of Update
        
        
        /// <summary>
        /// HDAT_INSR_FUND_RESERVE_INFO_TB Delete 구문
        /// </summary>
        /// <returns>Delete 문의 실행 결과값 </returns>
        public bool Delete()
        {
            try
            {
                // Unlike Update, the row is found by the current values, not by _original. Fields
                // changed since the last read make the statement match different rows, or none.
                string deleteString = "DELETE FROM HDAT_INSR_FUND_RESERVE_INFO_TB WHERE REF_DT = @REF_DT AND Po_No = @Po_No AND Sum_Gs_Prem = @Sum_Gs_Prem AND Sum_Mc_Prem = @Sum_Mc_Prem AND Sum_Sb_Prem = @Sum_Sb_Prem AND Sum_Mc_AdPrem = @Sum_Mc_AdPrem AND Gtee_Prem = @Gtee_Prem AND SAV_Vt = @SAV_Vt AND Total_Vt = @Total_Vt AND Sch_Vt = @Sch_Vt ";

                // Same literal substitution as Insert. @REF_DT remains a parameter and is bound
                // just after the command is created.
                deleteString = deleteString.Replace("@Po_No", "'" + Po_No + "'");
                deleteString = deleteString.Replace("@Sum_Gs_Prem", "'" + Sum_Gs_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@Sum_Mc_Prem", "'" + Sum_Mc_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@Sum_Sb_Prem", "'" + Sum_Sb_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@Sum_Mc_AdPrem", "'" + Sum_Mc_AdPrem.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@Gtee_Prem", "'" + Gtee_Prem.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@SAV_Vt", "'" + SAV_Vt.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@Total_Vt", "'" + Total_Vt.ToString(CultureInfo.InvariantCulture) + "'");
                deleteString = deleteString.Replace("@Sch_Vt", "'" + Sch_Vt.ToString(CultureInfo.InvariantCulture) + "'");

                System.Data.IDbCommand dbCommand = ConnectionManager.get_dbcommand( deleteString);
                AddRefDtParameter(dbCommand, REF_DT);

                // The affected-row count is discarded. True is returned whether zero, one or
                // several rows were removed, and _original keeps its values.
                dbCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception _e)
            {
                throw new Exception(_e.Message);
            }
        }// end of Delete
        
        
        /// <summary>
        /// Removes every row but keeps the table and its columns. TableDelete is the method that
        /// drops the table itself.
        /// </summary>
        public static void TableClear()
        {
            try
            {
                string queryString = "DELETE FROM HDAT_INSR_FUND_RESERVE_INFO_TB ";
                System.Data.IDbCommand dbCommand = ConnectionManager.get_dbcommand(queryString);
                dbCommand.ExecuteNonQuery();
            }
            catch (Exception _e)
            {
                throw new Exception(_e.Message);
            }
        }

        /// <summary>
        /// 읽어 들인 Table의 내용을 Class객체로 변환하는 메서드
        /// </summary>
        /// <param name="dr">Table에서 읽어 들인 Row</param>
        /// <returns>Table에서 옮겨 적힌 clsHDAT_INSR_FUND_RESERVE_INFO_TB Class</returns>
        public static clsHDAT_INSR_FUND_RESERVE_INFO_TB Create(DataRow dr)
        {
            try
            {
                clsHDAT_INSR_FUND_RESERVE_INFO_TB  _clsHDAT_INSR_FUND_RESERVE_INFO_TB = new clsHDAT_INSR_FUND_RESERVE_INFO_TB();
                
                // Values are read by column position 0 to 9, so the DataRow must come from a query
                // listing the columns in Select's order. Fields are set directly, so no events
                // fire and no filter flags are set on the new object.
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._REF_DT = Convert.ToString(dr[0]);
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Po_No = Convert.ToInt32(dr[1]);
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Sum_Gs_Prem = Convert.ToDouble(dr[2]);
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Sum_Mc_Prem = Convert.ToDouble(dr[3]);
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Sum_Sb_Prem = Convert.ToDouble(dr[4]);
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Sum_Mc_AdPrem = Convert.ToDouble(dr[5]);
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Gtee_Prem = Convert.ToDouble(dr[6]);
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._SAV_Vt = Convert.ToDouble(dr[7]);
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Total_Vt = Convert.ToDouble(dr[8]);
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Sch_Vt = Convert.ToDouble(dr[9]);
                // With this snapshot, an Update on the created object targets the row it was built
                // from.
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._original = _clsHDAT_INSR_FUND_RESERVE_INFO_TB.Clone();

                return _clsHDAT_INSR_FUND_RESERVE_INFO_TB;
            }
            catch(Exception _e)
            {
                throw new Exception(_e.Message);
            }
        }// end of Create

        /// <summary>
        /// clsHDAT_INSR_FUND_RESERVE_INFO_TB 객체 복제 메서드
        /// </summary>
        /// <returns>복제된 clsHDAT_INSR_FUND_RESERVE_INFO_TB class</returns>
        public clsHDAT_INSR_FUND_RESERVE_INFO_TB Clone()
        {
            try
            {
                // Copies only the ten column values. Filter flags, event subscribers and _original
                // are not copied, so the clone has no filters and no snapshot of its own.
                clsHDAT_INSR_FUND_RESERVE_INFO_TB _clsHDAT_INSR_FUND_RESERVE_INFO_TB = new clsHDAT_INSR_FUND_RESERVE_INFO_TB();
                
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._REF_DT = _REF_DT;
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Po_No = _Po_No;
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Sum_Gs_Prem = _Sum_Gs_Prem;
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Sum_Mc_Prem = _Sum_Mc_Prem;
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Sum_Sb_Prem = _Sum_Sb_Prem;
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Sum_Mc_AdPrem = _Sum_Mc_AdPrem;
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Gtee_Prem = _Gtee_Prem;
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._SAV_Vt = _SAV_Vt;
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Total_Vt = _Total_Vt;
                _clsHDAT_INSR_FUND_RESERVE_INFO_TB._Sch_Vt = _Sch_Vt;

                return _clsHDAT_INSR_FUND_RESERVE_INFO_TB;
            }
            catch(Exception _e)
            {
                throw new Exception(_e.Message);
            }
        }// end of Clone

        public static int TableCreate()
        {
            try
            {
                // No primary key is declared. Update and Delete identify a row by matching all ten
                // columns. REF_DT is sized NVarChar(8).
                string queryString = "CREATE TABLE HDAT_INSR_FUND_RESERVE_INFO_TB (";
                queryString = queryString + " REF_DT NVarChar(8),";
                queryString = queryString + " Po_No Int,";
                queryString = queryString + " Sum_Gs_Prem Float,";
                queryString = queryString + " Sum_Mc_Prem Float,";
                queryString = queryString + " Sum_Sb_Prem Float,";
                queryString = queryString + " Sum_Mc_AdPrem Float,";
                queryString = queryString + " Gtee_Prem Float,";
                queryString = queryString + " SAV_Vt Float,";
                queryString = queryString + " Total_Vt Float,";
                queryString = queryString + " Sch_Vt Float";
                queryString = queryString + ") ";
                System.Data.IDbCommand dbCommand = ConnectionManager.get_dbcommand(queryString);
                // Returns whatever ExecuteNonQuery reports for the CREATE statement. A failure,
                // such as the table already existing, is rethrown as a plain Exception.
                return dbCommand.ExecuteNonQuery();
            }
            catch (Exception _e)
            {
                throw new Exception(_e.Message);
            }
        }
        /// <summary>
        /// Sends the same statement text as TableCreate.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                string queryString = "CREATE TABLE HDAT_INSR_FUND_RESERVE_INFO_TB (";
                queryString = queryString + " REF_DT NVarChar(8),";
                queryString = queryString + " Po_No Int,";
                queryString = queryString + " Sum_Gs_Prem Float,";
                queryString = queryString + " Sum_Mc_Prem Float,";
                queryString = queryString + " Sum_Sb_Prem Float,";
                queryString = queryString + " Sum_Mc_AdPrem Float,";
                queryString = queryString + " Gtee_Prem Float,";
                queryString = queryString + " SAV_Vt Float,";
                queryString = queryString + " Total_Vt Float,";
                queryString = queryString + " Sch_Vt Float";
                queryString = queryString + ") ";
                System.Data.IDbCommand dbCommand = ConnectionManager.get_dbcommand(queryString);
                return dbCommand.ExecuteNonQuery();
            }
            catch (Exception _e)
            {
                throw new Exception(_e.Message);
            }
        }

        /// <summary>
        /// Drops the table itself, so TableCreate must run again before any other method can use
        /// it.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                string queryString = "DROP TABLE HDAT_INSR_FUND_RESERVE_INFO_TB";
                System.Data.IDbCommand dbCommand = ConnectionManager.get_dbcommand( queryString);
                return dbCommand.ExecuteNonQuery();
            }
            catch (Exception _e)
            {
                throw new Exception(_e.Message);
            }
        }

    }
}
