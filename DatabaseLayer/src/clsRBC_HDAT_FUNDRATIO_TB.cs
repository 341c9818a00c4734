/*
 * Maps one row of the RBC_HDAT_FUNDRATIO_TB table onto an object whose six properties mirror its
 * columns. It runs SELECT, INSERT, UPDATE and DELETE statements, plus table create, clear and
 * drop, through commands and adapters obtained from ConnectionManager. Assigning a property raises
 * PropertyChanged and also marks that column as a search filter, which Select and SelectOwn turn
 * into equality conditions. A private snapshot, _original, holds the row as last loaded or written
 * by SelectOwn, Create, Insert or a successful Update, and Update uses it to find the row to
 * change. Each database method wraps a failure in a plain Exception that carries only the original
 * message.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.ComponentModel;

namespace DatabaseLayer
{
    /// <summary>
    /// RBC_HDAT_FUNDRATIO_TB
    /// </summary>
    public class clsRBC_HDAT_FUNDRATIO_TB : INotifyPropertyChanged
    {
        //--------------------------//
        //  INotifyPropertyChanged  //
        //コレクションクラスのEventHandlerと被るので、_PropertyChangedとしておく
        //--------------------------//
        event PropertyChangedEventHandler _PropertyChanged;
        /// <summary>
        /// Explicit accessors route subscriptions to the private _PropertyChanged field, which
        /// RaisePropertyChangedEvent reads; objects made by Clone or Create start with no
        /// subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged { add { _PropertyChanged += value; } remove { _PropertyChanged -= value; } }

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Copying the delegate to a local before the null check means a handler removed on
            // another thread between the check and the call cannot turn the call into a null
            // dereference.
            PropertyChangedEventHandler temp = _PropertyChanged;
            if (temp != null)
            {
                temp(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        //--------------//   
        //  プロパティ  //
        //--------------//     
        public static SqlConnection SqlConnection_ { get; set; }
        public static SqlTransaction SqlTransaction_ { get; set; }

        string _REF_DT;
        /// <summary>
        /// Set to true by the REF_DT setter and never cleared; Select, SelectOwn and
        /// AddSelectParameters add an equality condition on the column only while its flag is true,
        /// and each column below follows the same pattern.
        /// </summary>
        bool _REF_DTSelectFlag;
        public string REF_DT
        {
            get { return _REF_DT; }
            // Every assignment, even of the same value or of null, marks the column as a filter
            // and raises PropertyChanged; Create, Clone and SelectOwn write the backing field
            // directly, so neither happens there.
            set { _REF_DT = value; _REF_DTSelectFlag = true; RaisePropertyChangedEvent("REF_DT"); }
        }

        string _FUND_CD;
        bool _FUND_CDSelectFlag;
        public string FUND_CD
        {
            get { return _FUND_CD; }
            set { _FUND_CD = value; _FUND_CDSelectFlag = true; RaisePropertyChangedEvent("FUND_CD"); }
        }

        string _FUND_NM;
        bool _FUND_NMSelectFlag;
        public string FUND_NM
        {
            get { return _FUND_NM; }
            set { _FUND_NM = value; _FUND_NMSelectFlag = true; RaisePropertyChangedEvent("FUND_NM"); }
        }

        string _STOCK_RATIO_TYP;
        bool _STOCK_RATIO_TYPSelectFlag;
        public string STOCK_RATIO_TYP
        {
            get { return _STOCK_RATIO_TYP; }
            set { _STOCK_RATIO_TYP = value; _STOCK_RATIO_TYPSelectFlag = true; RaisePropertyChangedEvent("STOCK_RATIO_TYP"); }
        }

        /// <summary>
        /// Defaults to 0, so Insert sends 0 when STOCK_RATIO was never assigned; as a filter it is
        /// compared with exact floating-point equality in SQL.
        /// </summary>
        double _STOCK_RATIO;
        bool _STOCK_RATIOSelectFlag;
        public double STOCK_RATIO
        {
            get { return _STOCK_RATIO; }
            set { _STOCK_RATIO = value; _STOCK_RATIOSelectFlag = true; RaisePropertyChangedEvent("STOCK_RATIO"); }
        }

        string _INSERT_TIME;
        bool _INSERT_TIMESelectFlag;
        public string INSERT_TIME
        {
            get { return _INSERT_TIME; }
            set { _INSERT_TIME = value; _INSERT_TIMESelectFlag = true; RaisePropertyChangedEvent("INSERT_TIME"); }
        }

        /// <remarks>
        /// 最後に遂行したクエリ
        /// </remarks>
        public String QuaryLog_ { get; set; }

        // Values of the row as last loaded or saved; Update uses them to find that row.
        clsRBC_HDAT_FUNDRATIO_TB _original;

        //------------//
        //  メソッド  //
        //------------//  

        /// <summary>
        /// パラメータ追加
        /// </summary>
        static void AddParameter(System.Data.IDbCommand cmd, string name, object value)
        {
            System.Data.IDbDataParameter p = cmd.CreateParameter();
            p.ParameterName = name;
            // A null value is sent as an empty string, so a string column never assigned is
            // written as '' and, in a WHERE clause, matches only '' and not SQL NULL.
            p.Value = value ?? string.Empty;
            cmd.Parameters.Add(p);
        }

        /// <summary>
        /// 全件検索
        /// </summary>
        /// <remarks>
        /// このオブジェクトのプロパティでフィルタした
        /// </remarks>
        public DataTable Select()
        {
            //結果用のデータテーブル
            DataTable dt = new DataTable();
            try
            {
                //SELECT文を作成
                string sql = "SELECT REF_DT,FUND_CD,FUND_NM,STOCK_RATIO_TYP,STOCK_RATIO,INSERT_TIME FROM RBC_HDAT_FUNDRATIO_TB ";

                //WHERE文を作成
                string where = "WHERE 1=1";
                // Starting from "WHERE 1=1" lets every condition begin with AND; with only FUND_CD
                // and STOCK_RATIO assigned the text becomes "WHERE 1=1 AND FUND_CD = @FUND_CD AND
                // STOCK_RATIO = @STOCK_RATIO", and with no flag set every row is returned.
                if (_REF_DTSelectFlag)
                {
                    where = where + " AND REF_DT = @REF_DT";
                }
                if (_FUND_CDSelectFlag)
                {
                    where = where + " AND FUND_CD = @FUND_CD";
                }
                if (_FUND_NMSelectFlag)
                {
                    where = where + " AND FUND_NM = @FUND_NM";
                }
                if (_STOCK_RATIO_TYPSelectFlag)
                {
                    where = where + " AND STOCK_RATIO_TYP = @STOCK_RATIO_TYP";
                }
                if (_STOCK_RATIOSelectFlag)
                {
                    where = where + " AND STOCK_RATIO = @STOCK_RATIO";
                }
                if (_INSERT_TIMESelectFlag)
                {
                    where = where + " AND INSERT_TIME = @INSERT_TIME";
                }
                
                //Do Not Delete
                System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(sql + where);
                // Binds a parameter for exactly the flags tested above, so every placeholder in
                // the WHERE text receives a value.
                AddSelectParameters(adapter.SelectCommand);
                //SQL作成終了

                //アダプターがとってきたデータをデータテーブルに格納
                adapter.Fill(dt);
                // One DataRow per match, with columns in the SELECT order that Create reads by
                // position.
                return dt;
            }
            catch (Exception ex)
            {

                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
    }

        /// <summary>
        /// 検索条件のパラメータをセット
        /// </summary>
        void AddSelectParameters(System.Data.IDbCommand cmd)
        {
            // Must test the same flags as the WHERE builders in Select and SelectOwn; a flag
            // handled here but not there leaves a parameter without a placeholder, and the reverse
            // leaves a placeholder without a value.
            if (_REF_DTSelectFlag)
            {
                AddParameter(cmd, "@REF_DT", this._REF_DT);
            }
            if (_FUND_CDSelectFlag)
            {
                AddParameter(cmd, "@FUND_CD", this._FUND_CD);
            }
            if (_FUND_NMSelectFlag)
            {
                AddParameter(cmd, "@FUND_NM", this._FUND_NM);
            }
            if (_STOCK_RATIO_TYPSelectFlag)
            {
                AddParameter(cmd, "@STOCK_RATIO_TYP", this._STOCK_RATIO_TYP);
            }
            if (_STOCK_RATIOSelectFlag)
            {
                AddParameter(cmd, "@STOCK_RATIO", this._STOCK_RATIO);
            }
            if (_INSERT_TIMESelectFlag)
            {
                AddParameter(cmd, "@INSERT_TIME", this._INSERT_TIME);
            }
        }

        /// <summary>
        /// 一致検索
        /// </summary>
        /// <remarks>
        /// 該当件数を返す
        /// </remarks>
        public int SelectOwn()
        {
            //結果用のデータテーブル
            DataTable dt = new DataTable();
            try
            {
                //SELECT文を作成
                string sql = "SELECT REF_DT,FUND_CD,FUND_NM,STOCK_RATIO_TYP,STOCK_RATIO,INSERT_TIME FROM RBC_HDAT_FUNDRATIO_TB ";

                //WHERE文を作成
                string where = "WHERE 1=1";
                if (_REF_DTSelectFlag)
                {
                    where = where + " AND REF_DT = @REF_DT";
                }
                if (_FUND_CDSelectFlag)
                {
                    where = where + " AND FUND_CD = @FUND_CD";
                }
                if (_FUND_NMSelectFlag)
                {
                    where = where + " AND FUND_NM = @FUND_NM";
                }
                if (_STOCK_RATIO_TYPSelectFlag)
                {
                    where = where + " AND STOCK_RATIO_TYP = @STOCK_RATIO_TYP";
                }
                if (_STOCK_RATIOSelectFlag)
                {
                    where = where + " AND STOCK_RATIO = @STOCK_RATIO";
                }
                if (_INSERT_TIMESelectFlag)
                {
                    where = where + " AND INSERT_TIME = @INSERT_TIME";
                }
                
                //Do Not Delete
                System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(sql + where);
                AddSelectParameters(adapter.SelectCommand);
                //SQL作成終了

                //アダプターがとってきたデータをデータテーブルに格納
                adapter.Fill(dt);
                //SELECTした結果をプロパティにセット
                foreach (DataRow dr in dt.Select())
                {
                    // Each row overwrites the fields, so with several matches the object ends up
                    // holding the last row in fill order; writing the backing fields leaves the
                    // select flags and PropertyChanged untouched.
                    this._REF_DT = Convert.ToString(dr[0]);
                    this._FUND_CD = Convert.ToString(dr[1]);
                    this._FUND_NM = Convert.ToString(dr[2]);
                    this._STOCK_RATIO_TYP = Convert.ToString(dr[3]);
                    this._STOCK_RATIO = Convert.ToDouble(dr[4]);
                    this._INSERT_TIME = Convert.ToString(dr[5]);

                }
                // With no match the fields keep their filter values and _original stays as it was;
                // the returned count lets callers tell zero, one and several matches apart.
                if (dt.Rows.Count > 0)
                {
                    _original = Clone();
                }
                return dt.Rows.Count;
            }
            catch (Exception ex)
            {

                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 全項目のパラメータをセット
        /// </summary>
        void AddAllParameters(System.Data.IDbCommand cmd)
        {
            // Reads through the getters and always binds all six parameters, whether or not a
            // property was ever assigned, because Insert, Update and Delete name every column.
            AddParameter(cmd, "@REF_DT", this.REF_DT);
            AddParameter(cmd, "@FUND_CD", this.FUND_CD);
            AddParameter(cmd, "@FUND_NM", this.FUND_NM);
            AddParameter(cmd, "@STOCK_RATIO_TYP", this.STOCK_RATIO_TYP);
            AddParameter(cmd, "@STOCK_RATIO", this.STOCK_RATIO);
            AddParameter(cmd, "@INSERT_TIME", this.INSERT_TIME);
        }

        /// <summary>
        /// Insert
        /// </summary>
        /// <remarks>
        /// プロパティは全てnullを許可していないので
        /// 必ずセットすること
        /// </remarks>
        public bool Insert()
        {
            try
            {
                //INSERT文を作成
                string sql = "INSERT INTO RBC_HDAT_FUNDRATIO_TB ( REF_DT,FUND_CD,FUND_NM,STOCK_RATIO_TYP,STOCK_RATIO,INSERT_TIME ) VALUES ( @REF_DT,@FUND_CD,@FUND_NM,@STOCK_RATIO_TYP,@STOCK_RATIO,@INSERT_TIME ) ";

                //Do Not Delete
                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                AddAllParameters(cmd);

                cmd.ExecuteNonQuery();
                // The snapshot is taken only after ExecuteNonQuery returns, so a failed insert
                // leaves _original unchanged; a later Update then finds the row by these inserted
                // values.
                _original = Clone();
                //INSERT文を作成終了
                return true;
            }
            catch (Exception ex)
            {

                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// テキストデータからInsert
        /// </summary>
        /// <remarks>
        /// プロパティに対象文字列の値を代入し、
        /// Insertにてデータベースにデータをセットする
        /// </remarks>
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // Split keeps empty fields, so "A|F1||T|0.5|X" with delimiter '|' gives six items
                // with an empty FUND_NM; fewer than six items throws on the missing index, and
                // items past the sixth are ignored.
                string[] items= line.Split(delimiter);
                // Going through the setters marks all six columns as select flags and raises
                // PropertyChanged for each before the insert runs.
                REF_DT = items[0];
                FUND_CD = items[1];
                FUND_NM = items[2];
                STOCK_RATIO_TYP = items[3];
                STOCK_RATIO = Convert.ToDouble(items[4]);
                INSERT_TIME = items[5];
                // Insert's return value is discarded; if it throws, that exception is wrapped a
                // second time by the catch below.
                Insert();
                return true;
            }
            catch (Exception ex)
            {

                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Update
        /// </summary>
        /// <remarks>
        /// 最後に読込・保存した値（なければプロパティの値）が一致するものを探し、
        /// プロパティの値でアップデートする
        /// </remarks>
        public int Update()
        {
            try
            {
                //UPDATE文を作成
                string sql = "UPDATE RBC_HDAT_FUNDRATIO_TB SET REF_DT = @REF_DT,FUND_CD = @FUND_CD,FUND_NM = @FUND_NM,STOCK_RATIO_TYP = @STOCK_RATIO_TYP,STOCK_RATIO = @STOCK_RATIO,INSERT_TIME = @INSERT_TIME WHERE REF_DT = @ORG_REF_DT AND FUND_CD = @ORG_FUND_CD AND FUND_NM = @ORG_FUND_NM AND STOCK_RATIO_TYP = @ORG_STOCK_RATIO_TYP AND STOCK_RATIO = @ORG_STOCK_RATIO AND INSERT_TIME = @ORG_INSERT_TIME  ";

                //Do Not Delete
                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                //UPDATEするプロパティをセット
                AddAllParameters(cmd);
                // Without a snapshot, as for an object filled only through setters, the WHERE
                // values equal the SET values, so the statement matches rows already holding the
                // current values and rewrites them unchanged.
                clsRBC_HDAT_FUNDRATIO_TB org = _original ?? this;
                AddParameter(cmd, "@ORG_REF_DT", org.REF_DT);
                AddParameter(cmd, "@ORG_FUND_CD", org.FUND_CD);
                AddParameter(cmd, "@ORG_FUND_NM", org.FUND_NM);
                AddParameter(cmd, "@ORG_STOCK_RATIO_TYP", org.STOCK_RATIO_TYP);
                AddParameter(cmd, "@ORG_STOCK_RATIO", org.STOCK_RATIO);
                AddParameter(cmd, "@ORG_INSERT_TIME", org.INSERT_TIME);

                // Counts every row matching all six snapshot values, so duplicate rows are all
                // updated; 0 means no stored row still holds those values.
                int updateRows = cmd.ExecuteNonQuery();
                // The snapshot advances only when a row changed, so after a 0 result the next
                // Update still searches for the old values.
                if (updateRows > 0)
                {
                    _original = Clone();
                }
                //UPDATE文を作成終了
                return updateRows;
            }
            catch (Exception ex)
            {

                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// DELETE
        /// </summary>
        /// <remarks>
        /// プロパティの値をもとにデータを削除する
        /// 2件以上存在する場合も全件削除する 
        /// </remarks>
        public bool Delete()
        {
            try
            {
                //DELETE文を作成
                string sql = "DELETE FROM RBC_HDAT_FUNDRATIO_TB WHERE REF_DT = @REF_DT AND FUND_CD = @FUND_CD AND FUND_NM = @FUND_NM AND STOCK_RATIO_TYP = @STOCK_RATIO_TYP AND STOCK_RATIO = @STOCK_RATIO AND INSERT_TIME = @INSERT_TIME  ";
                
                //Do Not Delete
                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                // Matches on the current property values, not on _original, so a row is found only
                // if the properties still hold its stored values; every matching duplicate is
                // removed and _original is left as it was.
                AddAllParameters(cmd);

                cmd.ExecuteNonQuery();
                //DELETE文を作成終了 
                return true;
            }
            catch (Exception ex)
            {

                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// テーブルクリア
        /// </summary>
        public static void TableClear()
        {
            try
            {
                //DELETE文を作成
                string sql = "DELETE FROM RBC_HDAT_FUNDRATIO_TB ";
                
                //Do Not Delete
                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

                // Removes every row but keeps the table, whereas TableDelete drops it.
                cmd.ExecuteNonQuery();
                //DELETE文を作成終了 
            }
            catch (Exception ex)
            {

                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// DataRowからクラス生成
        /// </summary>
        /// <remarks>
        /// 引数に渡したDataRowを元に、内部プロパティをセットした状態の
        /// オブジェクトを返却する
        /// </remarks>
        /// <param name="dr">DataRow</param>
        /// <returns>クラスのインスタンス</returns>
        public static clsRBC_HDAT_FUNDRATIO_TB Create(DataRow dr)
        {
            try
            {
                // The new object has no select flags set, so calling Select on it without
                // assigning properties returns the whole table.
                clsRBC_HDAT_FUNDRATIO_TB c = new clsRBC_HDAT_FUNDRATIO_TB();
                // Columns are read by position, so the row must follow Select's column order
                // (REF_DT first, INSERT_TIME sixth).
                c._REF_DT = Convert.ToString(dr[0]);
                c._FUND_CD = Convert.ToString(dr[1]);
                c._FUND_NM = Convert.ToString(dr[2]);
                c._STOCK_RATIO_TYP = Convert.ToString(dr[3]);
                c._STOCK_RATIO = Convert.ToDouble(dr[4]);
                c._INSERT_TIME = Convert.ToString(dr[5]);
                // Taking the snapshot at once lets Update on this object find the row it came
                // from.
                c._original = c.Clone();
                return c;
            }
            catch (Exception ex)
            {

                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Clone
        /// </summary>
        /// <remarks>
        /// 自身のメンバ変数がセットされた状態のオブジェクトを返却する
        /// </remarks>
        public clsRBC_HDAT_FUNDRATIO_TB Clone()
        {
            try
            {
                // Only the six values are copied; the copy has no select flags, no _original and
                // no subscribers, so a snapshot never holds a chain of older snapshots.
                clsRBC_HDAT_FUNDRATIO_TB c = new clsRBC_HDAT_FUNDRATIO_TB();
                c._REF_DT = this._REF_DT;
                c._FUND_CD = this._FUND_CD;
                c._FUND_NM = this._FUND_NM;
                c._STOCK_RATIO_TYP = this._STOCK_RATIO_TYP;
                c._STOCK_RATIO = this._STOCK_RATIO;
                c._INSERT_TIME = this._INSERT_TIME;
                return c;
            }
            catch (Exception ex)
            {

                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// テーブル作成（連携システムからの利用非推奨）
        /// </summary>       
        public static int TableCreate()
        {
            // The column lengths bound what Insert can store: REF_DT holds eight characters, the
            // width of the text DeleteRefDate(DateTime) builds, and FUND_NM up to 200.
            try
            {
                //CREATE文を作成
                string sql = "CREATE TABLE RBC_HDAT_FUNDRATIO_TB (  REF_DT NVarChar(8),  FUND_CD NVarChar(12),  FUND_NM NVarChar(200),  STOCK_RATIO_TYP NVarChar(20),  STOCK_RATIO Float,  INSERT_TIME NVarChar(14) ) ";

                //Do Not Delete
                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {

                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
       
        }

        /// <summary>
        /// テーブル作成 (MariaDB向けテーブル作成メソッド)（連携システムからの利用非推奨）
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            // Sends the same statement text as TableCreate.
            try
            {
                //CREATE文を作成
                string sql = "CREATE TABLE RBC_HDAT_FUNDRATIO_TB (  REF_DT NVarChar(8),  FUND_CD NVarChar(12),  FUND_NM NVarChar(200),  STOCK_RATIO_TYP NVarChar(20),  STOCK_RATIO Float,  INSERT_TIME NVarChar(14) ) ";

                //Do Not Delete
                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
            return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
       
        }

        /// <summary>
        /// テーブル削除
        /// </summary>
        /// <remarks>
        /// 呼び出す度にデータベース上の　RBC_HDAT_FUNDRATIO_TB　テーブルを削除する。
        /// </remarks>
        public static int TableDelete()
        {
            try
            {
                // Drops the table with all its rows; until TableCreate runs again, every statement
                // in this class against it fails.
                string sql = "DROP TABLE RBC_HDAT_FUNDRATIO_TB";
                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// 基準日を指定して当日削除
        /// </summary>
        public  bool DeleteRefDate(DateTime refdate)
        {
            // Formats the date as eight digits, year then month then day, the width of the REF_DT
            // column, and hands it to the string overload.
            return DeleteRefDate(refdate.ToString("yyyyMMdd"));
        }

        /// <summary>
        ///  基準日を指定して当日削除
        /// </summary>
        public bool DeleteRefDate(string refdateStr)
        {
            try
            {
                //DELETE文を作成
                string sql = "DELETE FROM RBC_HDAT_FUNDRATIO_TB WHERE REF_DT = @REF_DT ";

                //Do Not Delete
                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                // Removes every row with this REF_DT whatever its other columns hold; the object's
                // properties, select flags and _original are neither read nor changed.
                AddParameter(cmd, "@REF_DT", refdateStr);
                cmd.ExecuteNonQuery();
                
                return true;

            }
            catch (Exception ex)
            {
                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
        }

    }
}
