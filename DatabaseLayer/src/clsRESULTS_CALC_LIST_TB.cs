/*
 * Maps one row of the RESULTS_CALC_LIST_TB table onto an object with five column properties, and
 * runs that table's SELECT, INSERT, UPDATE and DELETE statements plus create, clear and drop
 * through commands and adapters from ConnectionManager. Each property assignment raises
 * PropertyChanged and turns the column into an equality filter for Select and SelectOwn. The
 * private _original snapshot records the row as last loaded or written by SelectOwn, Create,
 * Insert or a successful Update, and Update locates its target row through it. Each database
 * method rethrows failures as a plain Exception holding only the original message.
 */
using System;
using System.Data.SqlClient;
using System.Data;
using System.ComponentModel;

namespace DatabaseLayer
{
    /// <summary>
    /// RESULTS_CALC_LIST_TB
    /// </summary>
    public class clsRESULTS_CALC_LIST_TB : INotifyPropertyChanged
    {
        //--------------------------//
        //  INotifyPropertyChanged  //
        //コレクションクラスのEventHandlerと被るので、_PropertyChangedとしておく
        //--------------------------//
        event PropertyChangedEventHandler _PropertyChanged;
        /// <summary>
        /// Subscriptions go to the private _PropertyChanged field read by
        /// RaisePropertyChangedEvent; objects built by Clone or Create start with none.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged { add { _PropertyChanged += value; } remove { _PropertyChanged -= value; } }

        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // The local copy keeps a handler removed on another thread between the null check and
            // the call from causing a null dereference.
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
        bool _REF_DTSelectFlag;
        public string REF_DT
        {
            get { return _REF_DT; }
            // Any assignment, including null or an unchanged value, sets the flag and raises
            // PropertyChanged; Create, Clone and SelectOwn write backing fields directly and do
            // neither.
            set { _REF_DT = value; _REF_DTSelectFlag = true; RaisePropertyChangedEvent("REF_DT"); }
        }

        string _INSTRUMENT_ID;
        bool _INSTRUMENT_IDSelectFlag;
        public string INSTRUMENT_ID
        {
            get { return _INSTRUMENT_ID; }
            set { _INSTRUMENT_ID = value; _INSTRUMENT_IDSelectFlag = true; RaisePropertyChangedEvent("INSTRUMENT_ID"); }
        }

        string _RESULT_NM;
        bool _RESULT_NMSelectFlag;
        public string RESULT_NM
        {
            get { return _RESULT_NM; }
            set { _RESULT_NM = value; _RESULT_NMSelectFlag = true; RaisePropertyChangedEvent("RESULT_NM"); }
        }

        /// <summary>
        /// Starts at 0, so Insert writes 0 when RESULT_VAL was never assigned; as a filter it needs
        /// an exact floating-point match.
        /// </summary>
        double _RESULT_VAL;
        bool _RESULT_VALSelectFlag;
        public double RESULT_VAL
        {
            get { return _RESULT_VAL; }
            set { _RESULT_VAL = value; _RESULT_VALSelectFlag = true; RaisePropertyChangedEvent("RESULT_VAL"); }
        }

        /// <summary>
        /// Also starts at 0, which Insert writes when CALCULATE_TYP was never assigned, and which
        /// as a filter matches only rows holding 0.
        /// </summary>
        int _CALCULATE_TYP;
        bool _CALCULATE_TYPSelectFlag;
        public int CALCULATE_TYP
        {
            get { return _CALCULATE_TYP; }
            set { _CALCULATE_TYP = value; _CALCULATE_TYPSelectFlag = true; RaisePropertyChangedEvent("CALCULATE_TYP"); }
        }

        /// <remarks>
        /// 最後に遂行したクエリ
        /// </remarks>
        public String QuaryLog_ { get; set; }

        // Values of the row as last loaded or saved; Update uses them to find that row.
        clsRESULTS_CALC_LIST_TB _original;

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
            // Null becomes an empty string, so unassigned string columns are stored as '' and in
            // WHERE clauses find '' rather than SQL NULL.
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
                string sql = "SELECT REF_DT,INSTRUMENT_ID,RESULT_NM,RESULT_VAL,CALCULATE_TYP FROM RESULTS_CALC_LIST_TB ";

                //WHERE文を作成
                string where = "WHERE 1=1";
                // "WHERE 1=1" lets each condition start with AND; with RESULT_NM and CALCULATE_TYP
                // set the text ends "WHERE 1=1 AND RESULT_NM = @RESULT_NM AND CALCULATE_TYP =
                // @CALCULATE_TYP", and with no flags the whole table is read.
                if (_REF_DTSelectFlag)
                {
                    where = where + " AND REF_DT = @REF_DT";
                }
                if (_INSTRUMENT_IDSelectFlag)
                {
                    where = where + " AND INSTRUMENT_ID = @INSTRUMENT_ID";
                }
                if (_RESULT_NMSelectFlag)
                {
                    where = where + " AND RESULT_NM = @RESULT_NM";
                }
                if (_RESULT_VALSelectFlag)
                {
                    where = where + " AND RESULT_VAL = @RESULT_VAL";
                }
                if (_CALCULATE_TYPSelectFlag)
                {
                    where = where + " AND CALCULATE_TYP = @CALCULATE_TYP";
                }
                
