/*
 * Maps one row of the PRODUCT_GRID_VALUE_TB table to an object and runs its reads, writes and
 * table-level statements through commands and adapters taken from ConnectionManager. Each property
 * setter marks its field as chosen and raises PropertyChanged. Select and SelectOwn turn the
 * chosen fields into an equality filter, so which properties were assigned decides which rows come
 * back. SelectOwn, Create, Insert and a matching Update keep a Clone in _Original, and Update
 * finds the stored row by those values rather than the edited ones. Delete and Update match on all
 * ten columns, since the CREATE statements define no key column. Any failure reaches callers as a
 * plain Exception that carries only the original message.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;
using DatabaseLayer;

namespace DatabaseLayer
{
	/// <summary>
	/// This is the business object class which enables to access and manage
	///  table safely.
	/// </summary>
	public class clsPRODUCT_GRID_VALUE_TB : INotifyPropertyChanged
	{
#region Default Constructor
	
		#region PropertyChangedPart
		/// <summary>
		/// Raises PropertyChanged only when a handler is attached, and does nothing when none is.
		/// Each setter calls it after storing the field and its flag, so listeners read the new
		/// value.
		/// </summary>
		protected void RaisePropertyChangedEvent(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
		#endregion
		
		#region SqlTransaction Object
		//--------Transaction---------
		public static SqlConnection SqlConnection_ {get; set;}
		public static SqlTransaction SqlTransaction_ { get; set; } = null;
		#endregion
		
		/// <summary>
		/// A new object has every select flag false, so Select on it applies only WHERE 1=1 and
		/// returns every row.
		/// </summary>
		public clsPRODUCT_GRID_VALUE_TB()
			{
			}

			#region Public Properties
			//***************inner part
				#region Cal_Date
		string _Cal_Date;
		/// <summary>
		/// The object holds the date as text whatever the column type is. The SQL methods send a
		/// null value as an empty string.
		/// </summary>
		public string Cal_Date
		{
			get
			{
				return _Cal_Date;
			}
			set 
            {
                // The flag is set even when the value does not change, and it is never cleared.
                // Once Cal_Date has been assigned, every later Select or SelectOwn on this object
                // filters on it.
                _Cal_DateSelectFlag = true;
                _Cal_Date = value;
                RaisePropertyChangedEvent("Cal_Date");
            }
		}
		/// <summary>
		/// Only Select and SelectOwn read this flag. SelectOwn, Create and Clone write the backing
		/// field directly and leave the flag as it was.
		/// </summary>
		bool _Cal_DateSelectFlag;

				#endregion
				#region Pdt_Type
		int _Pdt_Type;
		public int Pdt_Type
		{
			get
			{
				return _Pdt_Type;
			}
			set 
            {
                _Pdt_TypeSelectFlag = true;
                _Pdt_Type = value;
                RaisePropertyChangedEvent("Pdt_Type");
            }
		}
		bool _Pdt_TypeSelectFlag;

				#endregion
				#region Pdt_Code
		int _Pdt_Code;
		public int Pdt_Code
		{
			get
			{
				return _Pdt_Code;
			}
			set 
            {
                _Pdt_CodeSelectFlag = true;
                _Pdt_Code = value;
                RaisePropertyChangedEvent("Pdt_Code");
            }
		}
		bool _Pdt_CodeSelectFlag;

				#endregion
				#region Option_Type
		int _Option_Type;
		public int Option_Type
		{
			get
			{
				return _Option_Type;
			}
			set 
            {
                _Option_TypeSelectFlag = true;
                _Option_Type = value;
                RaisePropertyChangedEvent("Option_Type");
            }
		}
		bool _Option_TypeSelectFlag;

				#endregion
				#region Simulation_Num
		int _Simulation_Num;
		public int Simulation_Num
		{
			get
			{
				return _Simulation_Num;
			}
			set 
            {
                _Simulation_NumSelectFlag = true;
                _Simulation_Num = value;
                RaisePropertyChangedEvent("Simulation_Num");
            }
		}
		bool _Simulation_NumSelectFlag;

				#endregion
				#region Eq_h
		double _Eq_h;
		/// <summary>
		/// Select, Update and Delete compare this double with exact equality, so only a stored
		/// value that is bit-for-bit equal matches.
		/// </summary>
		public double Eq_h
		{
			get
			{
				return _Eq_h;
			}
			set 
            {
                _Eq_hSelectFlag = true;
                _Eq_h = value;
                RaisePropertyChangedEvent("Eq_h");
            }
		}
		bool _Eq_hSelectFlag;

				#endregion
				#region IR_h
		double _IR_h;
		public double IR_h
		{
			get
			{
				return _IR_h;
			}
			set 
            {
                _IR_hSelectFlag = true;
                _IR_h = value;
                RaisePropertyChangedEvent("IR_h");
            }
		}
		bool _IR_hSelectFlag;

				#endregion
				#region Fee
		double _Fee;
		public double Fee
		{
			get
			{
				return _Fee;
			}
			set 
            {
                _FeeSelectFlag = true;
                _Fee = value;
                RaisePropertyChangedEvent("Fee");
            }
		}
		bool _FeeSelectFlag;

				#endregion
				#region Claim
		double _Claim;
		public double Claim
		{
			get
			{
				return _Claim;
			}
			set 
            {
                _ClaimSelectFlag = true;
                _Claim = value;
                RaisePropertyChangedEvent("Claim");
            }
		}
		bool _ClaimSelectFlag;

				#endregion
				#region FairValue
		double _FairValue;
		public double FairValue
		{
			get
			{
				return _FairValue;
			}
			set 
            {
                _FairValueSelectFlag = true;
                _FairValue = value;
                RaisePropertyChangedEvent("FairValue");
            }
		}
		bool _FairValueSelectFlag;

				#endregion
			//***************Auto Created Part
			public string QuaryLog_ {get; set;}
			// Values last loaded from or written to the table; Update uses them to find the row.
			clsPRODUCT_GRID_VALUE_TB _Original;
			#endregion Public Properties
		#region INotifyPropertyChanged Members
        public event PropertyChangedEventHandler PropertyChanged;
        #endregion
#endregion 
	#region Parameter helper ////////////////////////////////////////////////////////
        /// <summary>
        /// Adds a named parameter to the command
        /// </summary>
		static void AddParameter(IDbCommand cmd, string name, object value)
		{
			// The parameter is created by the command itself, so it suits whichever provider
			// ConnectionManager supplied. Its name must match the @-placeholder in the SQL text.
			var parameter = cmd.CreateParameter();
			parameter.ParameterName = name;
			parameter.Value = value;
			cmd.Parameters.Add(parameter);
		}
	#endregion
	#region DefaultSelectMethods ////////////////////////////////////////////////////////
        /// <summary>
        /// Select
        /// </summary>
		public DataTable Select()
		{
			try
			{
				DataTable dt = new DataTable();	
				string sqlString = "SELECT Cal_Date,Pdt_Type,Pdt_Code,Option_Type,Simulation_Num,Eq_h,IR_h,Fee,Claim,FairValue "+
										         "FROM PRODUCT_GRID_VALUE_TB ";
												
				var parameters = new Dictionary<string, object>();
				
							// WHERE 1=1 lets each chosen field append " AND ..." with no special
							// case for the first condition. Example: after Pdt_Type = 3 and
							// Pdt_Code = 7 are assigned, the text ends "WHERE 1=1 AND Pdt_Type =
							// @Pdt_Type AND Pdt_Code = @Pdt_Code" and those two parameters are
							// added.
							string whereString = "WHERE 1=1"; 
							if(_Cal_DateSelectFlag)
							{
								whereString+= " AND Cal_Date = @Cal_Date"; 
								// A null Cal_Date is sent as an empty string, so the filter
								// matches rows holding '' and not rows holding NULL.
								parameters.Add("@Cal_Date", (object)_Cal_Date ?? "");
							}
							if(_Pdt_TypeSelectFlag)
							{
								whereString+= " AND Pdt_Type = @Pdt_Type"; 
								parameters.Add("@Pdt_Type", _Pdt_Type);
							}
							if(_Pdt_CodeSelectFlag)
							{
								whereString+= " AND Pdt_Code = @Pdt_Code"; 
								parameters.Add("@Pdt_Code", _Pdt_Code);
							}
							if(_Option_TypeSelectFlag)
							{
								whereString+= " AND Option_Type = @Option_Type"; 
								parameters.Add("@Option_Type", _Option_Type);
							}
							if(_Simulation_NumSelectFlag)
							{
								whereString+= " AND Simulation_Num = @Simulation_Num"; 
								parameters.Add("@Simulation_Num", _Simulation_Num);
							}
							if(_Eq_hSelectFlag)
							{
								whereString+= " AND Eq_h = @Eq_h"; 
								parameters.Add("@Eq_h", _Eq_h);
							}
							if(_IR_hSelectFlag)
							{
								whereString+= " AND IR_h = @IR_h"; 
								parameters.Add("@IR_h", _IR_h);
							}
							if(_FeeSelectFlag)
							{
								whereString+= " AND Fee = @Fee"; 
								parameters.Add("@Fee", _Fee);
							}
							if(_ClaimSelectFlag)
							{
								whereString+= " AND Claim = @Claim"; 
								parameters.Add("@Claim", _Claim);
							}
							if(_FairValueSelectFlag)
							{
								whereString+= " AND FairValue = @FairValue"; 
								parameters.Add("@FairValue", _FairValue);
							}
						
						
				
				sqlString += whereString;
				
				
				// The parameters are attached to the adapter's SelectCommand before Fill. A
				// parameter exists only for each condition that was appended.
				var da = ConnectionManager.get_adapter(sqlString);
				foreach(var parameter in parameters)
				{
					AddParameter(da.SelectCommand, parameter.Key, parameter.Value);
				}
				// Fill puts the columns in the order of the SELECT list, and each call returns a
				// new table.
				da.Fill(dt);
				
				return dt;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);		
			}
		}
	#endregion
	
	#region SelectOwn /////////////////////////////////////////////////////////////////
		
		/// <summary>
		/// Runs the same filter as Select, copies a matched row into the backing fields and returns
		/// how many rows matched.
		/// </summary>
		public int SelectOwn()
		{
			try
			{
				DataTable dt = new DataTable();	
				string sqlString = "SELECT Cal_Date,Pdt_Type,Pdt_Code,Option_Type,Simulation_Num,Eq_h,IR_h,Fee,Claim,FairValue "+
										         "FROM PRODUCT_GRID_VALUE_TB ";
												
				var parameters = new Dictionary<string, object>();
				
							string whereString = "WHERE 1=1"; 
							if(_Cal_DateSelectFlag)
							{
								whereString+= " AND Cal_Date = @Cal_Date"; 
								parameters.Add("@Cal_Date", (object)_Cal_Date ?? "");
							}
							if(_Pdt_TypeSelectFlag)
							{
								whereString+= " AND Pdt_Type = @Pdt_Type"; 
								parameters.Add("@Pdt_Type", _Pdt_Type);
							}
							if(_Pdt_CodeSelectFlag)
							{
								whereString+= " AND Pdt_Code = @Pdt_Code"; 
								parameters.Add("@Pdt_Code", _Pdt_Code);
							}
							if(_Option_TypeSelectFlag)
							{
								whereString+= " AND Option_Type = @Option_Type"; 
								parameters.Add("@Option_Type", _Option_Type);
							}
							if(_Simulation_NumSelectFlag)
							{
								whereString+= " AND Simulation_Num = @Simulation_Num"; 
								parameters.Add("@Simulation_Num", _Simulation_Num);
							}
							if(_Eq_hSelectFlag)
							{
								whereString+= " AND Eq_h = @Eq_h"; 
								parameters.Add("@Eq_h", _Eq_h);
							}
							if(_IR_hSelectFlag)
							{
								whereString+= " AND IR_h = @IR_h"; 
								parameters.Add("@IR_h", _IR_h);
							}
							if(_FeeSelectFlag)
							{
								whereString+= " AND Fee = @Fee"; 
								parameters.Add("@Fee", _Fee);
							}
							if(_ClaimSelectFlag)
							{
								whereString+= " AND Claim = @Claim"; 
								parameters.Add("@Claim", _Claim);
							}
							if(_FairValueSelectFlag)
							{
								whereString+= " AND FairValue = @FairValue"; 
								parameters.Add("@FairValue", _FairValue);
							}
						
						
				
				sqlString += whereString;
				
				
				var da = ConnectionManager.get_adapter(sqlString);
				foreach(var parameter in parameters)
				{
					AddParameter(da.SelectCommand, parameter.Key, parameter.Value);
				}
				da.Fill(dt);
				
				// Fill out proerties from datatble
				foreach(DataRow dr in dt.Select())
				{
					// Column positions follow the SELECT list. Writing the backing fields fires no
					// PropertyChanged and changes no flag. A NULL in a numeric column makes the
					// Convert call throw.
					_Cal_Date = Convert.ToString(dr[0]);
					_Pdt_Type = Convert.ToInt32(dr[1]);
					_Pdt_Code = Convert.ToInt32(dr[2]);
					_Option_Type = Convert.ToInt32(dr[3]);
					_Simulation_Num = Convert.ToInt32(dr[4]);
					_Eq_h = Convert.ToDouble(dr[5]);
					_IR_h = Convert.ToDouble(dr[6]);
					_Fee = Convert.ToDouble(dr[7]);
					_Claim = Convert.ToDouble(dr[8]);
					_FairValue = Convert.ToDouble(dr[9]);
					// Recording the loaded values lets a later Update find this row after the
					// properties are edited.
					_Original = Clone();
				}
				return dt.Rows.Count;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);		
			}
		}
	#endregion
	#region DefaultInsertMethods ////////////////////////////////////////////////////////
        /// <summary>
        /// Insert
        /// </summary>
		public bool Insert()
		{
			try
			{
				

				string sqlString = "INSERT INTO PRODUCT_GRID_VALUE_TB ( "+
								   "Cal_Date,Pdt_Type,Pdt_Code,Option_Type,Simulation_Num,Eq_h,IR_h,Fee,Claim,FairValue"+
								     ") VALUES ( "+
									   "@Cal_Date,@Pdt_Type,@Pdt_Code,@Option_Type,@Simulation_Num,@Eq_h,@IR_h,@Fee,@Claim,@FairValue"+
									   " ) ";
				
				var cmd = ConnectionManager.get_dbcommand(sqlString);
				// All ten values are sent whether or not their flags are set, so numeric fields
				// that were never assigned are stored as 0.
				AddParameter(cmd, "@Cal_Date", (object)Cal_Date ?? "");
				AddParameter(cmd, "@Pdt_Type", Pdt_Type);
				AddParameter(cmd, "@Pdt_Code", Pdt_Code);
				AddParameter(cmd, "@Option_Type", Option_Type);
				AddParameter(cmd, "@Simulation_Num", Simulation_Num);
				AddParameter(cmd, "@Eq_h", Eq_h);
				AddParameter(cmd, "@IR_h", IR_h);
				AddParameter(cmd, "@Fee", Fee);
				AddParameter(cmd, "@Claim", Claim);
				AddParameter(cmd, "@FairValue", FairValue);
				cmd.ExecuteNonQuery();
				// Stores the written values so that Update can locate the new row.
				_Original = Clone();
				
				// Returns true on success. A failure throws instead of returning false.
				return true;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);		
			}
		}
	#endregion
	#region TextInsertMethods ////////////////////////////////////////////////////////
        /// <summary>
        /// Insert method with  delimited text line
        /// </summary>
        /// <param name="line">delimited line</param>
        /// <param name="delimiter">delimiter char for split</param>
		public bool InsertFromText(string line, char delimiter)
		{
			try
			{
				// Fields are read by position 0 to 9. A line with fewer than ten parts throws, and
				// extra parts are ignored. Example with ';': "a;1;2;3;4;0.5;0.1;0;0;10.2" gives
				// Pdt_Type 1, Simulation_Num 4, Eq_h 0.5 and FairValue 10.2.
				var ss = line.Split(delimiter);
				// Assigning through the properties raises PropertyChanged for each field and sets
				// all ten select flags. A later Select on this object therefore filters on every
				// column.
				Cal_Date = ss[0];
				Pdt_Type = Convert.ToInt32(ss[1]);
				Pdt_Code = Convert.ToInt32(ss[2]);
				Option_Type = Convert.ToInt32(ss[3]);
				Simulation_Num = Convert.ToInt32(ss[4]);
				Eq_h = Convert.ToDouble(ss[5]);
				IR_h = Convert.ToDouble(ss[6]);
				Fee = Convert.ToDouble(ss[7]);
				Claim = Convert.ToDouble(ss[8]);
				FairValue = Convert.ToDouble(ss[9]);
				
				// If parsing fails part-way, the fields already assigned keep their new values and
				// no row is inserted.
				Insert();
				
				return true;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);		
			}
		}
	#endregion
	#region DefaultUpdateMethods ////////////////////////////////////////////////////////
        /// <summary>
        /// Update
        /// </summary>
		public int Update()
		{
			try
			{
				// SET writes the current values, while WHERE matches every column against the
				// @Old_ parameters. Every stored row equal to the old values is changed, not just
				// one.
				string sqlString = "UPDATE PRODUCT_GRID_VALUE_TB SET "+								         "Cal_Date = @Cal_Date,Pdt_Type = @Pdt_Type,Pdt_Code = @Pdt_Code,Option_Type = @Option_Type,Simulation_Num = @Simulation_Num,Eq_h = @Eq_h,IR_h = @IR_h,Fee = @Fee,Claim = @Claim,FairValue = @FairValue "+
								   "WHERE "+
								   "Cal_Date = @Old_Cal_Date AND Pdt_Type = @Old_Pdt_Type AND Pdt_Code = @Old_Pdt_Code AND Option_Type = @Old_Option_Type AND Simulation_Num = @Old_Simulation_Num AND Eq_h = @Old_Eq_h AND IR_h = @Old_IR_h AND Fee = @Old_Fee AND Claim = @Old_Claim AND FairValue = @Old_FairValue  ";
								   
				var cmd = ConnectionManager.get_dbcommand(sqlString);
				AddParameter(cmd, "@Cal_Date", (object)Cal_Date ?? "");
				AddParameter(cmd, "@Pdt_Type", Pdt_Type);
				AddParameter(cmd, "@Pdt_Code", Pdt_Code);
				AddParameter(cmd, "@Option_Type", Option_Type);
				AddParameter(cmd, "@Simulation_Num", Simulation_Num);
				AddParameter(cmd, "@Eq_h", Eq_h);
				AddParameter(cmd, "@IR_h", IR_h);
				AddParameter(cmd, "@Fee", Fee);
				AddParameter(cmd, "@Claim", Claim);
				AddParameter(cmd, "@FairValue", FairValue);
				// With no recorded original, WHERE uses the current values. The statement then
				// only rewrites rows that already hold exactly these values.
				var original = _Original ?? this;
				AddParameter(cmd, "@Old_Cal_Date", (object)original._Cal_Date ?? "");
				AddParameter(cmd, "@Old_Pdt_Type", original._Pdt_Type);
				AddParameter(cmd, "@Old_Pdt_Code", original._Pdt_Code);
				AddParameter(cmd, "@Old_Option_Type", original._Option_Type);
				AddParameter(cmd, "@Old_Simulation_Num", original._Simulation_Num);
				AddParameter(cmd, "@Old_Eq_h", original._Eq_h);
				AddParameter(cmd, "@Old_IR_h", original._IR_h);
				AddParameter(cmd, "@Old_Fee", original._Fee);
				AddParameter(cmd, "@Old_Claim", original._Claim);
				AddParameter(cmd, "@Old_FairValue", original._FairValue);
				// Returns the number of rows the WHERE clause matched. WHERE takes the values last
				// loaded or written, or the current values when none are held.
				int count = cmd.ExecuteNonQuery();
				// _Original moves to the new values only when at least one row matched. With no
				// match, the old values stay in place for the next attempt.
				if (count > 0)
				{
					_Original = Clone();
				}
				return count;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);		
			}
		}
	#endregion
	#region DefaultDeleteMethods ////////////////////////////////////////////////////////
        /// <summary>
        /// Delete
        /// </summary>
		public bool Delete()
		{
			try
			{
				// The match uses the current property values, not _Original. Edits made since
				// loading make the WHERE miss the stored row.
				string sqlString = "DELETE FROM PRODUCT_GRID_VALUE_TB "+
								 "WHERE Cal_Date = @Cal_Date AND Pdt_Type = @Pdt_Type AND Pdt_Code = @Pdt_Code AND Option_Type = @Option_Type AND Simulation_Num = @Simulation_Num AND Eq_h = @Eq_h AND IR_h = @IR_h AND Fee = @Fee AND Claim = @Claim AND FairValue = @FairValue  ";

				var cmd = ConnectionManager.get_dbcommand(sqlString);
				AddParameter(cmd, "@Cal_Date", (object)Cal_Date ?? "");
				AddParameter(cmd, "@Pdt_Type", Pdt_Type);
				AddParameter(cmd, "@Pdt_Code", Pdt_Code);
				AddParameter(cmd, "@Option_Type", Option_Type);
				AddParameter(cmd, "@Simulation_Num", Simulation_Num);
				AddParameter(cmd, "@Eq_h", Eq_h);
				AddParameter(cmd, "@IR_h", IR_h);
				AddParameter(cmd, "@Fee", Fee);
				AddParameter(cmd, "@Claim", Claim);
				AddParameter(cmd, "@FairValue", FairValue);
				// Every row equal in all ten columns is removed. The result is true even when no
				// row matched, and _Original is left unchanged.
				cmd.ExecuteNonQuery();
				
				return true;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);		
			}
		}
	#endregion
	
	#region TableClear method ///////////////////////////////////////////////////////
        /// <summary>
        /// Table clear
        /// </summary>
		public static void TableClear()
		{
			try
			{
				// Removes all rows but keeps the table. Because the method is static, it needs no
				// loaded object.
				string sqlString = "DELETE FROM PRODUCT_GRID_VALUE_TB ";
			
				var cmd = ConnectionManager.get_dbcommand(sqlString);
				
				cmd.ExecuteNonQuery();
				
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);		
			}
		}
		
	#endregion
	
	#region Clone Method ///////////////////////////////////////////////////////
        /// <summary>
        /// Creates an object from a data row
        /// </summary>
		public static clsPRODUCT_GRID_VALUE_TB Create(DataRow dr)
		{
			try
			{
				// Builds an object from a row whose columns are in the SELECT order used by
				// Select, which lets each row of Select's table become an object.
				clsPRODUCT_GRID_VALUE_TB BaseObject = new clsPRODUCT_GRID_VALUE_TB();
				
				BaseObject._Cal_Date = Convert.ToString(dr[0]);
				BaseObject._Pdt_Type = Convert.ToInt32(dr[1]);
				BaseObject._Pdt_Code = Convert.ToInt32(dr[2]);
				BaseObject._Option_Type = Convert.ToInt32(dr[3]);
				BaseObject._Simulation_Num = Convert.ToInt32(dr[4]);
				BaseObject._Eq_h = Convert.ToDouble(dr[5]);
				BaseObject._IR_h = Convert.ToDouble(dr[6]);
				BaseObject._Fee = Convert.ToDouble(dr[7]);
				BaseObject._Claim = Convert.ToDouble(dr[8]);
				BaseObject._FairValue = Convert.ToDouble(dr[9]);
				// The new object starts with its original set and all flags false. Update and
				// Delete can work on it, but its Select returns the whole table until properties
				// are assigned.
				BaseObject._Original = BaseObject.Clone();
				return BaseObject;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);	
			}
		}
		/// <summary>
        /// Clone() function for shallow copy
        /// </summary>
		public clsPRODUCT_GRID_VALUE_TB Clone()
		{
			try
			{
				// Copies only the ten values. The copy has no select flags set, no _Original and
				// no PropertyChanged handlers.
				clsPRODUCT_GRID_VALUE_TB BaseObject = new clsPRODUCT_GRID_VALUE_TB();
				
				BaseObject._Cal_Date = this._Cal_Date;
				BaseObject._Pdt_Type = this._Pdt_Type;
				BaseObject._Pdt_Code = this._Pdt_Code;
				BaseObject._Option_Type = this._Option_Type;
				BaseObject._Simulation_Num = this._Simulation_Num;
				BaseObject._Eq_h = this._Eq_h;
				BaseObject._IR_h = this._IR_h;
				BaseObject._Fee = this._Fee;
				BaseObject._Claim = this._Claim;
				BaseObject._FairValue = this._FairValue;
				return BaseObject;
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);	
			}
		}
	#endregion
	#region TableCreate method ///////////////////////////////////////////////////////
        /// <summary>
        /// Table Create
        /// </summary>
		public static int TableCreate()
		{
			try
			{
				// This creates Cal_Date as text. The column list and its order must stay in step
				// with the positions used by SELECT, INSERT, SelectOwn and Create.
				string sqlString = "CREATE TABLE PRODUCT_GRID_VALUE_TB ( "+
				"  Cal_Date NVarChar,"+
				"  Pdt_Type Int,"+
				"  Pdt_Code Int,"+
				"  Option_Type Int,"+
				"  Simulation_Num Int,"+
				"  Eq_h Float,"+
				"  IR_h Float,"+
				"  Fee Float,"+
				"  Claim Float,"+
				"  FairValue Float "+
				") ";
				
				

				var cmd = ConnectionManager.get_dbcommand(sqlString);
				return cmd.ExecuteNonQuery();
				
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);		
			}
		}
		public static int TableCreate_MariaDB()
		{
			try
			{
				// Same columns, with Cal_Date typed as date. The object still sends Cal_Date as a
				// string, so the text must be in a form the server accepts as a date.
				string sqlString = "CREATE TABLE PRODUCT_GRID_VALUE_TB ( "+
				"  Cal_Date date,"+
				"  Pdt_Type Int,"+
				"  Pdt_Code Int,"+
				"  Option_Type Int,"+
				"  Simulation_Num Int,"+
				"  Eq_h Float,"+
				"  IR_h Float,"+
				"  Fee Float,"+
				"  Claim Float,"+
				"  FairValue Float "+
				") ";
				
				

				var cmd = ConnectionManager.get_dbcommand(sqlString);
				return cmd.ExecuteNonQuery();
				
			}
			catch(Exception ex)
			{
				throw new Exception(ex.Message);		
			}
		}
	#endregion
	#region TableDelete method ///////////////////////////////////////////////////////
        /// <summary>
        /// Table Delete
        /// </summary>
		public static int TableDelete()
		{
			try
			{
				// Drops the table together with all its rows. TableCreate must run again before
				// any other method here can succeed.
				string sqlString = "DROP TABLE PRODUCT_GRID_VALUE_TB";
			
				var cmd = ConnectionManager.get_dbcommand(sqlString);
				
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
