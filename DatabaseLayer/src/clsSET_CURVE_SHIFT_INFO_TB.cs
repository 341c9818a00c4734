/*
 * Maps one row of the SET_CURVE_SHIFT_INFO_TB table (four columns, SHIFT_UNIT a double and the
 * rest strings) to an object that can query, insert, update and delete rows and create, empty or
 * drop the table. Each property setter raises PropertyChanged and sets a select flag, and Select
 * and SelectOwn add an equality condition only for flagged columns. The row's values as last read
 * or written are kept as a clone, and Update locates the row by them. Every method hands SQL to
 * DatabaseLayer.ConnectionManager, binds values as named parameters, and rethrows any failure as a
 * plain Exception that keeps only the message.
 */
#region Process : 1. Modify Namespace and Class Name
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace DatabaseLayer
{
	/// <summary>
	/// SET_CURVE_SHIFT_INFO_TB SET_CURVE_SHIFT_INFO_TB
	/// </summary>	
	public class clsSET_CURVE_SHIFT_INFO_TB : System.ComponentModel.INotifyPropertyChanged
#endregion        
	{
		#region Process : 2. Property

		
		/// <summary>
		/// Holds the subscriber delegate list. It is read and swapped only through the accessors
		/// below and RaisePropertyChangedEvent.
		/// </summary>
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged{		    
               // Lock-free subscribe: combine the handler with the current list, then swap it in
               // with CompareExchange only if the field still holds that list. If another thread
               // changed the field in between, CompareExchange returns the newer value and the
               // loop retries with it, so no subscription is lost.
               add{ System.ComponentModel.PropertyChangedEventHandler handler = PropertyChangedEvent;
                    System.ComponentModel.PropertyChangedEventHandler prevHandler;
                    do{
                        prevHandler = handler;
                        System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)Delegate.Combine(prevHandler, value);
                        handler = System.Threading.Interlocked.CompareExchange<System.ComponentModel.PropertyChangedEventHandler>(ref PropertyChangedEvent, newHandler, prevHandler);
                    } while ( handler != prevHandler);
               }
               // Unsubscribe with the same compare-and-retry loop, using Delegate.Remove in place
               // of Combine.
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
            // Reads the field once into a local, so a concurrent unsubscribe between the null
            // check and the call cannot leave a null delegate to invoke.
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


		private string _SCENARIO_CD; // SCENARIO_CD
		/// <summary>
		/// 현재코드
		/// </summary>
		public string SCENARIO_CD
		{
		    get
            {
                return _SCENARIO_CD;
            }

			// Any assignment, including null or an unchanged value, makes this column a filter for
			// Select and SelectOwn. No member of the class ever clears the flag.
			set
            {
                _SCENARIO_CDSelectFlag = true;
                _SCENARIO_CD = value;
				RaisePropertyChangedEvent("SCENARIO_CD");
			}
		}
		/// <summary>
		/// Stays false for objects built by Create or Clone and for values loaded by SelectOwn,
		/// because those write the backing fields directly.
		/// </summary>
		private bool _SCENARIO_CDSelectFlag = false; // SCENARIO_CD
		

		private string _SHIFT_TYP; // SHIFT_TYP
		/// <summary>
		/// 커브타입
		/// </summary>
		public string SHIFT_TYP
		{
		    get
            {
                return _SHIFT_TYP;
            }

			set
            {
                _SHIFT_TYPSelectFlag = true;
                _SHIFT_TYP = value;
				RaisePropertyChangedEvent("SHIFT_TYP");
			}
		}
		private bool _SHIFT_TYPSelectFlag = false; // SHIFT_TYP
		

		private double _SHIFT_UNIT; // SHIFT_UNIT
		public double SHIFT_UNIT
		{
		    get
            {
                return _SHIFT_UNIT;
            }

			// The flag is what turns SHIFT_UNIT into a filter, not its value. Assigning 0.0
			// filters on SHIFT_UNIT = 0, while a fresh object, whose field also holds 0, does not
			// filter on it.
			set
            {
                _SHIFT_UNITSelectFlag = true;
                _SHIFT_UNIT = value;
				RaisePropertyChangedEvent("SHIFT_UNIT");
			}
		}
		private bool _SHIFT_UNITSelectFlag = false; // SHIFT_UNIT
		

		private string _CENTER_TENOR; // CENTER_TENOR
		public string CENTER_TENOR
		{
		    get
            {
                return _CENTER_TENOR;
            }

			set
            {
                _CENTER_TENORSelectFlag = true;
                _CENTER_TENOR = value;
				RaisePropertyChangedEvent("CENTER_TENOR");
			}
		}
		private bool _CENTER_TENORSelectFlag = false; // CENTER_TENOR
		
		public string QuaryLog_ { get; set; }

		// Values of the row as last loaded or saved; Update uses them to find that row.
		private clsSET_CURVE_SHIFT_INFO_TB _original;
		
		#endregion

		#region Process : Parameters

		/// <summary>
		/// 명령에 파라미터를 추가한다.
		/// </summary>
		private static void AddParameter(System.Data.IDbCommand cmd, string name, object value)
		{
			System.Data.IDbDataParameter parameter = cmd.CreateParameter();
			parameter.ParameterName = name;
			// A null value is bound as an empty string. Setting SCENARIO_CD = null and then
			// calling Select therefore matches SCENARIO_CD = '' and not rows where the column is
			// NULL.
			parameter.Value = value ?? string.Empty;
			cmd.Parameters.Add(parameter);
		}

		/// <summary>
		/// 조회 조건의 파라미터를 추가한다.
		/// </summary>
		private void AddSelectParameters(System.Data.IDbCommand cmd)
		{
			// These checks must match the flag checks that build WHERESQL, so that every @name in
			// the SQL gets exactly one parameter.
			if (_SCENARIO_CDSelectFlag)
			{
				AddParameter(cmd, "@SCENARIO_CD", _SCENARIO_CD);
			}

			if (_SHIFT_TYPSelectFlag)
			{
				AddParameter(cmd, "@SHIFT_TYP", _SHIFT_TYP);
			}

			if (_SHIFT_UNITSelectFlag)
			{
				AddParameter(cmd, "@SHIFT_UNIT", _SHIFT_UNIT);
			}

			if (_CENTER_TENORSelectFlag)
			{
				AddParameter(cmd, "@CENTER_TENOR", _CENTER_TENOR);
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
                string SQL = "SELECT SCENARIO_CD,SHIFT_TYP,SHIFT_UNIT,CENTER_TENOR FROM SET_CURVE_SHIFT_INFO_TB ";
                // "WHERE 1=1" lets each condition be appended with a leading " AND". With only
                // SCENARIO_CD and SHIFT_UNIT set, the SQL ends with WHERE 1=1 AND SCENARIO_CD =
                // @SCENARIO_CD AND SHIFT_UNIT = @SHIFT_UNIT. With no flags set it returns every
                // row.
                string WHERESQL = "WHERE 1=1";

                if (_SCENARIO_CDSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND SCENARIO_CD = @SCENARIO_CD";
                }

                if (_SHIFT_TYPSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND SHIFT_TYP = @SHIFT_TYP";
                }

                if (_SHIFT_UNITSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND SHIFT_UNIT = @SHIFT_UNIT";
                }

                if (_CENTER_TENORSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND CENTER_TENOR = @CENTER_TENOR";
                }

                System.Data.Common.DbDataAdapter adapter = DatabaseLayer.ConnectionManager.get_adapter(SQL + WHERESQL);
                // Parameters are attached to the adapter's SelectCommand before Fill runs it.
                AddSelectParameters(adapter.SelectCommand);
                adapter.Fill(Table);
                return Table;
			}
			catch(Exception ex)
			{
				// Only the message survives; the original exception type and stack trace are not
				// carried along.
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
                string SQL = "SELECT SCENARIO_CD,SHIFT_TYP,SHIFT_UNIT,CENTER_TENOR FROM SET_CURVE_SHIFT_INFO_TB ";
                string WHERESQL = "WHERE 1=1";

                if (_SCENARIO_CDSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND SCENARIO_CD = @SCENARIO_CD";
                }

                if (_SHIFT_TYPSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND SHIFT_TYP = @SHIFT_TYP";
                }

                if (_SHIFT_UNITSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND SHIFT_UNIT = @SHIFT_UNIT";
                }

                if (_CENTER_TENORSelectFlag)
                {
                    WHERESQL = WHERESQL + " AND CENTER_TENOR = @CENTER_TENOR";
                }

                System.Data.Common.DbDataAdapter adapter = DatabaseLayer.ConnectionManager.get_adapter(SQL + WHERESQL);
                AddSelectParameters(adapter.SelectCommand);
                adapter.Fill(Table);

                
			// Each row overwrites the same fields, so if several rows match, the object ends up
			// holding the last one.
			foreach (System.Data.DataRow row in Table.Select())
			{               
                _SCENARIO_CD = System.Convert.ToString(row[0]);
                _SHIFT_TYP = System.Convert.ToString(row[1]);
                _SHIFT_UNIT = System.Convert.ToDouble(row[2]);
                _CENTER_TENOR = System.Convert.ToString(row[3]);
	        }
			// With no match, the fields and _original keep their previous values and 0 is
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
				 
				 string SQL = "INSERT INTO SET_CURVE_SHIFT_INFO_TB ( SCENARIO_CD,SHIFT_TYP,SHIFT_UNIT,CENTER_TENOR ) VALUES ( @SCENARIO_CD,@SHIFT_TYP,@SHIFT_UNIT,@CENTER_TENOR ) ";

                System.Data.IDbCommand cmd = DatabaseLayer.ConnectionManager.get_dbcommand(SQL);
                AddParameter(cmd, "@SCENARIO_CD", SCENARIO_CD);
                AddParameter(cmd, "@SHIFT_TYP", SHIFT_TYP);
                AddParameter(cmd, "@SHIFT_UNIT", SHIFT_UNIT);
                AddParameter(cmd, "@CENTER_TENOR", CENTER_TENOR);
                cmd.ExecuteNonQuery();
                // After a successful insert, the snapshot equals the inserted values, so a later
                // Update finds this row.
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
				 
				// Fields are taken by position: 0 SCENARIO_CD, 1 SHIFT_TYP, 2 SHIFT_UNIT, 3
				// CENTER_TENOR. "A,B,1.5,C" with ',' inserts (A, B, 1.5, C). Fewer than four
				// fields throws an index error, and extra fields are ignored.
				string[] column = line.Split(new char[] { delimiter });
				SCENARIO_CD = column[0];
				SHIFT_TYP = column[1];
				SHIFT_UNIT = System.Convert.ToDouble(column[2]);
				CENTER_TENOR = column[3];;				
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
				string SQL = "UPDATE SET_CURVE_SHIFT_INFO_TB SET SCENARIO_CD = @SCENARIO_CD,SHIFT_TYP = @SHIFT_TYP,SHIFT_UNIT = @SHIFT_UNIT,CENTER_TENOR = @CENTER_TENOR WHERE SCENARIO_CD = @ORG_SCENARIO_CD AND SHIFT_TYP = @ORG_SHIFT_TYP AND SHIFT_UNIT = @ORG_SHIFT_UNIT AND CENTER_TENOR = @ORG_CENTER_TENOR  ";
                System.Data.IDbCommand cmd = DatabaseLayer.ConnectionManager.get_dbcommand(SQL);
                AddParameter(cmd, "@SCENARIO_CD", SCENARIO_CD);
                AddParameter(cmd, "@SHIFT_TYP", SHIFT_TYP);
                AddParameter(cmd, "@SHIFT_UNIT", SHIFT_UNIT);
                AddParameter(cmd, "@CENTER_TENOR", CENTER_TENOR);
                // Example: SelectOwn loads (S1, T1, 1, C1) and SHIFT_UNIT is then set to 2. SET
                // writes 2 and WHERE looks for SHIFT_UNIT = 1. Without a snapshot, WHERE and SET
                // carry the same values, so rows are only rewritten with what they already hold.
                clsSET_CURVE_SHIFT_INFO_TB original = _original ?? this;
                AddParameter(cmd, "@ORG_SCENARIO_CD", original.SCENARIO_CD);
                AddParameter(cmd, "@ORG_SHIFT_TYP", original.SHIFT_TYP);
                AddParameter(cmd, "@ORG_SHIFT_UNIT", original.SHIFT_UNIT);
                AddParameter(cmd, "@ORG_CENTER_TENOR", original.CENTER_TENOR);
                int count = cmd.ExecuteNonQuery();
                // When no row matched, the old snapshot is kept so a retry still targets the same
                // row.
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
				 
				// All four current values must match, and every matching row is deleted. True is
				// returned whether zero or many rows went, and _original is left as it was.
				string SQL = "DELETE FROM SET_CURVE_SHIFT_INFO_TB WHERE SCENARIO_CD = @SCENARIO_CD AND SHIFT_TYP = @SHIFT_TYP AND SHIFT_UNIT = @SHIFT_UNIT AND CENTER_TENOR = @CENTER_TENOR  ";

                System.Data.IDbCommand cmd = DatabaseLayer.ConnectionManager.get_dbcommand(SQL);
                AddParameter(cmd, "@SCENARIO_CD", SCENARIO_CD);
                AddParameter(cmd, "@SHIFT_TYP", SHIFT_TYP);
                AddParameter(cmd, "@SHIFT_UNIT", SHIFT_UNIT);
                AddParameter(cmd, "@CENTER_TENOR", CENTER_TENOR);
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
				
				string SQL = "DELETE FROM SET_CURVE_SHIFT_INFO_TB ";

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
		public static clsSET_CURVE_SHIFT_INFO_TB Create(DataRow dr)
		{
			try
			{
                // Values are written to the backing fields, so no select flags are set and no
                // PropertyChanged fires. Calling Select on the result returns the whole table.
                clsSET_CURVE_SHIFT_INFO_TB clsSET_CURVE_SHIFT_INFO_TB = new clsSET_CURVE_SHIFT_INFO_TB();
                clsSET_CURVE_SHIFT_INFO_TB._SCENARIO_CD = System.Convert.ToString(dr[ 0]);
                clsSET_CURVE_SHIFT_INFO_TB._SHIFT_TYP = System.Convert.ToString(dr[ 1]);
                clsSET_CURVE_SHIFT_INFO_TB._SHIFT_UNIT = System.Convert.ToDouble(dr[ 2]);
                clsSET_CURVE_SHIFT_INFO_TB._CENTER_TENOR = System.Convert.ToString(dr[ 3]);
                clsSET_CURVE_SHIFT_INFO_TB._original = clsSET_CURVE_SHIFT_INFO_TB.Clone();
				return clsSET_CURVE_SHIFT_INFO_TB;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// 현재 모델을 복제한다.
		/// </summary>
		public clsSET_CURVE_SHIFT_INFO_TB Clone()
		{
			try
			{
				// Copies only the four values. The copy has no flags set, no subscribers and no
				// snapshot of its own.
				clsSET_CURVE_SHIFT_INFO_TB objSET_CURVE_SHIFT_INFO_TB = new clsSET_CURVE_SHIFT_INFO_TB();
                objSET_CURVE_SHIFT_INFO_TB._SCENARIO_CD = _SCENARIO_CD;
                objSET_CURVE_SHIFT_INFO_TB._SHIFT_TYP = _SHIFT_TYP;
                objSET_CURVE_SHIFT_INFO_TB._SHIFT_UNIT = _SHIFT_UNIT;
                objSET_CURVE_SHIFT_INFO_TB._CENTER_TENOR = _CENTER_TENOR;
				return objSET_CURVE_SHIFT_INFO_TB;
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
				
				// No key or uniqueness constraint is declared, so duplicate rows can exist and
				// Delete removes all of them at once.
				string SQL = "CREATE TABLE SET_CURVE_SHIFT_INFO_TB (  " +
							"SCENARIO_CD NVarChar(12)," + 
							"  SHIFT_TYP NVarChar(12)," + 
							"  SHIFT_UNIT Float," + 
							"  CENTER_TENOR NVarChar(4) ) ";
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
				
				// Uses the same statement as TableCreate.
				string SQL = "CREATE TABLE SET_CURVE_SHIFT_INFO_TB (  " +
							"SCENARIO_CD NVarChar(12)," + 
							"  SHIFT_TYP NVarChar(12)," + 
							"  SHIFT_UNIT Float," + 
							"  CENTER_TENOR NVarChar(4) ) ";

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
				
				// Removes the table and its data. Other methods of the class fail until
				// TableCreate runs again.
				string SQL = "DROP TABLE SET_CURVE_SHIFT_INFO_TB";

                System.Data.IDbCommand cmd = DatabaseLayer.ConnectionManager.get_dbcommand(SQL);
                return cmd.ExecuteNonQuery();

			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		#endregion
	}
}
