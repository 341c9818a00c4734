/*
 * Maps rows of the INDEX_SWAP_INFO_TB table to an object holding ten column values, and runs SQL
 * against that table through ConnectionManager. Every property setter stores its value, marks that
 * column as chosen for filtering and raises PropertyChanged. Select and SelectOwn build a WHERE
 * clause from the chosen columns only, and add a parameter for each one. Insert, Update and Delete
 * send all ten values. Update finds the row by the _original snapshot that Clone takes after a
 * load or a save. Static members create, drop, clear and seed the table.
 */
namespace DatabaseLayer
{
    using System;
    using System.Data;
    using System.Data.SqlClient;
    using System.ComponentModel;

    /// <summary>
    /// Bound listeners only hear about changes made through the property setters. SelectOwn, Create
    /// and Clone write the backing fields directly, so they raise no PropertyChanged event and set
    /// no filter flags.
    /// </summary>
    public class clsINDEX_SWAP_INFO_TB:INotifyPropertyChanged
    {

        //■ Event 정의, 구독  
        //---------------------------------------------------------------------

        /// <summary>INotifyPropertyChanged 인터페이스 커스텀 이벤트 정의</summary>  
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>INotifyPropertyChanged 이벤트 발생 호출 메소드</summary>  
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // The null check skips the call when no handler is subscribed, since invoking a null
            // event would throw.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public static SqlConnection SqlConnection_ { get; set; }
        public static SqlTransaction SqlTransaction_ { get; set; }



        /// <summary>
        /// Each value field is paired with a SelectFlag field. Its setter turns the flag on, and
        /// nothing in this class turns it off, so a column stays in every later Select filter for
        /// the life of the instance.
        /// </summary>
        private string _SWAP_INDEX_CD;
        private Boolean _SWAP_INDEX_CDSelectFlag;
        private string _FAMILIY;
        private Boolean _FAMILIYSelectFlag;
        private string _MATURITY_TENOR;
        private Boolean _MATURITY_TENORSelectFlag;
        private int _SETTLEMENTDAYS;
        private Boolean _SETTLEMENTDAYSSelectFlag;
        private string _CURR;
        private Boolean _CURRSelectFlag;
        private string _FIXING_CALENDAR;
        private Boolean _FIXING_CALENDARSelectFlag;
        private string _FIXED_TENOR;
        private Boolean _FIXED_TENORSelectFlag;
        private int _FIXED_DAYCOUNTER;
        private Boolean _FIXED_DAYCOUNTERSelectFlag;
        private int _FIXED_BDC;
        private Boolean _FIXED_BDCSelectFlag;
        private string _FLOATING_INDEX_CD;
        private Boolean _FLOATING_INDEX_CDSelectFlag;
        /// <summary>Values as last loaded or saved; Update finds the row by these.</summary>
        private clsINDEX_SWAP_INFO_TB _original;


        public clsINDEX_SWAP_INFO_TB()
        {
        }


