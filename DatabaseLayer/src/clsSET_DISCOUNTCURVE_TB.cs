/*
 * Maps one row of the SET_DISCOUNTCURVE_TB table (five string columns) to an object that reads,
 * inserts, updates and deletes rows and creates, empties, drops or seeds the table. Setting a
 * property raises PropertyChanged and sets a select flag, and Select and SelectOwn filter only on
 * flagged columns. A clone of the values last loaded or written is kept so Update can locate the
 * row being changed. TableInitialize feeds fixed comma-separated lines through InsertFromText,
 * which assigns through the properties and then calls Insert. SQL goes through
 * DatabaseLayer.ConnectionManager with named parameters, and failures are rethrown as plain
 * Exceptions carrying only the message.
 */
#region Process : 1. Modify Namespace and Class Name
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DatabaseLayer
{
	/// <summary>
	/// SET_DISCOUNTCURVE_TB SET_DISCOUNTCURVE_TB
	/// </summary>	
	public class clsSET_DISCOUNTCURVE_TB : System.ComponentModel.INotifyPropertyChanged
#endregion        
	{
		#region Process : 2. Property

		
		/// <summary>
		/// Backing delegate list for PropertyChanged. It is swapped atomically by the add and
		/// remove accessors.
		/// </summary>
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged{		    
               // Lock-free subscribe: build the combined list from a snapshot and publish it with
               // CompareExchange only if the field is unchanged. Otherwise the loop retries with
               // the value another thread stored.
               add{ System.ComponentModel.PropertyChangedEventHandler handler = PropertyChangedEvent;
                    System.ComponentModel.PropertyChangedEventHandler prevHandler;
                    do{
                        prevHandler = handler;
                        System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(prevHandler, value);
                        handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref PropertyChangedEvent, newHandler, prevHandler);
                    } while ( handler != prevHandler);
               }
               // Lock-free unsubscribe, using Delegate.Remove in the same compare-and-retry loop.
               remove{ System.ComponentModel.PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                       System.ComponentModel.PropertyChangedEventHandler prevHandler;
                       do
                       {
                           prevHandler = handler;
                           System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Remove(prevHandler, value);
                           handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref PropertyChangedEvent, newHandler, prevHandler);
                       } while (handler != prevHandler);
               }
		}

		protected void RaisePropertyChangedEvent(string propertyName)
        {
            // The local copy keeps the call safe if the last handler is removed between the null
            // check and the invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = PropertyChangedEvent;
            if (handler != null)
            {
                handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
         }

		/// <summary>
		/// SqlConnection
		/// </summary>
		public static System.Data.SqlClient.SqlConnection SqlConnection_ { get; set; }

		/// <summary>
		/// SqlTransaction
		/// </summary>
		public static System.Data.SqlClient.SqlTransaction SqlTransaction_ { get; set; }


		private string _SETTING_ID; // SETTING_ID
		/// <summary>
		/// DISCOUNTCURVE
		/// </summary>
		public string SETTING_ID
		{
		    get
            {
                return _SETTING_ID;
            }

			// Every assignment flags the column as a filter, even null or the same value. The flag
			// is never reset, so a reused instance keeps filtering on every column it has ever
			// been given.
			set
            {
                _SETTING_IDSelectFlag = true;
                _SETTING_ID = value;
				RaisePropertyChangedEvent("SETTING_ID");
			}
		}
		/// <summary>
		/// Create, Clone and SelectOwn write _SETTING_ID directly and leave this flag false.
		/// </summary>
		private bool _SETTING_IDSelectFlag = false; // SETTING_ID
		

		private string _CURR; // CURR
		/// <summary>
		/// Currency
		/// </summary>
		public string CURR
		{
		    get
            {
                return _CURR;
            }

			set
            {
                _CURRSelectFlag = true;
                _CURR = value;
				RaisePropertyChangedEvent("CURR");
			}
		}
		private bool _CURRSelectFlag = false; // CURR
		

		private string _CURVE_ID; // CURVE_ID
		/// <summary>
		/// CURVE ID
		/// </summary>
		public string CURVE_ID
		{
		    get
            {
                return _CURVE_ID;
            }

			set
            {
                _CURVE_IDSelectFlag = true;
                _CURVE_ID = value;
				RaisePropertyChangedEvent("CURVE_ID");
			}
		}
		private bool _CURVE_IDSelectFlag = false; // CURVE_ID
		

		private string _START_DT; // START_DT
		/// <summary>
		/// START DATE
		/// </summary>
		public string START_DT
		{
		    get
            {
                return _START_DT;
            }

			// START_DT is stored and compared as a plain string, so filters match exact text, not
			// dates.
			set
            {
                _START_DTSelectFlag = true;
                _START_DT = value;
				RaisePropertyChangedEvent("START_DT");
			}
		}
		private bool _START_DTSelectFlag = false; // START_DT
		

		private string _END_DT; // END_DT
		/// <summary>
		/// END DATE
		/// </summary>
		public string END_DT
		{
		    get
            {
                return _END_DT;
            }

			set
            {
                _END_DTSelectFlag = true;
                _END_DT = value;
				RaisePropertyChangedEvent("END_DT");
			}
		}
		private bool _END_DTSelectFlag = false; // END_DT
		
		public string QuaryLog_ { get; set; }

		// Values of the row as last loaded or saved; Update uses them to find that row.
		private clsSET_DISCOUNTCURVE_TB _original;
		
		#endregion

		#region Process : Parameters

		/// <summary>
		/// 명령에 파라미터를 추가한다.
		/// </summary>
		private static void AddParameter(System.Data.IDbCommand cmd, string name, object value)
		{
			System.Data.IDbDataParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = name;
			// A null value is sent as an empty string, so a flagged null column matches '' and not
			// NULL.
			parameter.Value = value ?? string.Empty;
			cmd.Parameters.Add(parameter);
		}

		/// <summary>
		/// 조회 조건의 파라미터를 추가한다.
		/// </summary>
		private void AddSelectParameters(System.Data.IDbCommand cmd)
		{
			// Must mirror the flag checks in Select and SelectOwn, so that every @name in the
			// WHERE text has a bound parameter.
			if (_SETTING_IDSelectFlag)
			{
				AddParameter(cmd, "@SETTING_ID", _SETTING_ID);
			}

			if (_CURRSelectFlag)
			{
				AddParameter(cmd, "@CURR", _CURR);
			}

			if (_CURVE_IDSelectFlag)
			{
				AddParameter(cmd, "@CURVE_ID", _CURVE_ID);
			}

			if (_START_DTSelectFlag)
			{
				AddParameter(cmd, "@START_DT", _START_DT);
			}

			if (_END_DTSelectFlag)
			{
				AddParameter(cmd, "@END_DT", _END_DT);
			}
		}

		#endregion
		
		#region Process : 3. Select

		/// <summary>
		/// Table의 정보를 DataTable 형태로 가져온다.
		/// </summary>
		public System.Data.DataTable Select()
		{
		    System.Data.DataTable Table = new System.Data.DataTable();
			try
			{
                string SQL = "SELECT SETTING_ID,CURR,CURVE_ID,START_DT,END_DT FROM SET_DISCOUNTCURVE_TB ";
                // Starts from "WHERE 1=1" so each flagged column can be appended as " AND col =
                // @col". Setting CURR and CURVE_ID only gives WHERE 1=1 AND CURR = @CURR AND
                // CURVE_ID = @CURVE_ID. With no flags set, the whole table is returned.
                string WHERESQL = "WHERE 1=1";

                if (_SETTING_IDSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND SETTING_ID = @SETTING_ID";
                }

                if (_CURRSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND CURR = @CURR";
                }

                if (_CURVE_IDSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND CURVE_ID = @CURVE_ID";
                }

                if (_START_DTSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND START_DT = @START_DT";
                }

                if (_END_DTSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND END_DT = @END_DT";
                }

                System.Data.Common.DbDataAdapter adapter = DatabaseLayer.ConnectionManager.get_adapter(SQL + WHERESQL);
                AddSelectParameters(adapter.SelectCommand);
                adapter.Fill(Table);
                return Table;
			}
			catch(Exception ex)
			{
				// Rethrows with the message only; the inner exception type and stack trace are
				// dropped.
				throw new Exception(ex.Message);
			}
		}
		#endregion
		
		#region Process : 3. Select Own

		/// <summary>
		/// Table의 Key값으로 해당 레코드의 항목을 적용시킨다.
		/// </summary>
		public int SelectOwn()
		{
			System.Data.DataTable Table = new System.Data.DataTable();
			try {               
                string SQL = "SELECT SETTING_ID,CURR,CURVE_ID,START_DT,END_DT FROM SET_DISCOUNTCURVE_TB ";
                string WHERESQL = "WHERE 1=1";

                if (_SETTING_IDSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND SETTING_ID = @SETTING_ID";
                }

                if (_CURRSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND CURR = @CURR";
                }

                if (_CURVE_IDSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND CURVE_ID = @CURVE_ID";
                }

                if (_START_DTSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND START_DT = @START_DT";
                }

                if (_END_DTSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND END_DT = @END_DT";
                }

                System.Data.Common.DbDataAdapter adapter = DatabaseLayer.ConnectionManager.get_adapter(SQL + WHERESQL);
                AddSelectParameters(adapter.SelectCommand);
                adapter.Fill(Table);

                
			// All matching rows write into the same fields, so with several matches the object
			// holds the last row returned.
			foreach (System.Data.DataRow row in Table.Select())
			{               
                _SETTING_ID = System.Convert.ToString(row[0]);
                _CURR = System.Convert.ToString(row[1]);
                _CURVE_ID = System.Convert.ToString(row[2]);
                _START_DT = System.Convert.ToString(row[3]);
                _END_DT = System.Convert.ToString(row[4]);
	        }
			// When nothing matched, the current values and the previous snapshot are kept and 0 is
			// returned.
			if (Table.Rows.Count > 0)
			{
				_original = Clone();
			}
			return Table.Rows.Count;
			        }
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		#endregion
		
		#region Process : 4. Insert

		/// <summary>
		/// 해당 모델의 정보를 DB에 생성한다.
		/// </summary>
		public bool Insert()
		{	
			try
			{
				 
				 string SQL = "INSERT INTO SET_DISCOUNTCURVE_TB ( SETTING_ID,CURR,CURVE_ID,START_DT,END_DT ) VALUES ( @SETTING_ID,@CURR,@CURVE_ID,@START_DT,@END_DT ) ";

                System.Data.IDbCommand cmd = DatabaseLayer.ConnectionManager.get_dbcommand(SQL);
                AddParameter(cmd, "@SETTING_ID", SETTING_ID);
                AddParameter(cmd, "@CURR", CURR);
                AddParameter(cmd, "@CURVE_ID", CURVE_ID);
                AddParameter(cmd, "@START_DT", START_DT);
                AddParameter(cmd, "@END_DT", END_DT);
                cmd.ExecuteNonQuery();
                // The snapshot becomes the inserted values, so a following Update targets the new
                // row.
                _original = Clone();

				return true;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// 해당 모델의 정보를 DB에 생성한다.
		/// </summary>
		public bool InsertFromText(string line, char delimiter)
		{	
			try
			{
				 
				// Fields are taken by position: SETTING_ID, CURR, CURVE_ID, START_DT, END_DT. A
				// line with fewer than five fields throws an index error, and extra fields are
				// ignored. Because values go through the setters, all five flags become true and
				// PropertyChanged fires five times.
				string[] column = line.Split(new char[] { delimiter });
				SETTING_ID = column[0];
				CURR = column[1];
				CURVE_ID = column[2];
				START_DT = column[3];
				END_DT = column[4];;				
				Insert();				 
				return true;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		#endregion
		
		#region Process : 5. Update

		/// <summary>
		/// 특정 레코드를 업데이트한다.
		/// </summary>
		public int Update()
		{  
			try
			{
				 
				// SET takes the current values, WHERE the values last loaded or saved (the current
				// values if none). The count of the matched rows is returned.
				string SQL = "UPDATE SET_DISCOUNTCURVE_TB SET SETTING_ID = @SETTING_ID,CURR = @CURR,CURVE_ID = @CURVE_ID,START_DT = @START_DT,END_DT = @END_DT WHERE SETTING_ID = @ORG_SETTING_ID AND CURR = @ORG_CURR AND CURVE_ID = @ORG_CURVE_ID AND START_DT = @ORG_START_DT AND END_DT = @ORG_END_DT  ";
                System.Data.IDbCommand cmd = DatabaseLayer.ConnectionManager.get_dbcommand(SQL);
                AddParameter(cmd, "@SETTING_ID", SETTING_ID);
                AddParameter(cmd, "@CURR", CURR);
                AddParameter(cmd, "@CURVE_ID", CURVE_ID);
                AddParameter(cmd, "@START_DT", START_DT);
                AddParameter(cmd, "@END_DT", END_DT);
                // Example: Create loads (S, C, V, D1, D2) and END_DT is then set to D3. SET writes
                // D3 and WHERE still looks for END_DT = D2. Without a snapshot, WHERE and SET
                // carry the same current values.
                clsSET_DISCOUNTCURVE_TB original = _original ?? this;
                AddParameter(cmd, "@ORG_SETTING_ID", original.SETTING_ID);
                AddParameter(cmd, "@ORG_CURR", original.CURR);
                AddParameter(cmd, "@ORG_CURVE_ID", original.CURVE_ID);
                AddParameter(cmd, "@ORG_START_DT", original.START_DT);
                AddParameter(cmd, "@ORG_END_DT", original.END_DT);
                int count = cmd.ExecuteNonQuery();
                // A zero count keeps the old snapshot, so the object still points at the row it
                // was loaded from.
                if (count > 0)
                {
                    _original = Clone();
                }
                return count;
				 
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		#endregion
		
		#region Process : 6. Delete

		/// <summary>
		/// 고유 key를 이용해 테이블의 특정 레코드를 삭제한다.
		/// </summary>
		public bool Delete()
		{
			try
			{
				 
				// All five current values must match, and every matching row is removed. The
				// method returns true even when nothing was deleted, and _original is not cleared.
				string SQL = "DELETE FROM SET_DISCOUNTCURVE_TB WHERE SETTING_ID = @SETTING_ID AND CURR = @CURR AND CURVE_ID = @CURVE_ID AND START_DT = @START_DT AND END_DT = @END_DT  ";

                System.Data.IDbCommand cmd = DatabaseLayer.ConnectionManager.get_dbcommand(SQL);
                AddParameter(cmd, "@SETTING_ID", SETTING_ID);
                AddParameter(cmd, "@CURR", CURR);
                AddParameter(cmd, "@CURVE_ID", CURVE_ID);
                AddParameter(cmd, "@START_DT", START_DT);
                AddParameter(cmd, "@END_DT", END_DT);
                cmd.ExecuteNonQuery();


				return true;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// 테이블의 모든 레코드를 삭제한다.
		/// </summary>
		public static void TableClear()
		{
			try
			{
				
				string SQL = "DELETE FROM SET_DISCOUNTCURVE_TB ";

                System.Data.IDbCommand cmd = DatabaseLayer.ConnectionManager.get_dbcommand(SQL);
                cmd.ExecuteNonQuery();
				
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}		
		#endregion
		
		#region Process : 7. Others

		/// <summary>
		/// 특정 레코드의 데이타를 모델형태로 받아온다.
		/// </summary>
		public static clsSET_DISCOUNTCURVE_TB Create(DataRow dr)
		{
			try
			{
                // Fills backing fields directly, so the result raises no PropertyChanged, has no
                // select flags, and starts with a snapshot equal to the row.
                clsSET_DISCOUNTCURVE_TB clsSET_DISCOUNTCURVE_TB = new clsSET_DISCOUNTCURVE_TB();
                clsSET_DISCOUNTCURVE_TB._SETTING_ID = System.Convert.ToString(dr[ 0]);
                clsSET_DISCOUNTCURVE_TB._CURR = System.Convert.ToString(dr[ 1]);
                clsSET_DISCOUNTCURVE_TB._CURVE_ID = System.Convert.ToString(dr[ 2]);
                clsSET_DISCOUNTCURVE_TB._START_DT = System.Convert.ToString(dr[ 3]);
                clsSET_DISCOUNTCURVE_TB._END_DT = System.Convert.ToString(dr[ 4]);
                clsSET_DISCOUNTCURVE_TB._original = clsSET_DISCOUNTCURVE_TB.Clone();
				return clsSET_DISCOUNTCURVE_TB;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// 현재 모델을 복제한다.
		/// </summary>
		public clsSET_DISCOUNTCURVE_TB Clone()
		{
			try
			{
				// Copies the five values only. Flags, subscribers and snapshot are not carried
				// over.
				clsSET_DISCOUNTCURVE_TB objSET_DISCOUNTCURVE_TB = new clsSET_DISCOUNTCURVE_TB();
                objSET_DISCOUNTCURVE_TB._SETTING_ID = _SETTING_ID;
                objSET_DISCOUNTCURVE_TB._CURR = _CURR;
                objSET_DISCOUNTCURVE_TB._CURVE_ID = _CURVE_ID;
                objSET_DISCOUNTCURVE_TB._START_DT = _START_DT;
                objSET_DISCOUNTCURVE_TB._END_DT = _END_DT;
				return objSET_DISCOUNTCURVE_TB;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		#endregion

		#region Process : 8. Table Create/Delete
		
		/// <summary>
		/// 해당 테이블을 생성한다.
		/// </summary>
		public static int TableCreate()
		{
			try
			{
				
				// No primary key or unique constraint is declared, so the same row can be inserted
				// more than once.
				string SQL = "CREATE TABLE SET_DISCOUNTCURVE_TB (  " +
							"SETTING_ID NVarChar(12)," + 
							"  CURR NChar(3)," + 
							"  CURVE_ID NVarChar(12)," + 
							"  START_DT NChar(8)," + 
							"  END_DT NChar(8) ) ";
                System.Data.IDbCommand cmd = DatabaseLayer.ConnectionManager.get_dbcommand(SQL);
                return cmd.ExecuteNonQuery();

				
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// 해당 테이블을 생성한다.
		/// </summary>
		public static int TableCreate_MariaDB()
		{
			try
			{
				
				// Same columns as TableCreate, but CURR, START_DT and END_DT are declared Char
				// here instead of NChar.
				string SQL = "CREATE TABLE SET_DISCOUNTCURVE_TB (  " +
							"SETTING_ID NVarChar(12)," + 
							"  CURR Char(3)," + 
							"  CURVE_ID NVarChar(12)," + 
							"  START_DT Char(8)," + 
							"  END_DT Char(8) ) ";

                System.Data.IDbCommand cmd = DatabaseLayer.ConnectionManager.get_dbcommand(SQL);
                return cmd.ExecuteNonQuery();

				
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// 해당 테이블을 삭제한다.
		/// </summary>
		public static int TableDelete()
		{
			try
			{
				
				// Drops the table with its data. Further queries fail until a create method runs
				// again.
				string SQL = "DROP TABLE SET_DISCOUNTCURVE_TB";

                System.Data.IDbCommand cmd = DatabaseLayer.ConnectionManager.get_dbcommand(SQL);
                return cmd.ExecuteNonQuery();

			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		#endregion


		#region Process : 9. Initialize
		
		/// <summary>
		/// 초기화한다.
		/// </summary>
		public static void TableInitialize()
		{  
			// Each entry is one comma-separated line with the five columns in InsertFromText
			// order.
			System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();

            list.Add("MYSETTING,KRW,IRSKRW,20150101,20301231");
            list.Add("MYSETTING,USD,IRSUSD,20150101,20301231");

            // One instance is reused. Each InsertFromText overwrites all five properties before
            // inserting, so nothing carries over between lines. Running this again adds the same
            // rows a second time, because the table has no key.
            clsSET_DISCOUNTCURVE_TB objSET_DISCOUNTCURVE_TB = new clsSET_DISCOUNTCURVE_TB();
            foreach (string list_ in list)
            {
                objSET_DISCOUNTCURVE_TB.InsertFromText(list_, ',');
            }
		}
		#endregion
	}
}