                //Do Not Delete
                System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(sql + where);
                // Binds values for the same flags just tested, so each placeholder in the WHERE
                // text is filled.
                AddSelectParameters(adapter.SelectCommand);
                //SQL作成終了

                //アダプターがとってきたデータをデータテーブルに格納
                adapter.Fill(dt);
                // Rows come back in the SELECT column order that Create reads by position.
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
            // Its flag tests must stay in step with the WHERE builders in Select and SelectOwn, or
            // a placeholder and its parameter fall out of step.
            if (_REF_DTSelectFlag)
            {
                AddParameter(cmd, "@REF_DT", this._REF_DT);
            }
            if (_INSTRUMENT_IDSelectFlag)
            {
                AddParameter(cmd, "@INSTRUMENT_ID", this._INSTRUMENT_ID);
            }
            if (_RESULT_NMSelectFlag)
            {
                AddParameter(cmd, "@RESULT_NM", this._RESULT_NM);
            }
            if (_RESULT_VALSelectFlag)
            {
                AddParameter(cmd, "@RESULT_VAL", this._RESULT_VAL);
            }
            if (_CALCULATE_TYPSelectFlag)
            {
                AddParameter(cmd, "@CALCULATE_TYP", this._CALCULATE_TYP);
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
                string sql = "SELECT REF_DT,INSTRUMENT_ID,RESULT_NM,RESULT_VAL,CALCULATE_TYP FROM RESULTS_CALC_LIST_TB ";

                //WHERE文を作成
                string where = "WHERE 1=1";
                if (_REF_DTSelectFlag)
                {
                    where = where + " AND REF_DT = @REF_DT";
                }
                if (_INSTRUMENT_IDSelectFlag)
                {
                    where = where + " AND INSTRUMENT_ID = @INSTRUMENT_ID";
                }
                if (_RESULT_NMSelectFlag)
                {
                    where = where + " AND RESULT_NM = @RESULT_NM";
                }
                if (_RESULT_VALSelectFlag)
                {
                    where = where + " AND RESULT_VAL = @RESULT_VAL";
                }
                if (_CALCULATE_TYPSelectFlag)
                {
                    where = where + " AND CALCULATE_TYP = @CALCULATE_TYP";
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
                    // Every row overwrites the fields, so with several matches the last row in
                    // fill order wins; direct field writes leave the flags and PropertyChanged
                    // untouched.
                    this._REF_DT = Convert.ToString(dr[0]);
                    this._INSTRUMENT_ID = Convert.ToString(dr[1]);
                    this._RESULT_NM = Convert.ToString(dr[2]);
                    // A DBNull RESULT_VAL or CALCULATE_TYP makes these conversions throw, while a
                    // DBNull string column becomes an empty string.
                    this._RESULT_VAL = Convert.ToDouble(dr[3]);
                    this._CALCULATE_TYP = Convert.ToInt32(dr[4]);

                }
                // With no match the fields keep their filter values and _original is unchanged;
                // the count separates zero, one and several matches.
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
            // Binds all five parameters through the getters whether or not they were assigned,
            // since Insert, Update and Delete name every column.
            AddParameter(cmd, "@REF_DT", this.REF_DT);
            AddParameter(cmd, "@INSTRUMENT_ID", this.INSTRUMENT_ID);
            AddParameter(cmd, "@RESULT_NM", this.RESULT_NM);
            AddParameter(cmd, "@RESULT_VAL", this.RESULT_VAL);
            AddParameter(cmd, "@CALCULATE_TYP", this.CALCULATE_TYP);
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
                string sql = "INSERT INTO RESULTS_CALC_LIST_TB ( REF_DT,INSTRUMENT_ID,RESULT_NM,RESULT_VAL,CALCULATE_TYP ) VALUES ( @REF_DT,@INSTRUMENT_ID,@RESULT_NM,@RESULT_VAL,@CALCULATE_TYP ) ";

                //Do Not Delete
                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                AddAllParameters(cmd);

                cmd.ExecuteNonQuery();
                // Snapshot taken only once the insert succeeded, so a later Update finds the row
                // by the inserted values.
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
                // Split keeps empty fields: "A,I1,,0.5,2" split on ',' gives five items with an
                // empty RESULT_NM; fewer than five items throws on the missing index, and extra
                // items are ignored.
                string[] items= line.Split(delimiter);
                // The setters mark every column as a select flag and raise PropertyChanged before
                // Insert runs.
                REF_DT = items[0];
                INSTRUMENT_ID = items[1];
                RESULT_NM = items[2];
                RESULT_VAL = Convert.ToDouble(items[3]);
                // Convert.ToInt32 accepts only whole-number text, so "2" parses while "2.0" or ""
                // throws; RESULT_VAL above is parsed with the current culture's decimal separator.
                CALCULATE_TYP = Convert.ToInt32(items[4]);
                // Insert's result is ignored; an exception from it is wrapped again by this
                // method's catch.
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
                string sql = "UPDATE RESULTS_CALC_LIST_TB SET REF_DT = @REF_DT,INSTRUMENT_ID = @INSTRUMENT_ID,RESULT_NM = @RESULT_NM,RESULT_VAL = @RESULT_VAL,CALCULATE_TYP = @CALCULATE_TYP WHERE REF_DT = @ORG_REF_DT AND INSTRUMENT_ID = @ORG_INSTRUMENT_ID AND RESULT_NM = @ORG_RESULT_NM AND RESULT_VAL = @ORG_RESULT_VAL AND CALCULATE_TYP = @ORG_CALCULATE_TYP  ";

                //Do Not Delete
                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                //UPDATEするプロパティをセット
                AddAllParameters(cmd);
                // With no snapshot, the WHERE values repeat the SET values, so only rows already
                // holding the current values match and they are rewritten unchanged.
                clsRESULTS_CALC_LIST_TB org = _original ?? this;
                AddParameter(cmd, "@ORG_REF_DT", org.REF_DT);
                AddParameter(cmd, "@ORG_INSTRUMENT_ID", org.INSTRUMENT_ID);
                AddParameter(cmd, "@ORG_RESULT_NM", org.RESULT_NM);
                AddParameter(cmd, "@ORG_RESULT_VAL", org.RESULT_VAL);
                AddParameter(cmd, "@ORG_CALCULATE_TYP", org.CALCULATE_TYP);

                // Every row matching all five snapshot values is updated, duplicates included; 0
                // means none still holds them.
                int updateRows = cmd.ExecuteNonQuery();
                if (updateRows > 0)
                {
                    // Moving the snapshot only after a change means a 0 result leaves the next
                    // Update searching for the same old values.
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
                string sql = "DELETE FROM RESULTS_CALC_LIST_TB WHERE REF_DT = @REF_DT AND INSTRUMENT_ID = @INSTRUMENT_ID AND RESULT_NM = @RESULT_NM AND RESULT_VAL = @RESULT_VAL AND CALCULATE_TYP = @CALCULATE_TYP  ";
                
                //Do Not Delete
                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                // Matches on current values, not _original, so a row loaded and then edited in
                // memory is not found unless its values are restored; all matching duplicates are
                // removed and _original is kept.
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
                string sql = "DELETE FROM RESULTS_CALC_LIST_TB ";
                
                //Do Not Delete
                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);

                // Empties the table without dropping it, unlike TableDelete.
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
        public static clsRESULTS_CALC_LIST_TB Create(DataRow dr)
        {
            try
            {
                // Starts with no select flags, so Select on this object returns the whole table
                // until a property is assigned.
                clsRESULTS_CALC_LIST_TB c = new clsRESULTS_CALC_LIST_TB();
                // Reads by position in Select's column order, REF_DT first and CALCULATE_TYP
                // fifth.
                c._REF_DT = Convert.ToString(dr[0]);
                c._INSTRUMENT_ID = Convert.ToString(dr[1]);
                c._RESULT_NM = Convert.ToString(dr[2]);
                c._RESULT_VAL = Convert.ToDouble(dr[3]);
                c._CALCULATE_TYP = Convert.ToInt32(dr[4]);
                // An immediate snapshot lets Update on this object find the row it was built from.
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
        public clsRESULTS_CALC_LIST_TB Clone()
        {
            try
            {
                // Copies the five values only; the copy has no flags, no _original and no
                // subscribers, so snapshots never nest.
                clsRESULTS_CALC_LIST_TB c = new clsRESULTS_CALC_LIST_TB();
                c._REF_DT = this._REF_DT;
                c._INSTRUMENT_ID = this._INSTRUMENT_ID;
                c._RESULT_NM = this._RESULT_NM;
                c._RESULT_VAL = this._RESULT_VAL;
                c._CALCULATE_TYP = this._CALCULATE_TYP;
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
            // Column widths limit what Insert can store, for example RESULT_NM at 14 characters
            // and INSTRUMENT_ID at 12.
            try
            {
                //CREATE文を作成
                string sql = "CREATE TABLE RESULTS_CALC_LIST_TB (  REF_DT NVarChar(8),  INSTRUMENT_ID NVarChar(12),  RESULT_NM NVarChar(14),  RESULT_VAL Float,  CALCULATE_TYP Int ) ";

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
            // Uses the same statement text as TableCreate.
            try
            {
                //CREATE文を作成
                string sql = "CREATE TABLE RESULTS_CALC_LIST_TB (  REF_DT NVarChar(8),  INSTRUMENT_ID NVarChar(12),  RESULT_NM NVarChar(14),  RESULT_VAL Float,  CALCULATE_TYP Int ) ";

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
        /// 呼び出す度にデータベース上の　RESULTS_CALC_LIST_TB　テーブルを削除する。
        /// </remarks>
        public static int TableDelete()
        {
            try
            {
                // Drops the table and its rows; every statement in this class against it fails
                // until TableCreate runs again.
                string sql = "DROP TABLE RESULTS_CALC_LIST_TB";
                System.Data.IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                //スタックトレースを残すため、throwも使うこと
                throw new Exception(ex.Message);
            }
        }

    }
}