        public string SWAP_INDEX_CD
        {
            get { return _SWAP_INDEX_CD; }
            set {
                _SWAP_INDEX_CDSelectFlag = true;
                _SWAP_INDEX_CD = value;
                RaisePropertyChangedEvent("SWAP_INDEX_CD");
            }
        }
        public string FAMILIY
        {
            get { return _FAMILIY; }
            set {
                _FAMILIYSelectFlag = true;
                _FAMILIY = value;
                RaisePropertyChangedEvent("FAMILIY");
            }
        }
        public string MATURITY_TENOR
        {
            get { return _MATURITY_TENOR; }
            set {
                _MATURITY_TENORSelectFlag = true;
                _MATURITY_TENOR = value;
                RaisePropertyChangedEvent("MATURITY_TENOR");
            }
        }
        public int SETTLEMENTDAYS
        {
            get { return _SETTLEMENTDAYS; }
            set {
                _SETTLEMENTDAYSSelectFlag = true;
                _SETTLEMENTDAYS = value;
                RaisePropertyChangedEvent("SETTLEMENTDAYS");
            }
        }
        public string CURR
        {
            get { return _CURR; }
            set {
                _CURRSelectFlag = true;
                _CURR = value;
                RaisePropertyChangedEvent("CURR");
            }
        }
        public string FIXING_CALENDAR
        {
            get { return _FIXING_CALENDAR; }
            set {
                _FIXING_CALENDARSelectFlag = true;
                _FIXING_CALENDAR = value;
                RaisePropertyChangedEvent("FIXING_CALENDAR");
            }
        }
        public string FIXED_TENOR
        {
            get { return _FIXED_TENOR; }
            set {
                _FIXED_TENORSelectFlag = true;
                _FIXED_TENOR = value;
                RaisePropertyChangedEvent("FIXED_TENOR");
            }
        }
        public int FIXED_DAYCOUNTER
        {
            get { return _FIXED_DAYCOUNTER; }
            set {
                _FIXED_DAYCOUNTERSelectFlag = true;
                _FIXED_DAYCOUNTER = value;
                RaisePropertyChangedEvent("FIXED_DAYCOUNTER");
            }
        }
        public int FIXED_BDC
        {
            get { return _FIXED_BDC; }
            set {
                _FIXED_BDCSelectFlag = true;
                _FIXED_BDC = value;
                RaisePropertyChangedEvent("FIXED_BDC");
            }
        }
        public string FLOATING_INDEX_CD
        {
            get { return _FLOATING_INDEX_CD; }
            set {
                _FLOATING_INDEX_CDSelectFlag = true;
                _FLOATING_INDEX_CD = value;
                RaisePropertyChangedEvent("FLOATING_INDEX_CD");
            }
        }


        public string QuaryLog_ { get; set; }

        private static void AddParameter(System.Data.IDbCommand dbCom, string name, object value)
        {
            System.Data.IDbDataParameter parameter = dbCom.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? string.Empty;
            dbCom.Parameters.Add(parameter);
        }

        /// <summary>
        /// Parameter names must match the placeholders in the INSERT, UPDATE and DELETE texts. Int
        /// properties are passed unchanged, so their default of 0 is sent when a value was never
        /// set.
        /// </summary>
        private void AddAllParameters(System.Data.IDbCommand dbCom)
        {
            AddParameter(dbCom, "@SWAP_INDEX_CD", SWAP_INDEX_CD);
            AddParameter(dbCom, "@FAMILIY", FAMILIY);
            AddParameter(dbCom, "@MATURITY_TENOR", MATURITY_TENOR);
            AddParameter(dbCom, "@SETTLEMENTDAYS", SETTLEMENTDAYS);
            AddParameter(dbCom, "@CURR", CURR);
            AddParameter(dbCom, "@FIXING_CALENDAR", FIXING_CALENDAR);
            AddParameter(dbCom, "@FIXED_TENOR", FIXED_TENOR);
            AddParameter(dbCom, "@FIXED_DAYCOUNTER", FIXED_DAYCOUNTER);
            AddParameter(dbCom, "@FIXED_BDC", FIXED_BDC);
            AddParameter(dbCom, "@FLOATING_INDEX_CD", FLOATING_INDEX_CD);
        }

        /// <summary>
        /// Reads the backing fields of the snapshot. If the object was never loaded or saved,
        /// _original is null and the current values are used instead, so the WHERE clause then
        /// matches the SET values.
        /// </summary>
        private void AddOriginalParameters(System.Data.IDbCommand dbCom)
        {
            clsINDEX_SWAP_INFO_TB source = _original ?? this;
            AddParameter(dbCom, "@OLD_SWAP_INDEX_CD", source._SWAP_INDEX_CD);
            AddParameter(dbCom, "@OLD_FAMILIY", source._FAMILIY);
            AddParameter(dbCom, "@OLD_MATURITY_TENOR", source._MATURITY_TENOR);
            AddParameter(dbCom, "@OLD_SETTLEMENTDAYS", source._SETTLEMENTDAYS);
            AddParameter(dbCom, "@OLD_CURR", source._CURR);
            AddParameter(dbCom, "@OLD_FIXING_CALENDAR", source._FIXING_CALENDAR);
            AddParameter(dbCom, "@OLD_FIXED_TENOR", source._FIXED_TENOR);
            AddParameter(dbCom, "@OLD_FIXED_DAYCOUNTER", source._FIXED_DAYCOUNTER);
            AddParameter(dbCom, "@OLD_FIXED_BDC", source._FIXED_BDC);
            AddParameter(dbCom, "@OLD_FLOATING_INDEX_CD", source._FLOATING_INDEX_CD);
        }

