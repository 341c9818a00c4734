/*
 * Maps rows of MAST_CODE_NAME_TB onto one object and runs the table's SELECT, INSERT, UPDATE,
 * DELETE and table-level statements through commands and adapters from ConnectionManager. The
 * table has eleven columns: PROVIDER is an integer and the rest are strings. Each property setter
 * stores its value and raises a select flag. Select and SelectOwn turn every raised flag into an
 * equality condition, and AddWhereParameters binds the same fields under the same flags, so the
 * two lists must stay in step. A value-only Clone is kept in _original for each row read by
 * SelectOwn or Create and after a successful Insert or Update, and Update uses it to find the
 * stored row while writing the new values. Every method with a try block rethrows any failure as a
 * plain Exception carrying only the message.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.Common;

namespace DatabaseLayer
{
    /// <summary>
	/// TABLE "dbo.MAST_CODE_NAME_TB"
	/// </summary>
    public class clsMAST_CODE_NAME_TB : INotifyPropertyChanged
    {
        #region 속성변수

            /// <summary>
            /// Each value field is paired with a SelectFlag that its property setter sets to true.
            /// Nothing in this class sets a flag back to false, so once a property has been
            /// assigned it stays a filter condition for every later Select and SelectOwn on this
            /// instance.
            /// </summary>
            private string _CODE;
            private bool _CODESelectFlag;
            private string _NAME_KR;
            private bool _NAME_KRSelectFlag;
            private string _NAME_EN;
            private bool _NAME_ENSelectFlag;
            private int _PROVIDER;
            private bool _PROVIDERSelectFlag;
            private string _KAP_CD;
            private bool _KAP_CDSelectFlag;
            private string _KISS_CD;
            private bool _KISS_CDSelectFlag;
            private string _NICE_CD;
            private bool _NICE_CDSelectFlag;
            private string _FNPRICING_CD;
            private bool _FNPRICING_CDSelectFlag;
            private string _BLOOMBERG_CD;
            private bool _BLOOMBERG_CDSelectFlag;
            private string _REUTERS_CD;
            private bool _REUTERS_CDSelectFlag;
            private string _YAHOO_CD;
            private bool _YAHOO_CDSelectFlag;
            // Values as last read from or written to the table; Update finds the stored row by them.
            private clsMAST_CODE_NAME_TB _original;
        #endregion

        #region 코드/명칭

        /// <summary>
        /// Numbers the providers from 1 to 8. PROVIDER itself is a plain int, so a value is stored
        /// by casting: for example, (int)PROVIDER_Type.NICE gives 4. Nothing here checks that a
        /// stored number falls in this range.
        /// </summary>
        public enum PROVIDER_Type
        {            
            KRX = 1,
            KAP = 2,
            KISS = 3,
            NICE = 4,
            FNPRICING = 5,
            BLOOMBERG = 6,
            REUTERS = 7,
            YAHOO = 8
        }


        /// <summary>
        /// 종목코드
        /// </summary>
        public string CODE
        {
            get { return _CODE; }
            // The flag is raised even when the new value is null or equals the old one.
            // AddParameter later binds a null as an empty string, so setting CODE to null filters
            // on CODE = ''. The setters below follow the same pattern.
            set 
                {
                    _CODESelectFlag = true;
                    _CODE = value;
                    RaisePropertyChangedEvent("CODE");
                }
        }


        /// <summary>
        /// 한글명
        /// </summary>
        public string NAME_KR
        {
            get { return _NAME_KR; }
            set 
                {
                    _NAME_KRSelectFlag = true;
                    _NAME_KR = value;
                    RaisePropertyChangedEvent("NAME_KR");
                }
        }


        /// <summary>
        /// 영문명
        /// </summary>
        public string NAME_EN
        {
            get { return _NAME_EN; }
            set 
                {
                    _NAME_ENSelectFlag = true;
                    _NAME_EN = value;
                    RaisePropertyChangedEvent("NAME_EN");
                }
        }


        /// <summary>
        /// 데이터제공업체
        /// </summary>
        public int PROVIDER
        {
            get { return _PROVIDER; }
            // An unassigned PROVIDER still reads 0 and is bound as 0 by AddAllParameters. It joins
            // a Select filter only after this setter has run.
            set 
                {
                    _PROVIDERSelectFlag = true;
                    _PROVIDER = value;
                    RaisePropertyChangedEvent("PROVIDER");
                }
        }


        /// <summary>
        /// KAP 코드
        /// </summary>
        public string KAP_CD
        {
            get { return _KAP_CD; }
            set 
                {
                    _KAP_CDSelectFlag = true;
                    _KAP_CD = value;
                    RaisePropertyChangedEvent("KAP_CD");
                }
        }


        /// <summary>
        /// KISS 코드
        /// </summary>
        public string KISS_CD
        {
            get { return _KISS_CD; }
            set 
                {
                    _KISS_CDSelectFlag = true;
                    _KISS_CD = value;
                    RaisePropertyChangedEvent("KISS_CD");
                }
        }


        /// <summary>
        /// NICE 코드
        /// </summary>
        public string NICE_CD
        {
            get { return _NICE_CD; }
            set 
                {
                    _NICE_CDSelectFlag = true;
                    _NICE_CD = value;
                    RaisePropertyChangedEvent("NICE_CD");
                }
        }


        /// <summary>
        /// FnPricing 코드
        /// </summary>
        public string FNPRICING_CD
        {
            get { return _FNPRICING_CD; }
            set 
                {
                    _FNPRICING_CDSelectFlag = true;
                    _FNPRICING_CD = value;
                    RaisePropertyChangedEvent("FNPRICING_CD");
                }
        }


        /// <summary>
        /// BLOOMBERG 코드
        /// </summary>
        public string BLOOMBERG_CD
        {
            get { return _BLOOMBERG_CD; }
            set 
                {
                    _BLOOMBERG_CDSelectFlag = true;
                    _BLOOMBERG_CD = value;
                    RaisePropertyChangedEvent("BLOOMBERG_CD");
                }
        }


        /// <summary>
        /// REUTERS 코드
        /// </summary>
        public string REUTERS_CD
        {
            get { return _REUTERS_CD; }
            set 
                {
                    _REUTERS_CDSelectFlag = true;
                    _REUTERS_CD = value;
                    RaisePropertyChangedEvent("REUTERS_CD");
                }
        }


        /// <summary>
        /// YAHOO 코드
        /// </summary>
        public string YAHOO_CD
        {
            get { return _YAHOO_CD; }
            set 
                {
                    _YAHOO_CDSelectFlag = true;
                    _YAHOO_CD = value;
                    RaisePropertyChangedEvent("YAHOO_CD");
                }
        }
        #endregion

		public string QuaryLog_ { get; set; }

        /// <summary>
        /// Raised by every property setter with the property's name. The direct field writes in
        /// SelectOwn, Create and Clone bypass it, so listeners are not told about loaded values.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChangedEvent(string propertyName)
    {
        // Copying the delegate to a local first means that a handler removed on another thread
        // between the null check and the call cannot cause a NullReferenceException.
        PropertyChangedEventHandler propertyChanged = PropertyChanged;
        if (propertyChanged != null)
            propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }

        #region SQL 트랜잭션
        /// <summary>
        /// SQl 트랜잭션 개체를 가져오거나 설정합니다
        /// </summary>
        public static SqlConnection SqlConnection_ { get; set; }
        /// <summary>
        /// Both properties are static, so one value is shared by every instance. The database
        /// methods here get their commands and adapters from ConnectionManager and do not read
        /// these properties.
        /// </summary>
        public static SqlTransaction SqlTransaction_ { get; set; }
        #endregion

        #region 데이터베이스 처리 부분

        /// <summary>
        /// "MAST_CODE_NAME_TB" 에 대해서 SELECT 구문에서 사용하는 모든 필드를 포함하는
        /// 데이터 테이블을 생성하고 반환하는 메소드
        /// </summary>
        public DataTable Select()
        {
            //1. 데이터 테이블 생성
            DataTable dt = new DataTable();

            try
            {
                
                //2. 쿼리문 생성
                string strQuery = "SELECT CODE,NAME_KR,NAME_EN,PROVIDER,KAP_CD,KISS_CD,NICE_CD,FNPRICING_CD,BLOOMBERG_CD,REUTERS_CD,YAHOO_CD FROM MAST_CODE_NAME_TB ";
                // Starting with the always-true 1=1 lets every optional condition be appended with
                // a leading AND. With no flags raised, the query returns the whole table. Example:
                // after setting CODE and PROVIDER, the clause becomes WHERE 1=1 AND CODE = @CODE
                // AND PROVIDER = @PROVIDER.
                string strWhere = "WHERE 1=1";

                if (_CODESelectFlag) { strWhere += " AND CODE = @CODE"; }
                if (_NAME_KRSelectFlag) { strWhere += " AND NAME_KR = @NAME_KR"; }
                if (_NAME_ENSelectFlag) { strWhere += " AND NAME_EN = @NAME_EN"; }
                if (_PROVIDERSelectFlag) { strWhere += " AND PROVIDER = @PROVIDER"; }
                if (_KAP_CDSelectFlag) { strWhere += " AND KAP_CD = @KAP_CD"; }
                if (_KISS_CDSelectFlag) { strWhere += " AND KISS_CD = @KISS_CD"; }
                if (_NICE_CDSelectFlag) { strWhere += " AND NICE_CD = @NICE_CD"; }
                if (_FNPRICING_CDSelectFlag) { strWhere += " AND FNPRICING_CD = @FNPRICING_CD"; }
                if (_BLOOMBERG_CDSelectFlag) { strWhere += " AND BLOOMBERG_CD = @BLOOMBERG_CD"; }
                if (_REUTERS_CDSelectFlag) { strWhere += " AND REUTERS_CD = @REUTERS_CD"; }
                if (_YAHOO_CDSelectFlag) { strWhere += " AND YAHOO_CD = @YAHOO_CD"; }

                //3. 데이터셋에 채우기
                DbDataAdapter da = ConnectionManager.get_adapter(strQuery + strWhere);
                // Must run after the query text is final, because it binds exactly one parameter
                // for each placeholder appended above. A condition added to the text must also be
                // added to AddWhereParameters.
                AddWhereParameters(da.SelectCommand);
                da.Fill(dt);
			}
			catch (Exception exp)
			{
                throw new Exception(exp.Message);
            }

            //4. 데이터 테이블 반환
            return dt;
        }/// <summary>
         /// MAST_CODE_NAME_TB
         /// </summary>
        public int SelectOwn()
        {
            //1. 데이터 테이블 생성
            DataTable dt = new DataTable();
            // Runs the same filtered query as Select, but copies the result into this object's
            // fields and returns the number of matching rows instead of the table.
            int ReturnRowsCount = 0;

            try
            {

                //2. 쿼리문 생성
                string strQuery = "SELECT CODE,NAME_KR,NAME_EN,PROVIDER,KAP_CD,KISS_CD,NICE_CD,FNPRICING_CD,BLOOMBERG_CD,REUTERS_CD,YAHOO_CD FROM MAST_CODE_NAME_TB ";
                string strWhere = "WHERE 1=1";
                if (_CODESelectFlag) { strWhere += " AND CODE = @CODE"; }
                if (_NAME_KRSelectFlag) { strWhere += " AND NAME_KR = @NAME_KR"; }
                if (_NAME_ENSelectFlag) { strWhere += " AND NAME_EN = @NAME_EN"; }
                if (_PROVIDERSelectFlag) { strWhere += " AND PROVIDER = @PROVIDER"; }
                if (_KAP_CDSelectFlag) { strWhere += " AND KAP_CD = @KAP_CD"; }
                if (_KISS_CDSelectFlag) { strWhere += " AND KISS_CD = @KISS_CD"; }
                if (_NICE_CDSelectFlag) { strWhere += " AND NICE_CD = @NICE_CD"; }
                if (_FNPRICING_CDSelectFlag) { strWhere += " AND FNPRICING_CD = @FNPRICING_CD"; }
                if (_BLOOMBERG_CDSelectFlag) { strWhere += " AND BLOOMBERG_CD = @BLOOMBERG_CD"; }
                if (_REUTERS_CDSelectFlag) { strWhere += " AND REUTERS_CD = @REUTERS_CD"; }
                if (_YAHOO_CDSelectFlag) { strWhere += " AND YAHOO_CD = @YAHOO_CD"; }

                //3. 데이터셋에 채우기
                DbDataAdapter da = ConnectionManager.get_adapter(strQuery + strWhere);
                AddWhereParameters(da.SelectCommand);
                da.Fill(dt);



                //추출된 행의 값을 필드에 저장
                foreach (DataRow dr in dt.Select())
                {
                    // Columns are read by position, 0 to 10, so they must stay in the order of the
                    // SELECT list. Convert.ToString turns a NULL column into an empty string,
                    // while a NULL PROVIDER makes Convert.ToInt32 throw. Writing fields directly
                    // leaves the flags unchanged.
                    this._CODE = Convert.ToString(dr[0]);
                    this._NAME_KR = Convert.ToString(dr[1]);
                    this._NAME_EN = Convert.ToString(dr[2]);
                    this._PROVIDER = Convert.ToInt32(dr[3]);
                    this._KAP_CD = Convert.ToString(dr[4]);
                    this._KISS_CD = Convert.ToString(dr[5]);
                    this._NICE_CD = Convert.ToString(dr[6]);
                    this._FNPRICING_CD = Convert.ToString(dr[7]);
                    this._BLOOMBERG_CD = Convert.ToString(dr[8]);
                    this._REUTERS_CD = Convert.ToString(dr[9]);
                    this._YAHOO_CD = Convert.ToString(dr[10]);
                    // Runs once per row, so when several rows match, the object ends up holding
                    // the last one and _original holds a snapshot of it. With no match, the fields
                    // and _original keep what they held before and the method returns 0.
                    this._original = this.Clone();
                }

                ReturnRowsCount = dt.Rows.Count;
                

            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }

            //4.추출된 행 수 반환
            return ReturnRowsCount;
        }

        /// <summary>
        /// "MAST_CODE_NAME_TB" 에 대해서 INSERT 구문에서 사용하는 기본키 필드를 포함하는
        /// Insert 메서드를 생성
        /// </summary>
        /// <returns>정상 종료시 true 반환, 에러발생시 예외 발생</returns>
        public bool Insert()
        {
            try
            {   
                //쿼리문 생성
                string strQuery = "INSERT INTO MAST_CODE_NAME_TB " +
                    "( CODE,NAME_KR,NAME_EN,PROVIDER,KAP_CD,KISS_CD,NICE_CD,FNPRICING_CD,BLOOMBERG_CD,REUTERS_CD,YAHOO_CD ) " +
                    "VALUES " +
                    "( @CODE,@NAME_KR,@NAME_EN,@PROVIDER,@KAP_CD,@KISS_CD,@NICE_CD,@FNPRICING_CD,@BLOOMBERG_CD,@REUTERS_CD,@YAHOO_CD ) ";

                //커맨드 준비
                IDbCommand cmd = ConnectionManager.get_dbcommand(strQuery);
                // Binds all eleven current values regardless of the select flags. A string
                // property never assigned goes in as an empty string, and PROVIDER as 0.
                AddAllParameters(cmd);

                //커맨드 실행
                cmd.ExecuteNonQuery();
                // Recorded only after ExecuteNonQuery returns. A failed insert leaves _original as
                // it was, so a later Update still looks for the earlier values.
                _original = Clone();


                //정상적으로 종료되면 true 반환
                return true;
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }//end Insert
        }

        /// <summary>
        /// 구분자로 나뉜 텍스트 한 줄을 읽어 삽입
        /// </summary>
        public bool InsertFromText(string line, char delimiter)
        {
            string[] tokens;

            try
            {
                // Split keeps empty fields, so with delimiter ',' the line
                // X1,,Name,2,a,b,c,d,e,f,g gives an empty NAME_KR and PROVIDER 2 without shifting
                // columns. Fewer than eleven tokens throws IndexOutOfRangeException, and tokens
                // after the eleventh are ignored.
                tokens = line.Split(delimiter);

                // Assigning through the setters raises every select flag and one PropertyChanged
                // event per column, so any later Select on this instance filters on all eleven
                // values.
                this.CODE = tokens[0];
                this.NAME_KR = tokens[1];
                this.NAME_EN = tokens[2];
                // A non-numeric fourth token makes Convert.ToInt32 throw FormatException. CODE,
                // NAME_KR and NAME_EN have already been set by then, so the object is left partly
                // changed and nothing is inserted.
                this.PROVIDER = Convert.ToInt32(tokens[3]);
                this.KAP_CD = tokens[4];
                this.KISS_CD = tokens[5];
                this.NICE_CD = tokens[6];
                this.FNPRICING_CD = tokens[7];
                this.BLOOMBERG_CD = tokens[8];
                this.REUTERS_CD = tokens[9];
                this.YAHOO_CD = tokens[10];
                

                //데이터 삽입
                this.Insert();
               

                // Reached only when Insert did not throw. Failures come back as exceptions, never
                // as false.
                return true;
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }//end [InsertFromText]
        }

        /// <summary>
        /// "MAST_CODE_NAME_TB" 에 대해서 UPDATE 구문을 실행하고 
        /// 영향을 받은 레코드 수를 반환하는 Update 메서드를 생성
        /// </summary>
        /// <returns>영향을 받은 레코드 수</returns>
        public int Update()
        {
            try
            {  
                //쿼리문 생성
                string strQuery = "UPDATE MAST_CODE_NAME_TB SET CODE = @CODE,NAME_KR = @NAME_KR,NAME_EN = @NAME_EN,PROVIDER = @PROVIDER,KAP_CD = @KAP_CD,KISS_CD = @KISS_CD,NICE_CD = @NICE_CD,FNPRICING_CD = @FNPRICING_CD,BLOOMBERG_CD = @BLOOMBERG_CD,REUTERS_CD = @REUTERS_CD,YAHOO_CD = @YAHOO_CD WHERE CODE = @ORG_CODE AND NAME_KR = @ORG_NAME_KR AND NAME_EN = @ORG_NAME_EN AND PROVIDER = @ORG_PROVIDER AND KAP_CD = @ORG_KAP_CD AND KISS_CD = @ORG_KISS_CD AND NICE_CD = @ORG_NICE_CD AND FNPRICING_CD = @ORG_FNPRICING_CD AND BLOOMBERG_CD = @ORG_BLOOMBERG_CD AND REUTERS_CD = @ORG_REUTERS_CD AND YAHOO_CD = @ORG_YAHOO_CD  ";

                //커맨드 준비
                IDbCommand cmd = ConnectionManager.get_dbcommand(strQuery);
                // These eleven parameters feed the SET list with the current values, and the @ORG_
                // parameters added next feed the WHERE clause. This lets a stored row change any
                // column, CODE included.
                AddAllParameters(cmd);
                // WHERE takes the values last read or written, or the current ones when none were.
                clsMAST_CODE_NAME_TB original = _original ?? this;
                // For an instance that has only had properties set, the WHERE matches only a row
                // already equal to the new values. Example: a row loaded with CODE A1 and then set
                // to A2 is found by A1 and rewritten with A2.
                AddParameter(cmd, "@ORG_CODE", original._CODE);
                AddParameter(cmd, "@ORG_NAME_KR", original._NAME_KR);
                AddParameter(cmd, "@ORG_NAME_EN", original._NAME_EN);
                AddParameter(cmd, "@ORG_PROVIDER", original._PROVIDER);
                AddParameter(cmd, "@ORG_KAP_CD", original._KAP_CD);
                AddParameter(cmd, "@ORG_KISS_CD", original._KISS_CD);
                AddParameter(cmd, "@ORG_NICE_CD", original._NICE_CD);
                AddParameter(cmd, "@ORG_FNPRICING_CD", original._FNPRICING_CD);
                AddParameter(cmd, "@ORG_BLOOMBERG_CD", original._BLOOMBERG_CD);
                AddParameter(cmd, "@ORG_REUTERS_CD", original._REUTERS_CD);
                AddParameter(cmd, "@ORG_YAHOO_CD", original._YAHOO_CD);

                //커맨드 실행
                int nResult = cmd.ExecuteNonQuery();
                // When no row is affected, _original is kept, so a retry still targets the same
                // stored values. When several identical rows match, all of them are updated and
                // nResult counts them.
                if (nResult > 0)
                {
                    _original = Clone();
                }

                //결과 행 수 반환
                return nResult;
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }//end Update
        }

        /// <summary>
        /// "MAST_CODE_NAME_TB" 에 대해서 DELETE 구문을 실행하고
        /// 성공여부를 반환하는 Delete 메서드를 생성
        /// </summary>
        /// <returns>정상 종료시 true 반환, 에러발생시 예외 발생</returns>
        public bool Delete()
        {
            try
            {   
                //쿼리문 생성
                string strQuery = "DELETE FROM MAST_CODE_NAME_TB WHERE CODE = @CODE AND NAME_KR = @NAME_KR AND NAME_EN = @NAME_EN AND PROVIDER = @PROVIDER AND KAP_CD = @KAP_CD AND KISS_CD = @KISS_CD AND NICE_CD = @NICE_CD AND FNPRICING_CD = @FNPRICING_CD AND BLOOMBERG_CD = @BLOOMBERG_CD AND REUTERS_CD = @REUTERS_CD AND YAHOO_CD = @YAHOO_CD  ";

				//커맨드 준비
				IDbCommand cmd = ConnectionManager.get_dbcommand(strQuery);
				// The WHERE compares all eleven current values, not _original, so a property
				// changed after loading makes the statement match no stored row. Identical
				// duplicate rows are all removed, and the method returns true even when nothing
				// matched.
				AddAllParameters(cmd);

                //커맨드 실행
                cmd.ExecuteNonQuery();

                //정상적으로 종료되면 true 반환
                return true;
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }//end Delete
        }

        /// <summary>
        /// Removes every row with no condition; the table itself remains.
        /// </summary>
        public static void TableClear()
        {
			try
			{
				string strQuery = "DELETE FROM MAST_CODE_NAME_TB ";

				IDbCommand cmd = ConnectionManager.get_dbcommand(strQuery);

				cmd.ExecuteNonQuery();
			}
			catch (Exception exp)
			{
				throw new Exception(exp.Message);
			}//end TableClear
		}
		/// <summary>
		/// 하나의 데이터 행을 가진 개체를 반환
		/// </summary>
		public static clsMAST_CODE_NAME_TB Create(DataRow dr)
        {
            try
            {
                // Builds an object from a row whose columns follow the SELECT order above. Its
                // flags all stay false, so calling Select on the result returns the whole table
                // until properties are set.
                clsMAST_CODE_NAME_TB obj = new clsMAST_CODE_NAME_TB();

			
				obj._CODE = Convert.ToString(dr[0]);
				obj._NAME_KR = Convert.ToString(dr[1]);
				obj._NAME_EN = Convert.ToString(dr[2]);
				obj._PROVIDER = Convert.ToInt32(dr[3]);
				obj._KAP_CD = Convert.ToString(dr[4]);
				obj._KISS_CD = Convert.ToString(dr[5]);
				obj._NICE_CD = Convert.ToString(dr[6]);
				obj._FNPRICING_CD = Convert.ToString(dr[7]);
				obj._BLOOMBERG_CD = Convert.ToString(dr[8]);
				obj._REUTERS_CD = Convert.ToString(dr[9]);
				obj._YAHOO_CD = Convert.ToString(dr[10]);
				// The snapshot lets Update on the returned object find the row by the values it
				// was read with.
				obj._original = obj.Clone();

				return obj;
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }//end Create
        }

        /// <summary>
        /// 현재 개체와 복제가 같은 새 개체을 생성
        /// </summary>
        /// <returns>clsMAST_CODE_NAME_TB 개체</returns>
        public clsMAST_CODE_NAME_TB Clone()
        {
            try
            {
                // Only the eleven column values are copied. The copy has every select flag false,
                // no _original of its own and no PropertyChanged subscribers.
                clsMAST_CODE_NAME_TB ret = new clsMAST_CODE_NAME_TB();

			
				ret._CODE = _CODE;
				ret._NAME_KR = _NAME_KR;
				ret._NAME_EN = _NAME_EN;
				ret._PROVIDER = _PROVIDER;
				ret._KAP_CD = _KAP_CD;
				ret._KISS_CD = _KISS_CD;
				ret._NICE_CD = _NICE_CD;
				ret._FNPRICING_CD = _FNPRICING_CD;
				ret._BLOOMBERG_CD = _BLOOMBERG_CD;
				ret._REUTERS_CD = _REUTERS_CD;
				ret._YAHOO_CD = _YAHOO_CD;

            return ret;
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }
        }

        /// <summary>
        /// 테이블을 생성
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                // The columns carry no key or NOT NULL constraint, so the table accepts duplicate
                // rows. Update and Delete then act on every row that matches all eleven values.
                string strQuery = "CREATE TABLE MAST_CODE_NAME_TB " +
                    "(  CODE NVarChar(20),  NAME_KR NVarChar(50),  NAME_EN NVarChar(50),  PROVIDER Int,  KAP_CD NVarChar(20),  KISS_CD NVarChar(20),  NICE_CD NVarChar(20),  FNPRICING_CD NVarChar(20),  BLOOMBERG_CD NVarChar(20),  REUTERS_CD NVarChar(20),  YAHOO_CD NVarChar(20) ) ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(strQuery);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }//end TableCreate
        }
        /// <summary>
        /// Sends the same CREATE TABLE text as TableCreate, with the same NVarChar and Int types,
        /// through a ConnectionManager command.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                string strQuery = "CREATE TABLE MAST_CODE_NAME_TB " +
                    "(  CODE NVarChar(20),  NAME_KR NVarChar(50),  NAME_EN NVarChar(50),  PROVIDER Int,  KAP_CD NVarChar(20),  KISS_CD NVarChar(20),  NICE_CD NVarChar(20),  FNPRICING_CD NVarChar(20),  BLOOMBERG_CD NVarChar(20),  REUTERS_CD NVarChar(20),  YAHOO_CD NVarChar(20) ) ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(strQuery);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }//end TableCreate_MariaDB
        }


        /// <summary>
        /// 테이블을 제거
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                // Drops the table together with its rows. The row methods here fail until
                // TableCreate or TableCreate_MariaDB runs again.
                string strQuery = "DROP TABLE MAST_CODE_NAME_TB";

                IDbCommand cmd = ConnectionManager.get_dbcommand(strQuery);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception exp)
            {
                throw new Exception(exp.Message);
            }//end TableDelete
        }

        /// <summary>
        /// 선택된 필드의 조건 파라미터를 커맨드에 추가
        /// </summary>
        private void AddWhereParameters(IDbCommand cmd)
        {
            // Reads the fields directly and binds only the flagged ones. Each placeholder that
            // Select or SelectOwn appended therefore gets exactly one parameter with the same
            // name.
            if (_CODESelectFlag) { AddParameter(cmd, "@CODE", _CODE); }
            if (_NAME_KRSelectFlag) { AddParameter(cmd, "@NAME_KR", _NAME_KR); }
            if (_NAME_ENSelectFlag) { AddParameter(cmd, "@NAME_EN", _NAME_EN); }
            if (_PROVIDERSelectFlag) { AddParameter(cmd, "@PROVIDER", _PROVIDER); }
            if (_KAP_CDSelectFlag) { AddParameter(cmd, "@KAP_CD", _KAP_CD); }
            if (_KISS_CDSelectFlag) { AddParameter(cmd, "@KISS_CD", _KISS_CD); }
            if (_NICE_CDSelectFlag) { AddParameter(cmd, "@NICE_CD", _NICE_CD); }
            if (_FNPRICING_CDSelectFlag) { AddParameter(cmd, "@FNPRICING_CD", _FNPRICING_CD); }
            if (_BLOOMBERG_CDSelectFlag) { AddParameter(cmd, "@BLOOMBERG_CD", _BLOOMBERG_CD); }
            if (_REUTERS_CDSelectFlag) { AddParameter(cmd, "@REUTERS_CD", _REUTERS_CD); }
            if (_YAHOO_CDSelectFlag) { AddParameter(cmd, "@YAHOO_CD", _YAHOO_CD); }
        }

        /// <summary>
        /// 모든 필드의 파라미터를 커맨드에 추가
        /// </summary>
        private void AddAllParameters(IDbCommand cmd)
        {
            // Goes through the property getters, which return the same fields, and binds all
            // eleven values regardless of flags. Insert, Update and Delete each rely on every
            // placeholder in their text being bound here.
            AddParameter(cmd, "@CODE", CODE);
            AddParameter(cmd, "@NAME_KR", NAME_KR);
            AddParameter(cmd, "@NAME_EN", NAME_EN);
            AddParameter(cmd, "@PROVIDER", PROVIDER);
            AddParameter(cmd, "@KAP_CD", KAP_CD);
            AddParameter(cmd, "@KISS_CD", KISS_CD);
            AddParameter(cmd, "@NICE_CD", NICE_CD);
            AddParameter(cmd, "@FNPRICING_CD", FNPRICING_CD);
            AddParameter(cmd, "@BLOOMBERG_CD", BLOOMBERG_CD);
            AddParameter(cmd, "@REUTERS_CD", REUTERS_CD);
            AddParameter(cmd, "@YAHOO_CD", YAHOO_CD);
        }

        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            IDbDataParameter param = cmd.CreateParameter();
            param.ParameterName = name;
            // A null becomes an empty string, so no parameter is left with a null Value, and a
            // null property is written and compared as '' rather than SQL NULL. PROVIDER arrives
            // boxed as an int and is bound unchanged.
            param.Value = value ?? string.Empty;
            cmd.Parameters.Add(param);
        }
        #endregion
    }
}
