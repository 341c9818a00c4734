/*
 * Maps one row of ITEM_BOOK_AUTHORITY_TB (string USER_ID, BOOK_EDITING and BOOK_INQUIRY, plus int
 * BOOK_CD) to an object and runs SQL for it through ConnectionManager. Assigning a property stores
 * the value and flags that column as a filter, so Select and SelectOwn compare only the assigned
 * columns, all by equality. SelectOwn, Insert, Create and a successful Update snapshot the values
 * into *Org fields, and Update uses those as its WHERE key, which lets the key columns themselves
 * be changed. Static methods create, drop or empty the table, and failures are rethrown as plain
 * Exceptions carrying only the message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Linq;
using System.Xml.Serialization;

namespace DatabaseLayer
{
    /// <summary>
    ///  テーブル定義書　ITEM_BOOK_AUTHORITY_TB のアクセサクラス
    /// </summary>
    public class clsITEM_BOOK_AUTHORITY_TB : INotifyPropertyChanged
    {
        #region イベント

        /// <summary>
        ///  イベントハンドラ
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        ///  プロパティ通知用のイベント通知メソッド
        /// </summary>
        /// <param name="propertyName"></param>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Only the setters raise this event; SelectOwn, Create and Clone assign the backing
            // fields and raise nothing.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region 静的フィールド

        /// <summary>
        ///  静的フィールド (トランザクション時のみ利用) 接続文字列
        /// </summary>
        static public SqlConnection SqlConnection_ { get; set; }
        /// <summary>
        ///  静的フィールド (トランザクション時のみ利用) 
        /// </summary>
        static public SqlTransaction SqlTransaction_ { get; set; }

        #endregion

        #region フィールド

        /// <summary>
        ///  USER_ID のフィールド
        /// </summary>
        private string _USER_ID;
        /// <summary>
        ///  USER_ID のフィールドの SELECT 条件としての選択状態 
        /// </summary>
        private bool _USER_IDSelectFlag;

        /// <summary>
        ///  BOOK_CD のフィールド
        /// </summary>
        private int _BOOK_CD;
        /// <summary>
        ///  BOOK_CD のフィールドの SELECT 条件としての選択状態 
        /// </summary>
        private bool _BOOK_CDSelectFlag;

        /// <summary>
        ///  BOOK_EDITING のフィールド
        /// </summary>
        private string _BOOK_EDITING;
        /// <summary>
        ///  BOOK_EDITING のフィールドの SELECT 条件としての選択状態 
        /// </summary>
        private bool _BOOK_EDITINGSelectFlag;

        /// <summary>
        ///  BOOK_INQUIRY のフィールド
        /// </summary>
        private string _BOOK_INQUIRY;
        /// <summary>
        ///  BOOK_INQUIRY のフィールドの SELECT 条件としての選択状態 
        /// </summary>
        private bool _BOOK_INQUIRYSelectFlag;

        /// <summary>
        ///  ロードまたは更新時点の値 (UPDATE の WHERE 条件用)
        /// </summary>
        private string _USER_IDOrg;
        /// <summary>
        /// Unlike _BOOK_CD, this is nullable. It stays null until KeepOriginal runs, so Update's ??
        /// can fall back to the current BOOK_CD. A stored 0 is kept as 0, not treated as missing.
        /// </summary>
        private int? _BOOK_CDOrg;
        private string _BOOK_EDITINGOrg;
        private string _BOOK_INQUIRYOrg;

        #endregion

        #region コンストラクター

        /// <summary>
        ///  ITEM_BOOK_AUTHORITY_TB のコンストラクター
        /// </summary>
        public clsITEM_BOOK_AUTHORITY_TB()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        ///  USER_ID のプロパティ
        /// </summary>
        public string USER_ID
        {
            get
            {
                return _USER_ID;
            }
            set
            {
                // Any assignment, including null, sets the flag, and nothing clears it, so USER_ID
                // remains a filter for the life of the object.
                _USER_IDSelectFlag = true;
                _USER_ID = value;
                this.RaisePropertyChangedEvent("USER_ID");
            }
        }

        /// <summary>
        ///  BOOK_CD のプロパティ
        /// </summary>
        public int BOOK_CD
        {
            get
            {
                return _BOOK_CD;
            }
            set
            {
                // Before any assignment BOOK_CD reads 0 and is not a filter. Once it is assigned,
                // even BOOK_CD = 0 makes Select require BOOK_CD = 0.
                _BOOK_CDSelectFlag = true;
                _BOOK_CD = value;
                this.RaisePropertyChangedEvent("BOOK_CD");
            }
        }

        /// <summary>
        ///  BOOK_EDITING のプロパティ
        /// </summary>
        public string BOOK_EDITING
        {
            get
            {
                return _BOOK_EDITING;
            }
            set
            {
                _BOOK_EDITINGSelectFlag = true;
                _BOOK_EDITING = value;
                this.RaisePropertyChangedEvent("BOOK_EDITING");
            }
        }

        /// <summary>
        ///  BOOK_INQUIRY のプロパティ
        /// </summary>
        public string BOOK_INQUIRY
        {
            get
            {
                return _BOOK_INQUIRY;
            }
            set
            {
                _BOOK_INQUIRYSelectFlag = true;
                _BOOK_INQUIRY = value;
                this.RaisePropertyChangedEvent("BOOK_INQUIRY");
            }
        }

        /// <summary>
        ///  プロパティ
        /// </summary>
        public string QuaryLog_ { get; set; }
        #endregion

        #region メソッド

        /// <summary>
        ///  コマンドにパラメーターを追加
        /// </summary>
        /// <param name="cmd"> 追加先のコマンド </param>
        /// <param name="name"> パラメーター名 </param>
        /// <param name="value"> 値 </param>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            // Null strings are bound as '' rather than DBNull. BOOK_CD is a boxed int, so it never
            // takes this fallback.
            param.Value = value ?? string.Empty;
            cmd.Parameters.Add(param);
        }

        /// <summary>
        ///  現在の値を UPDATE の WHERE 条件用に保持
        /// </summary>
        private void KeepOriginal()
        {
            _USER_IDOrg = _USER_ID;
            // Storing the int into int? means _BOOK_CDOrg is never null after the first call.
            // Callers invoke this only once the fields match a stored row.
            _BOOK_CDOrg = _BOOK_CD;
            _BOOK_EDITINGOrg = _BOOK_EDITING;
            _BOOK_INQUIRYOrg = _BOOK_INQUIRY;
        }

        /// <summary>
        ///  SELECT 条件のパラメーターを追加
        /// </summary>
        /// <param name="cmd"> 追加先のコマンド </param>
        private void AddSelectParameters(IDbCommand cmd)
        {
            // Must bind exactly the parameters, under the same flags, that Select and SelectOwn
            // reference in their WHERE clauses. A mismatch leaves a placeholder unbound or a
            // parameter unused.
            if (_USER_IDSelectFlag == true)
            {
                AddParameter(cmd, "@USER_ID", _USER_ID);
            }
            if (_BOOK_CDSelectFlag == true)
            {
                AddParameter(cmd, "@BOOK_CD", _BOOK_CD);
            }
            if (_BOOK_EDITINGSelectFlag == true)
            {
                AddParameter(cmd, "@BOOK_EDITING", _BOOK_EDITING);
            }
            if (_BOOK_INQUIRYSelectFlag == true)
            {
                AddParameter(cmd, "@BOOK_INQUIRY", _BOOK_INQUIRY);
            }
        }

        /// <summary>
        ///  DataTable を SELECT で作成し返却
        /// </summary>
        /// <returns> DataTable を返却 </returns>
        public DataTable Select()
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlCmd = "SELECT USER_ID,BOOK_CD,BOOK_EDITING,BOOK_INQUIRY FROM ITEM_BOOK_AUTHORITY_TB ";
                // With no property assigned, the query stays WHERE 1=1 and returns the whole
                // table. After setting USER_ID and BOOK_CD = 5, it appends AND USER_ID = @USER_ID
                // AND BOOK_CD = @BOOK_CD.
                string strWhere = "WHERE 1=1";

                if (_USER_IDSelectFlag == true)
                {
                    strWhere = strWhere + " AND USER_ID = @USER_ID";
                }
                if (_BOOK_CDSelectFlag == true)
                {
                    strWhere = strWhere + " AND BOOK_CD = @BOOK_CD";
                }
                if (_BOOK_EDITINGSelectFlag == true)
                {
                    strWhere = strWhere + " AND BOOK_EDITING = @BOOK_EDITING";
                }
                if (_BOOK_INQUIRYSelectFlag == true)
                {
                    strWhere = strWhere + " AND BOOK_INQUIRY = @BOOK_INQUIRY";
                }

                DbDataAdapter adapter = ConnectionManager.get_adapter(sqlCmd + strWhere);
                AddSelectParameters(adapter.SelectCommand);
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Only the message survives; callers lose the original exception type, inner
                // exception and stack trace.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  DataTable を SELECT で取りフィールドにロードし, 該当の件数を返却
        /// </summary>
        /// <returns> 該当の件数を返却 </returns>
        public int SelectOwn()
        {
            DataTable dt = new DataTable();
            try
            {
                string sqlCmd = "SELECT USER_ID,BOOK_CD,BOOK_EDITING,BOOK_INQUIRY FROM ITEM_BOOK_AUTHORITY_TB ";
                string strWhere = "WHERE 1=1";

                if (_USER_IDSelectFlag == true)
                {
                    strWhere = strWhere + " AND USER_ID = @USER_ID";
                }
                if (_BOOK_CDSelectFlag == true)
                {
                    strWhere = strWhere + " AND BOOK_CD = @BOOK_CD";
                }
                if (_BOOK_EDITINGSelectFlag == true)
                {
                    strWhere = strWhere + " AND BOOK_EDITING = @BOOK_EDITING";
                }
                if (_BOOK_INQUIRYSelectFlag == true)
                {
                    strWhere = strWhere + " AND BOOK_INQUIRY = @BOOK_INQUIRY";
                }

                DbDataAdapter adapter = ConnectionManager.get_adapter(sqlCmd + strWhere);
                AddSelectParameters(adapter.SelectCommand);
                adapter.Fill(dt);

                // Every matching row overwrites the fields and originals in turn, so the object
                // keeps the last row returned. With no match the fields stay as they were and 0 is
                // returned. Select flags are left unchanged.
                foreach (DataRow dr in dt.Select())
                {

                    _USER_ID = System.Convert.ToString(dr[0]);
                    // Convert.ToInt32 throws InvalidCastException on a NULL (DBNull) BOOK_CD,
                    // which surfaces as the rethrown Exception. NULL text columns read back as ''.
                    _BOOK_CD = System.Convert.ToInt32(dr[1]);
                    _BOOK_EDITING = System.Convert.ToString(dr[2]);
                    _BOOK_INQUIRY = System.Convert.ToString(dr[3]);
                    KeepOriginal();
                }

                return dt.Rows.Count;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  インサートで, データベース ITEM_BOOK_AUTHORITY_TB へデータを書出し
        /// </summary>
        /// <returns> bool 書出の状態 </returns>
        public bool Insert()
        {
            try
            {
                string sqlCmd = "INSERT INTO ITEM_BOOK_AUTHORITY_TB ( USER_ID,BOOK_CD,BOOK_EDITING,BOOK_INQUIRY ) VALUES ( @USER_ID,@BOOK_CD,@BOOK_EDITING,@BOOK_INQUIRY ) ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                AddParameter(cmd, "@USER_ID", USER_ID);
                AddParameter(cmd, "@BOOK_CD", BOOK_CD);
                AddParameter(cmd, "@BOOK_EDITING", BOOK_EDITING);
                AddParameter(cmd, "@BOOK_INQUIRY", BOOK_INQUIRY);
                cmd.ExecuteNonQuery();
                // Snapshots the inserted values, so a later Update on this object finds this row.
                KeepOriginal();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  テキスト文 line と区切り文字 delimiter から ITEM_BOOK_AUTHORITY_TB へ書出し
        /// </summary>
        /// <returns> bool 書出の状態 </returns>
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // Fields are positional: 'u1,12,E,Q' with ',' sets USER_ID 'u1', BOOK_CD 12,
                // BOOK_EDITING 'E' and BOOK_INQUIRY 'Q'. Fewer than four fields throws
                // IndexOutOfRangeException; extra fields are ignored.
                string[] from = line.Split(delimiter);
                USER_ID = from[0];
                // A non-numeric or empty second field makes Convert.ToInt32 throw FormatException
                // after USER_ID is already set and flagged. The object is then left partly filled
                // and nothing is inserted.
                BOOK_CD = System.Convert.ToInt32(from[1]);
                BOOK_EDITING = from[2];
                BOOK_INQUIRY = from[3];
                // Insert returns true or throws, so its result is not checked. All four columns
                // are now flagged as filters for later Select calls on this object.
                Insert();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  アップデートで, データベース ITEM_BOOK_AUTHORITY_TB へデータを書出し
        /// </summary>
        /// <returns> int アップデートの行数 </returns>
        public int Update()
        {
            try
            {
                // WHERE uses the values held when the row was last loaded or updated (the current
                // values if never loaded). The returned count is the number of rows matched.
                string sqlCmd = "UPDATE ITEM_BOOK_AUTHORITY_TB SET USER_ID = @USER_ID,BOOK_CD = @BOOK_CD,BOOK_EDITING = @BOOK_EDITING,BOOK_INQUIRY = @BOOK_INQUIRY WHERE USER_ID = @ORG_USER_ID AND BOOK_CD = @ORG_BOOK_CD AND BOOK_EDITING = @ORG_BOOK_EDITING AND BOOK_INQUIRY = @ORG_BOOK_INQUIRY  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                AddParameter(cmd, "@USER_ID", USER_ID);
                AddParameter(cmd, "@BOOK_CD", BOOK_CD);
                AddParameter(cmd, "@BOOK_EDITING", BOOK_EDITING);
                AddParameter(cmd, "@BOOK_INQUIRY", BOOK_INQUIRY);
                // Example: SelectOwn loads USER_ID 'u1' and BOOK_CD 3, then the caller sets
                // BOOK_CD = 4. The statement sets BOOK_CD 4 where USER_ID = 'u1' AND BOOK_CD = 3.
                // Without a snapshot, each ?? uses the current value, so the WHERE compares
                // against the new values.
                AddParameter(cmd, "@ORG_USER_ID", _USER_IDOrg ?? USER_ID);
                AddParameter(cmd, "@ORG_BOOK_CD", _BOOK_CDOrg ?? BOOK_CD);
                AddParameter(cmd, "@ORG_BOOK_EDITING", _BOOK_EDITINGOrg ?? BOOK_EDITING);
                AddParameter(cmd, "@ORG_BOOK_INQUIRY", _BOOK_INQUIRYOrg ?? BOOK_INQUIRY);
                int count = cmd.ExecuteNonQuery();
                // Originals advance only when a row matched. On 0 the key is unchanged and the
                // same call can be retried. Duplicate rows matching the old key are all updated
                // and all counted.
                if (count > 0)
                {
                    KeepOriginal();
                }
                return count;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  テーブル ITEM_BOOK_AUTHORITY_TB の削除
        /// </summary>
        /// <returns> bool 削除の状態 </returns>
        public bool Delete()
        {
            try
            {
                // Matches on the current values, not the originals, and removes every row equal in
                // all four columns. Returns true even when no row matched.
                string sqlCmd = "DELETE FROM ITEM_BOOK_AUTHORITY_TB WHERE USER_ID = @USER_ID AND BOOK_CD = @BOOK_CD AND BOOK_EDITING = @BOOK_EDITING AND BOOK_INQUIRY = @BOOK_INQUIRY  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                AddParameter(cmd, "@USER_ID", USER_ID);
                AddParameter(cmd, "@BOOK_CD", BOOK_CD);
                AddParameter(cmd, "@BOOK_EDITING", BOOK_EDITING);
                AddParameter(cmd, "@BOOK_INQUIRY", BOOK_INQUIRY);
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  テーブル ITEM_BOOK_AUTHORITY_TB のレコード消去
        /// </summary>
        public static void TableClear()
        {
            try
            {
                // Removes all rows but keeps the table definition.
                string sqlCmd = "DELETE FROM ITEM_BOOK_AUTHORITY_TB ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  DataRow から ITEM_BOOK_AUTHORITY_TB を作成
        /// </summary>
        /// <param name="dr"> DataRow からインスタンスを作成し返却 </param>
        /// <returns> 作成したインスタンスを返却 </returns>
        public static clsITEM_BOOK_AUTHORITY_TB Create(DataRow dr)
        {
            try
            {
                clsITEM_BOOK_AUTHORITY_TB retTable = new clsITEM_BOOK_AUTHORITY_TB();
                retTable._USER_ID = System.Convert.ToString(dr[0]);
                // Columns are read by position 0 to 3, in the order Select returns them. A NULL
                // BOOK_CD makes Convert.ToInt32, and so Create, throw.
                retTable._BOOK_CD = System.Convert.ToInt32(dr[1]);
                retTable._BOOK_EDITING = System.Convert.ToString(dr[2]);
                retTable._BOOK_INQUIRY = System.Convert.ToString(dr[3]);
                // The instance has its originals set but no select flags, so Update targets this
                // row while Select on it returns the whole table.
                retTable.KeepOriginal();
                return retTable;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  ITEM_BOOK_AUTHORITY_TBを複製
        /// </summary>
        /// <returns> 複製したインスタンスを返却 </returns>
        public clsITEM_BOOK_AUTHORITY_TB Clone()
        {
            try
            {
                // Copies only the four values. The clone has no flags and no originals, so its
                // Update uses its current values on both sides and its Select returns every row.
                clsITEM_BOOK_AUTHORITY_TB cloneTable = new clsITEM_BOOK_AUTHORITY_TB();
                cloneTable._USER_ID = this._USER_ID;
                cloneTable._BOOK_CD = this._BOOK_CD;
                cloneTable._BOOK_EDITING = this._BOOK_EDITING;
                cloneTable._BOOK_INQUIRY = this._BOOK_INQUIRY;
                return cloneTable;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  テーブル ITEM_BOOK_AUTHORITY_TB の作成
        /// </summary>
        /// <returns> int テーブル作成の行数 </returns>
        public static int TableCreate()
        {
            try
            {
                // USER_ID, BOOK_EDITING and BOOK_INQUIRY are fixed-length NChar(10), so on SQL
                // Server shorter values are stored padded with spaces and read back padded by
                // SelectOwn and Create.
                string sqlCmd = "CREATE TABLE ITEM_BOOK_AUTHORITY_TB (  USER_ID NChar(10),  BOOK_CD Int,  BOOK_EDITING NChar(10),  BOOK_INQUIRY NChar(10) ) ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  テーブル ITEM_BOOK_AUTHORITY_TB の作成(MariaDB用)
        /// </summary>
        /// <returns> int テーブル作成の行数 </returns>
        public static int TableCreate_MariaDB()
        {
            try
            {
                // Same layout as TableCreate, with Char(10) in place of NChar(10). The rest of the
                // class issues identical SQL for either database.
                string sqlCmd = "CREATE TABLE ITEM_BOOK_AUTHORITY_TB (  USER_ID Char(10),  BOOK_CD Int,  BOOK_EDITING Char(10),  BOOK_INQUIRY Char(10) ) ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  テーブル ITEM_BOOK_AUTHORITY_TB を削除
        /// </summary>
        /// <returns> int テーブル削除の行数 </returns>
        public static int TableDelete()
        {
            try
            {
                // Drops the table itself, so instance methods fail until one of the TableCreate
                // methods runs again.
                string sqlCmd = "DROP TABLE ITEM_BOOK_AUTHORITY_TB";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        #endregion
    }
}