        /// <summary>
        /// Starting with "WHERE 1=1" lets each chosen column be added with " AND" without tracking
        /// whether it is the first one. With no flags set, the clause matches every row.
        /// </summary>
        private string BuildWhere()
        {
            string strWhere = "WHERE 1=1" ;
            if(_SWAP_INDEX_CDSelectFlag)
            {
                // Conditions appear in this fixed column order, whatever order the properties were
                // set in. For example, setting CURR and then MATURITY_TENOR gives "WHERE 1=1 AND
                // MATURITY_TENOR = @MATURITY_TENOR AND CURR = @CURR".
                strWhere = strWhere + " AND SWAP_INDEX_CD = @SWAP_INDEX_CD";
            }
            if(_FAMILIYSelectFlag)
            {
                strWhere = strWhere + " AND FAMILIY = @FAMILIY";
            }
            if(_MATURITY_TENORSelectFlag)
            {
                strWhere = strWhere + " AND MATURITY_TENOR = @MATURITY_TENOR";
            }
            if(_SETTLEMENTDAYSSelectFlag)
            {
                strWhere = strWhere + " AND SETTLEMENTDAYS = @SETTLEMENTDAYS";
            }
            if(_CURRSelectFlag)
            {
                strWhere = strWhere + " AND CURR = @CURR";
            }
            if(_FIXING_CALENDARSelectFlag)
            {
                strWhere = strWhere + " AND FIXING_CALENDAR = @FIXING_CALENDAR";
            }
            if(_FIXED_TENORSelectFlag)
            {
                strWhere = strWhere + " AND FIXED_TENOR = @FIXED_TENOR";
            }
            if(_FIXED_DAYCOUNTERSelectFlag)
            {
                strWhere = strWhere + " AND FIXED_DAYCOUNTER = @FIXED_DAYCOUNTER";
            }
            if(_FIXED_BDCSelectFlag)
            {
                strWhere = strWhere + " AND FIXED_BDC = @FIXED_BDC";
            }
            if(_FLOATING_INDEX_CDSelectFlag)
            {
                strWhere = strWhere + " AND FLOATING_INDEX_CD = @FLOATING_INDEX_CD";
            }
            return strWhere;
        }

        /// <summary>
        /// Must test the same flags with the same names as BuildWhere, so that each placeholder in
        /// the WHERE text has exactly one parameter. A column added to one method has to be added
        /// to the other.
        /// </summary>
        private void AddSelectParameters(System.Data.IDbCommand dbCom)
        {
            if(_SWAP_INDEX_CDSelectFlag)
            {
                AddParameter(dbCom, "@SWAP_INDEX_CD", _SWAP_INDEX_CD);
            }
            if(_FAMILIYSelectFlag)
            {
                AddParameter(dbCom, "@FAMILIY", _FAMILIY);
            }
            if(_MATURITY_TENORSelectFlag)
            {
                AddParameter(dbCom, "@MATURITY_TENOR", _MATURITY_TENOR);
            }
            if(_SETTLEMENTDAYSSelectFlag)
            {
                AddParameter(dbCom, "@SETTLEMENTDAYS", _SETTLEMENTDAYS);
            }
            if(_CURRSelectFlag)
            {
                AddParameter(dbCom, "@CURR", _CURR);
            }
            if(_FIXING_CALENDARSelectFlag)
            {
                AddParameter(dbCom, "@FIXING_CALENDAR", _FIXING_CALENDAR);
            }
            if(_FIXED_TENORSelectFlag)
            {
                AddParameter(dbCom, "@FIXED_TENOR", _FIXED_TENOR);
            }
            if(_FIXED_DAYCOUNTERSelectFlag)
            {
                AddParameter(dbCom, "@FIXED_DAYCOUNTER", _FIXED_DAYCOUNTER);
            }
            if(_FIXED_BDCSelectFlag)
            {
                AddParameter(dbCom, "@FIXED_BDC", _FIXED_BDC);
            }
            if(_FLOATING_INDEX_CDSelectFlag)
            {
                AddParameter(dbCom, "@FLOATING_INDEX_CD", _FLOATING_INDEX_CD);
            }
        }

