/*
 * Maps one row of INST_CALC_TXT_TB (REF_DT, INSTRUMENT_ID, INST_TXT, all strings) to an object and
 * runs SQL for it through ConnectionManager. Assigning a property stores the value and also marks
 * that column as a SELECT filter, so Select and SelectOwn compare only the columns that were
 * assigned. SelectOwn, Insert, Create and a successful Update copy the current values into the
 * *Org fields, and Update uses those as its WHERE key. Static methods create, drop or empty the
 * table. Every method rethrows failures as a plain Exception carrying only the message.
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
    ///  テーブル定義書　INST_CALC_TXT_TB のアクセサクラス
    /// </summary>
    public class clsINST_CALC_TXT_TB : INotifyPropertyChanged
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
            // Only the property setters raise this event; SelectOwn, Create and Clone write the
            // backing fields directly and raise nothing.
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
        ///  REF_DT のフィールド
        /// </summary>
        private string _REF_DT;
        /// <summary>
        ///  REF_DT のフィールドの SELECT 条件としての選択状態 
        /// </summary>
        private bool _REF_DTSelectFlag;

        /// <summary>
        ///  INSTRUMENT_ID のフィールド
        /// </summary>
        private string _INSTRUMENT_ID;
        /// <summary>
        ///  INSTRUMENT_ID のフィールドの SELECT 条件としての選択状態 
        /// </summary>
        private bool _INSTRUMENT_IDSelectFlag;

        /// <summary>
        ///  INST_TXT のフィールド
        /// </summary>
        private string _INST_TXT;
        /// <summary>
        ///  INST_TXT のフィールドの SELECT 条件としての選択状態 
        /// </summary>
        private bool _INST_TXTSelectFlag;

        /// <summary>
        ///  ロードまたは更新時点の値 (UPDATE の WHERE 条件用)
        /// </summary>
        private string _REF_DTOrg;
        /// <summary>
        /// Like _REF_DTOrg, these stay null until KeepOriginal runs, and until then Update falls
        /// back to the current property value.
        /// </summary>
        private string _INSTRUMENT_IDOrg;
        private string _INST_TXTOrg;

        #endregion

        #region コンストラクター

        /// <summary>
        ///  INST_CALC_TXT_TB のコンストラクター
        /// </summary>
        public clsINST_CALC_TXT_TB()
        {
        }

        #endregion

        #region プロパティ

        /// <summary>
        ///  REF_DT のプロパティ
        /// </summary>
        public string REF_DT
        {
            get
            {
                return _REF_DT;
            }
            set
            {
                // The flag is set by any assignment, including null or an empty string, and
                // nothing in the class clears it, so the column stays a filter for the life of the
                // object. Setting REF_DT = null filters on REF_DT = '' because AddParameter binds
                // null as an empty string.
                _REF_DTSelectFlag = true;
                _REF_DT = value;
                this.RaisePropertyChangedEvent("REF_DT");
            }
        }

        /// <summary>
        ///  INSTRUMENT_ID のプロパティ
        /// </summary>
        public string INSTRUMENT_ID
        {
            get
            {
                return _INSTRUMENT_ID;
            }
            set
            {
                _INSTRUMENT_IDSelectFlag = true;
                _INSTRUMENT_ID = value;
                this.RaisePropertyChangedEvent("INSTRUMENT_ID");
            }
        }

        /// <summary>
        ///  INST_TXT のプロパティ
        /// </summary>
        public string INST_TXT
        {
            get
            {
                return _INST_TXT;
            }
            set
            {
                // INST_TXT is matched with LIKE rather than =, so its bound value passes through
                // ConvertUtil.EscapeLike in AddSelectParameters, Update and Delete.
                _INST_TXTSelectFlag = true;
                _INST_TXT = value;
                this.RaisePropertyChangedEvent("INST_TXT");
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
            // Null is bound as an empty string, not DBNull, so an unset column is written, matched
            // and deleted as ''. For example, Insert with INST_TXT never set stores '' in that
            // column.
            param.Value = value ?? string.Empty;
            cmd.Parameters.Add(param);
        }

        /// <summary>
        ///  現在の値を UPDATE の WHERE 条件用に保持
        /// </summary>
        private void KeepOriginal()
        {
            // Snapshots the current values as the key for the next Update. It must run only once
            // the fields reflect the stored row, which is why SelectOwn, Insert, Create and a
            // successful Update call it.
            _REF_DTOrg = _REF_DT;
            _INSTRUMENT_IDOrg = _INSTRUMENT_ID;
            _INST_TXTOrg = _INST_TXT;
        }

        /// <summary>
        ///  SELECT 条件のパラメーターを追加
        /// </summary>
        /// <param name="cmd"> 追加先のコマンド </param>
        private void AddSelectParameters(IDbCommand cmd)
        {
            // Adds parameters under the same flags as the clauses that Select and SelectOwn
            // append. A flag tested in one place but not the other would leave a placeholder
            // unbound or a parameter unused.
            if (_REF_DTSelectFlag == true)
            {
                AddParameter(cmd, "@REF_DT", _REF_DT);
            }
            if (_INSTRUMENT_IDSelectFlag == true)
            {
                AddParameter(cmd, "@INSTRUMENT_ID", _INSTRUMENT_ID);
            }
            if (_INST_TXTSelectFlag == true)
            {
                AddParameter(cmd, "@INST_TXT", ConvertUtil.EscapeLike(_INST_TXT));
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
                string sqlCmd = "SELECT REF_DT,INSTRUMENT_ID,INST_TXT FROM INST_CALC_TXT_TB ";
                // WHERE 1=1 lets each filter be appended as ' AND ...'. With no property set, the
                // query returns the whole table. With REF_DT and INST_TXT set, the clause is WHERE
                // 1=1 AND REF_DT = @REF_DT AND INST_TXT LIKE @INST_TXT ESCAPE '!'.
                string strWhere = "WHERE 1=1";

                if (_REF_DTSelectFlag == true)
                {
                    strWhere = strWhere + " AND REF_DT = @REF_DT";
                }
                if (_INSTRUMENT_IDSelectFlag == true)
                {
                    strWhere = strWhere + " AND INSTRUMENT_ID = @INSTRUMENT_ID";
                }
                if (_INST_TXTSelectFlag == true)
                {
                    // '!' is declared as the escape character, so ConvertUtil.EscapeLike must
                    // escape with '!' for this clause to match as written.
                    strWhere = strWhere + " AND INST_TXT LIKE @INST_TXT ESCAPE '!'";
                }

                DbDataAdapter adapter = ConnectionManager.get_adapter(sqlCmd + strWhere);
                AddSelectParameters(adapter.SelectCommand);
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Only the message is kept, so callers get a plain Exception without the original
                // type, inner exception or stack trace.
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
                string sqlCmd = "SELECT REF_DT,INSTRUMENT_ID,INST_TXT FROM INST_CALC_TXT_TB ";
                string strWhere = "WHERE 1=1";

                if (_REF_DTSelectFlag == true)
                {
                    strWhere = strWhere + " AND REF_DT = @REF_DT";
                }
                if (_INSTRUMENT_IDSelectFlag == true)
                {
                    strWhere = strWhere + " AND INSTRUMENT_ID = @INSTRUMENT_ID";
                }
                if (_INST_TXTSelectFlag == true)
                {
                    strWhere = strWhere + " AND INST_TXT LIKE @INST_TXT ESCAPE '!'";
                }

                DbDataAdapter adapter = ConnectionManager.get_adapter(sqlCmd + strWhere);
                AddSelectParameters(adapter.SelectCommand);
                adapter.Fill(dt);

                // Each matching row overwrites the fields and the held originals in turn, so with
                // several matches the object ends up holding the last row. With no match the
                // fields are unchanged and 0 is returned. The select flags are not touched.
                foreach (DataRow dr in dt.Select())
                {

                    // Convert.ToString turns a DBNull column into an empty string, so a NULL in
                    // the database reads back as ''.
                    _REF_DT = System.Convert.ToString(dr[0]);
                    _INSTRUMENT_ID = System.Convert.ToString(dr[1]);
                    _INST_TXT = System.Convert.ToString(dr[2]);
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
        ///  インサートで, データベース INST_CALC_TXT_TB へデータを書出し
        /// </summary>
        /// <returns> bool 書出の状態 </returns>
        public bool Insert()
        {
            try
            {
                string sqlCmd = "INSERT INTO INST_CALC_TXT_TB ( REF_DT,INSTRUMENT_ID,INST_TXT ) VALUES ( @REF_DT,@INSTRUMENT_ID,@INST_TXT ) ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                AddParameter(cmd, "@REF_DT", REF_DT);
                AddParameter(cmd, "@INSTRUMENT_ID", INSTRUMENT_ID);
                AddParameter(cmd, "@INST_TXT", INST_TXT);
                cmd.ExecuteNonQuery();
                // The inserted values become the originals, so a following Update on this object
                // targets the row just inserted.
                KeepOriginal();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  テキスト文 line と区切り文字 delimiter から INST_CALC_TXT_TB へ書出し
        /// </summary>
        /// <returns> bool 書出の状態 </returns>
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // Fields are taken by position: 'A,B,C' with ',' gives REF_DT 'A', INSTRUMENT_ID
                // 'B' and INST_TXT 'C'. Fewer than three fields throws IndexOutOfRangeException
                // after the earlier properties are already set. Fields past the third are ignored.
                string[] from = line.Split(delimiter);
                REF_DT = from[0];
                INSTRUMENT_ID = from[1];
                INST_TXT = from[2];
                // Assigning through the setters flags all three columns as filters for any later
                // Select on this object. Insert either returns true or throws, so its result is
                // not checked.
                Insert();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  アップデートで, データベース INST_CALC_TXT_TB へデータを書出し
        /// </summary>
        /// <returns> int アップデートの行数 </returns>
        public int Update()
        {
            try
            {
                // WHERE uses the values held when the row was last loaded or updated (the current
                // values if never loaded). The returned count is the number of rows matched.
                string sqlCmd = "UPDATE INST_CALC_TXT_TB SET REF_DT = @REF_DT,INSTRUMENT_ID = @INSTRUMENT_ID,INST_TXT = @INST_TXT WHERE REF_DT = @ORG_REF_DT AND INSTRUMENT_ID = @ORG_INSTRUMENT_ID AND INST_TXT LIKE @ORG_INST_TXT ESCAPE '!'  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                AddParameter(cmd, "@REF_DT", REF_DT);
                AddParameter(cmd, "@INSTRUMENT_ID", INSTRUMENT_ID);
                AddParameter(cmd, "@INST_TXT", INST_TXT);
                // Example: SelectOwn loads REF_DT 'A', then the caller sets REF_DT to 'B'. The
                // statement sets 'B' where REF_DT = 'A'. If nothing was ever loaded, the current
                // values appear on both sides.
                AddParameter(cmd, "@ORG_REF_DT", _REF_DTOrg ?? REF_DT);
                AddParameter(cmd, "@ORG_INSTRUMENT_ID", _INSTRUMENT_IDOrg ?? INSTRUMENT_ID);
                AddParameter(cmd, "@ORG_INST_TXT", ConvertUtil.EscapeLike(_INST_TXTOrg ?? INST_TXT));
                int count = cmd.ExecuteNonQuery();
                // The originals move only when a row matched. After a count of 0 the object still
                // carries the old key, so the same call can be repeated.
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
        ///  テーブル INST_CALC_TXT_TB の削除
        /// </summary>
        /// <returns> bool 削除の状態 </returns>
        public bool Delete()
        {
            try
            {
                // Delete matches on the current values, not the held originals, so changing a
                // property after loading changes which rows are removed. Every matching row is
                // deleted, and true is returned even when none matched.
                string sqlCmd = "DELETE FROM INST_CALC_TXT_TB WHERE REF_DT = @REF_DT AND INSTRUMENT_ID = @INSTRUMENT_ID AND INST_TXT LIKE @INST_TXT ESCAPE '!'  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                AddParameter(cmd, "@REF_DT", REF_DT);
                AddParameter(cmd, "@INSTRUMENT_ID", INSTRUMENT_ID);
                AddParameter(cmd, "@INST_TXT", ConvertUtil.EscapeLike(INST_TXT));
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  テーブル INST_CALC_TXT_TB のレコード消去
        /// </summary>
        public static void TableClear()
        {
            try
            {
                // Removes every row but keeps the table. This is the same statement that the
                // instance method DeleteAll runs.
                string sqlCmd = "DELETE FROM INST_CALC_TXT_TB ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  DataRow から INST_CALC_TXT_TB を作成
        /// </summary>
        /// <param name="dr"> DataRow からインスタンスを作成し返却 </param>
        /// <returns> 作成したインスタンスを返却 </returns>
        public static clsINST_CALC_TXT_TB Create(DataRow dr)
        {
            try
            {
                clsINST_CALC_TXT_TB retTable = new clsINST_CALC_TXT_TB();
                retTable._REF_DT = System.Convert.ToString(dr[0]);
                retTable._INSTRUMENT_ID = System.Convert.ToString(dr[1]);
                retTable._INST_TXT = System.Convert.ToString(dr[2]);
                // The new instance has its originals set but no select flags. Its Update therefore
                // targets the row it came from, while its Select returns the whole table.
                retTable.KeepOriginal();
                return retTable;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  INST_CALC_TXT_TBを複製
        /// </summary>
        /// <returns> 複製したインスタンスを返却 </returns>
        public clsINST_CALC_TXT_TB Clone()
        {
            try
            {
                // Only the three values are copied. The clone has no flags and no originals, so
                // its Update uses the current values on both sides and its Select returns every
                // row.
                clsINST_CALC_TXT_TB cloneTable = new clsINST_CALC_TXT_TB();
                cloneTable._REF_DT = this._REF_DT;
                cloneTable._INSTRUMENT_ID = this._INSTRUMENT_ID;
                cloneTable._INST_TXT = this._INST_TXT;
                return cloneTable;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  テーブル INST_CALC_TXT_TB の作成
        /// </summary>
        /// <returns> int テーブル作成の行数 </returns>
        public static int TableCreate()
        {
            try
            {
                // INSTRUMENT_ID is fixed-length NChar(12), so on SQL Server shorter values are
                // stored space-padded and read back padded. INST_TXT is Text, which the statements
                // above compare with LIKE.
                string sqlCmd = "CREATE TABLE INST_CALC_TXT_TB (  REF_DT NVarChar(8),  INSTRUMENT_ID NChar(12),  INST_TXT Text ) ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  テーブル INST_CALC_TXT_TB の作成(MariaDB用)
        /// </summary>
        /// <returns> int テーブル作成の行数 </returns>
        public static int TableCreate_MariaDB()
        {
            try
            {
                // The layout matches TableCreate except that INSTRUMENT_ID is Char(12). The rest
                // of the class issues the same SQL for either database.
                string sqlCmd = "CREATE TABLE INST_CALC_TXT_TB (  REF_DT NVarChar(8),  INSTRUMENT_ID Char(12),  INST_TXT Text ) ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  テーブル INST_CALC_TXT_TB を削除
        /// </summary>
        /// <returns> int テーブル削除の行数 </returns>
        public static int TableDelete()
        {
            try
            {
                // Drops the table itself, so every query here fails until a TableCreate method
                // runs again.
                string sqlCmd = "DROP TABLE INST_CALC_TXT_TB";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        ///  テーブル INST_CALC_TXT_TB のレコードを消去
        /// </summary>
        /// <returns> bool 消去の状態 </returns>
        public bool DeleteAll()
        {
            try
            {
                // Runs the same statement as TableClear, as an instance method that returns true;
                // this object's fields are left as they were.
                string sqlCmd = "DELETE FROM INST_CALC_TXT_TB ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sqlCmd);
                cmd.ExecuteNonQuery();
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