        /// <summary>
        /// Returns every matching row as a DataTable and leaves this object's fields unchanged. An
        /// object made by Create or Clone has no flags set, so Select on it returns the whole
        /// table.
        /// </summary>
        public DataTable Select()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string strSelect;
            string strWhere;

            try
            {
                strSelect = "SELECT SWAP_INDEX_CD,FAMILIY,MATURITY_TENOR,SETTLEMENTDAYS,CURR,FIXING_CALENDAR,FIXED_TENOR,FIXED_DAYCOUNTER,FIXED_BDC,FLOATING_INDEX_CD FROM INDEX_SWAP_INFO_TB ";
                strWhere = BuildWhere();

                // The SQL text and its parameters are filled in separately. AddSelectParameters
                // has to run on the adapter's SelectCommand before Fill executes the query.
                System.Data.Common.DbDataAdapter da = ConnectionManager.get_adapter(strSelect + strWhere);
                AddSelectParameters(da.SelectCommand);
                da.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception that carries only the original message, not
                // the original exception type. The same pattern is used by every method below.
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Loads the matching row into this object and returns how many rows matched. When nothing
        /// matches it returns 0, and the fields and _original stay as they were.
        /// </summary>
        public int SelectOwn()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            string strSelect;
            string strWhere;

            try
            {
                strSelect = "SELECT SWAP_INDEX_CD,FAMILIY,MATURITY_TENOR,SETTLEMENTDAYS,CURR,FIXING_CALENDAR,FIXED_TENOR,FIXED_DAYCOUNTER,FIXED_BDC,FLOATING_INDEX_CD FROM INDEX_SWAP_INFO_TB ";
                strWhere = BuildWhere();

                System.Data.Common.DbDataAdapter da = ConnectionManager.get_adapter(strSelect + strWhere);
                AddSelectParameters(da.SelectCommand);
                da.Fill(dt);
                // The loop runs once per matched row, so with several matches the fields end up
                // holding the last row. Each pass replaces _original, leaving the snapshot of that
                // same last row.
                foreach (DataRow row in dt.Select())
                {
                    // Ordinals 0 to 9 follow the column list in the SELECT text, so both must
                    // change together.
                    _SWAP_INDEX_CD = Convert.ToString(row[0]);
                    _FAMILIY = Convert.ToString(row[1]);
                    _MATURITY_TENOR = Convert.ToString(row[2]);
                    // Convert.ToInt32 on a NULL int column throws, and the catch below rethrows
                    // that error.
                    _SETTLEMENTDAYS = Convert.ToInt32(row[3]);
                    _CURR = Convert.ToString(row[4]);
                    _FIXING_CALENDAR = Convert.ToString(row[5]);
                    _FIXED_TENOR = Convert.ToString(row[6]);
                    _FIXED_DAYCOUNTER = Convert.ToInt32(row[7]);
                    _FIXED_BDC = Convert.ToInt32(row[8]);
                    _FLOATING_INDEX_CD = Convert.ToString(row[9]);
                    // The snapshot records the loaded values, so a later Update finds this row
                    // even after properties are changed.
                    _original = Clone();
                }
                return dt.Rows.Count;

            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns true on success and throws on any failure, so it never returns false.
        /// </summary>
        public bool Insert()
        {
            try
            {
                string strInsert;
                strInsert = "INSERT INTO INDEX_SWAP_INFO_TB ( SWAP_INDEX_CD,FAMILIY,MATURITY_TENOR,SETTLEMENTDAYS,CURR,FIXING_CALENDAR,FIXED_TENOR,FIXED_DAYCOUNTER,FIXED_BDC,FLOATING_INDEX_CD ) VALUES ( @SWAP_INDEX_CD,@FAMILIY,@MATURITY_TENOR,@SETTLEMENTDAYS,@CURR,@FIXING_CALENDAR,@FIXED_TENOR,@FIXED_DAYCOUNTER,@FIXED_BDC,@FLOATING_INDEX_CD ) ";
                System.Data.IDbCommand dbCom = ConnectionManager.get_dbcommand(strInsert);
                AddAllParameters(dbCom);
                dbCom.ExecuteNonQuery();
                // After the insert, the snapshot holds the stored values, so a following Update
                // matches the row just written.
                _original = Clone();
                return true;
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// 텍스트 입력 한줄을 파싱해서 Insert 처리하기
        /// </summary>
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // The line must have at least ten fields, or indexing throws. Extra fields are
                // ignored.
                string[] words = line.Split(delimiter);

                // Setting the values through the properties turns on all ten filter flags. A later
                // Select on this instance therefore filters on every column.
                SWAP_INDEX_CD = words[0];
                FAMILIY = words[1];
                MATURITY_TENOR = words[2];
                // Fields 3, 7 and 8 must be integer text. For "IRSKRW_1Y,IRSKRW,1Y,0,KRW,..."
                // field 3 is "0", which gives SETTLEMENTDAYS 0. An empty or non-numeric field
                // throws before anything is inserted.
                SETTLEMENTDAYS = Convert.ToInt32(words[3] );
                CURR = words[4];
                FIXING_CALENDAR = words[5];
                FIXED_TENOR = words[6];
                FIXED_DAYCOUNTER = Convert.ToInt32(words[7] );
                FIXED_BDC = Convert.ToInt32(words[8] );
                FLOATING_INDEX_CD = words[9];

                Insert();

                return true;
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Example: SelectOwn loads a row with CURR "KRW", then CURR is set to "USD". Update sends
        /// SET CURR = 'USD' with WHERE CURR = 'KRW' alongside the other nine old values.
        /// </summary>
        public int Update()
        {
            try
            {
                string strUpdate;
                // SET takes the current values. WHERE matches the row by the values it had when
                // last loaded or saved, or by the current values if never loaded. Returns the
                // number of rows matched.
                strUpdate = "UPDATE INDEX_SWAP_INFO_TB SET SWAP_INDEX_CD = @SWAP_INDEX_CD,FAMILIY = @FAMILIY,MATURITY_TENOR = @MATURITY_TENOR,SETTLEMENTDAYS = @SETTLEMENTDAYS,CURR = @CURR,FIXING_CALENDAR = @FIXING_CALENDAR,FIXED_TENOR = @FIXED_TENOR,FIXED_DAYCOUNTER = @FIXED_DAYCOUNTER,FIXED_BDC = @FIXED_BDC,FLOATING_INDEX_CD = @FLOATING_INDEX_CD WHERE SWAP_INDEX_CD = @OLD_SWAP_INDEX_CD AND FAMILIY = @OLD_FAMILIY AND MATURITY_TENOR = @OLD_MATURITY_TENOR AND SETTLEMENTDAYS = @OLD_SETTLEMENTDAYS AND CURR = @OLD_CURR AND FIXING_CALENDAR = @OLD_FIXING_CALENDAR AND FIXED_TENOR = @OLD_FIXED_TENOR AND FIXED_DAYCOUNTER = @OLD_FIXED_DAYCOUNTER AND FIXED_BDC = @OLD_FIXED_BDC AND FLOATING_INDEX_CD = @OLD_FLOATING_INDEX_CD  ";
                System.Data.IDbCommand dbCom = ConnectionManager.get_dbcommand(strUpdate);
                AddAllParameters(dbCom);
                AddOriginalParameters(dbCom);
                int count = dbCom.ExecuteNonQuery();
                // The snapshot moves only when a row matched. If nothing matched, the next Update
                // still looks for the last stored values.
                if (count > 0)
                {
                    _original = Clone();
                }
                return count;
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Unlike Update, this matches the row by the current property values, not by _original.
        /// Properties changed after loading therefore point it at a different row. It returns true
        /// even when no row matched.
        /// </summary>
        public bool Delete()
        {
            try
            {
                string strDelete;
                strDelete = "DELETE FROM INDEX_SWAP_INFO_TB WHERE SWAP_INDEX_CD = @SWAP_INDEX_CD AND FAMILIY = @FAMILIY AND MATURITY_TENOR = @MATURITY_TENOR AND SETTLEMENTDAYS = @SETTLEMENTDAYS AND CURR = @CURR AND FIXING_CALENDAR = @FIXING_CALENDAR AND FIXED_TENOR = @FIXED_TENOR AND FIXED_DAYCOUNTER = @FIXED_DAYCOUNTER AND FIXED_BDC = @FIXED_BDC AND FLOATING_INDEX_CD = @FLOATING_INDEX_CD  ";
                System.Data.IDbCommand dbCom = ConnectionManager.get_dbcommand(strDelete);
                // Only the ten plain parameters are added, which matches the placeholders in the
                // DELETE text.
                AddAllParameters(dbCom);
                dbCom.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Removes every row but keeps the table, unlike TableDelete.
        /// </summary>
        public static void TableClear()
        {
            try
            {
                string strDelete;
                strDelete = "DELETE FROM INDEX_SWAP_INFO_TB ";
                System.Data.IDbCommand dbCom = ConnectionManager.get_dbcommand(strDelete);
                dbCom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds an object from a DataRow by ordinal, in the same column order as the SELECT text.
        /// The new object has no filter flags set, and _original holds the loaded values, ready for
        /// Update.
        /// </summary>
        public static clsINDEX_SWAP_INFO_TB Create(System.Data.DataRow dr)
        {
            try
            {
                clsINDEX_SWAP_INFO_TB checkedData = new clsINDEX_SWAP_INFO_TB();
                checkedData._SWAP_INDEX_CD = Convert.ToString(dr[0]);
                checkedData._FAMILIY = Convert.ToString(dr[1]);
                checkedData._MATURITY_TENOR = Convert.ToString(dr[2]);
                checkedData._SETTLEMENTDAYS = Convert.ToInt32(dr[3]);
                checkedData._CURR = Convert.ToString(dr[4]);
                checkedData._FIXING_CALENDAR = Convert.ToString(dr[5]);
                checkedData._FIXED_TENOR = Convert.ToString(dr[6]);
                checkedData._FIXED_DAYCOUNTER = Convert.ToInt32(dr[7]);
                checkedData._FIXED_BDC = Convert.ToInt32(dr[8]);
                checkedData._FLOATING_INDEX_CD = Convert.ToString(dr[9]);
                // Without this snapshot, Update would match the row by whatever current values the
                // object holds at that time.
                checkedData._original = checkedData.Clone();
                return checkedData;

            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Copies only the ten column values. The copy gets no filter flags, no _original and no
        /// QuaryLog_, and the direct field writes raise no PropertyChanged event.
        /// </summary>
        public clsINDEX_SWAP_INFO_TB Clone()
        {
            try
            {
                clsINDEX_SWAP_INFO_TB checkedData = new clsINDEX_SWAP_INFO_TB();
                checkedData._SWAP_INDEX_CD = this._SWAP_INDEX_CD;
                checkedData._FAMILIY = this._FAMILIY;
                checkedData._MATURITY_TENOR = this._MATURITY_TENOR;
                checkedData._SETTLEMENTDAYS = this._SETTLEMENTDAYS;
                checkedData._CURR = this._CURR;
                checkedData._FIXING_CALENDAR = this._FIXING_CALENDAR;
                checkedData._FIXED_TENOR = this._FIXED_TENOR;
                checkedData._FIXED_DAYCOUNTER = this._FIXED_DAYCOUNTER;
                checkedData._FIXED_BDC = this._FIXED_BDC;
                checkedData._FLOATING_INDEX_CD = this._FLOATING_INDEX_CD;
                return checkedData;

            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns the ExecuteNonQuery result. Column widths cap the stored text, for example three
        /// characters for CURR ("KRW") and twelve for SWAP_INDEX_CD.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                string strCreate;
                strCreate = "CREATE TABLE INDEX_SWAP_INFO_TB (  SWAP_INDEX_CD NVarChar(12),  FAMILIY NVarChar(20),  MATURITY_TENOR NVarChar(4),  SETTLEMENTDAYS Int,  CURR NVarChar(3),  FIXING_CALENDAR NVarChar(50),  FIXED_TENOR NVarChar(4),  FIXED_DAYCOUNTER Int,  FIXED_BDC Int,  FLOATING_INDEX_CD NVarChar(12) ) ";
                System.Data.IDbCommand dbCom = ConnectionManager.get_dbcommand(strCreate);
                return dbCom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Sends the same CREATE TABLE text as TableCreate through the same ConnectionManager
        /// command.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                string strCreate;
                strCreate = "CREATE TABLE INDEX_SWAP_INFO_TB (  SWAP_INDEX_CD NVarChar(12),  FAMILIY NVarChar(20),  MATURITY_TENOR NVarChar(4),  SETTLEMENTDAYS Int,  CURR NVarChar(3),  FIXING_CALENDAR NVarChar(50),  FIXED_TENOR NVarChar(4),  FIXED_DAYCOUNTER Int,  FIXED_BDC Int,  FLOATING_INDEX_CD NVarChar(12) ) ";
                System.Data.IDbCommand dbCom = ConnectionManager.get_dbcommand(strCreate);
                return dbCom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Drops the table and its data. Any other method here fails until the table is created
        /// again.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                string strDelete;
                strDelete = "DROP TABLE INDEX_SWAP_INFO_TB";
                System.Data.IDbCommand dbCom = ConnectionManager.get_dbcommand(strDelete);
                return dbCom.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new System.Exception(ex.Message);
            }
        }

        /// <summary>
        /// Seeds nine swap rows, with tenors from 1Y to 30Y and the same values in every other
        /// column. It does not clear the table first, so existing rows stay.
        /// </summary>
        public static void TableInitialize()
        {
            System.Collections.Generic.List<string> dataList = new System.Collections.Generic.List<string>();

            dataList.Add("IRSKRW_1Y,IRSKRW,1Y,0,KRW,SOUTHKOREA,3M,0,0,CD91");
            dataList.Add("IRSKRW_2Y,IRSKRW,2Y,0,KRW,SOUTHKOREA,3M,0,0,CD91");
            dataList.Add("IRSKRW_3Y,IRSKRW,3Y,0,KRW,SOUTHKOREA,3M,0,0,CD91");
            dataList.Add("IRSKRW_5Y,IRSKRW,5Y,0,KRW,SOUTHKOREA,3M,0,0,CD91");
            dataList.Add("IRSKRW_7Y,IRSKRW,7Y,0,KRW,SOUTHKOREA,3M,0,0,CD91");
            dataList.Add("IRSKRW_10Y,IRSKRW,10Y,0,KRW,SOUTHKOREA,3M,0,0,CD91");
            dataList.Add("IRSKRW_15Y,IRSKRW,15Y,0,KRW,SOUTHKOREA,3M,0,0,CD91");
            dataList.Add("IRSKRW_20Y,IRSKRW,20Y,0,KRW,SOUTHKOREA,3M,0,0,CD91");
            dataList.Add("IRSKRW_30Y,IRSKRW,30Y,0,KRW,SOUTHKOREA,3M,0,0,CD91");

            // A single instance is reused. InsertFromText overwrites all ten fields before each
            // Insert, so no values carry over from one row to the next.
            clsINDEX_SWAP_INFO_TB checkedData = new clsINDEX_SWAP_INFO_TB();

            foreach (string item in dataList)
            {
                // No try block is used here, so the first bad line stops the loop. Rows already
                // inserted are kept.
                checkedData.InsertFromText(item, ',');
            }
        }

    }
}
