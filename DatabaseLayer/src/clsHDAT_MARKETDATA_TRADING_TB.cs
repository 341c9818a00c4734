/*
 * Maps rows of table HDAT_MARKETDATA_TRADING_TB, four string columns, onto an object that runs
 * parameterized SQL through commands and adapters from ConnectionManager. Setting a property marks
 * its column as a filter for Select and SelectOwn and raises PropertyChanged. SelectOwn, Create
 * and a successful Update copy the current values into the Old fields, which Update uses to find
 * the row as it was loaded, while Insert and Delete use only the current values. Static methods
 * create, clear and drop the table. Every method catches any exception and throws a new Exception
 * that keeps only the original message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Data.Common;

namespace DatabaseLayer
{
	public class clsHDAT_MARKETDATA_TRADING_TB: INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChangedEvent(string propertyName)
		{
		   if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		private string _REF_DT;
		/// <summary>
		/// Each select flag is set to true by its property setter and nothing in this class clears
		/// it, so once a column is set it stays a filter for the object's lifetime.
		/// </summary>
		private bool _REF_DTSelectFlag;

		private string _REF_TIME;
		private bool _REF_TIMESelectFlag;

		private string _INDEX_CD;
		private bool _INDEX_CDSelectFlag;

		private string _PRICE;
		private bool _PRICESelectFlag;

		/// <summary>
		/// Old values hold the row as last loaded or updated, and Update matches the database row
		/// on them.
		/// </summary>
		private string _REF_DTOld;
		private string _REF_TIMEOld;
		private string _INDEX_CDOld;
		private string _PRICEOld;



		public clsHDAT_MARKETDATA_TRADING_TB()
		{
		}
		/// <summary>
		/// Static, so one value is shared by all instances.
		/// </summary>
		public static System.Data.SqlClient.SqlConnection SqlConnection_
		{
		   get;
		   set;
		}
		public static System.Data.SqlClient.SqlTransaction SqlTransaction_
		{
		   get;
		   set;
		}


		public string REF_DT
		{
			get
			{
				return this._REF_DT;
			}
			set
			{
				// The flag is set even when the value is null or unchanged; a null filter is sent
				// as an empty string by AddParameter, so it compares with '' rather than testing
				// IS NULL.
				this._REF_DTSelectFlag = true;
				this._REF_DT = value;

				 RaisePropertyChangedEvent("REF_DT");
			}
		}
		public string REF_TIME
		{
			get
			{
				return this._REF_TIME;
			}
			set
			{
				this._REF_TIMESelectFlag = true;
				this._REF_TIME = value;

				 RaisePropertyChangedEvent("REF_TIME");
			}
		}
		public string INDEX_CD
		{
			get
			{
				return this._INDEX_CD;
			}
			set
			{
				this._INDEX_CDSelectFlag = true;
				this._INDEX_CD = value;

				 RaisePropertyChangedEvent("INDEX_CD");
			}
		}
		public string PRICE
		{
			get
			{
				return this._PRICE;
			}
			set
			{
				this._PRICESelectFlag = true;
				this._PRICE = value;

				 RaisePropertyChangedEvent("PRICE");
			}
		}


		public string QuaryLog_
		{
			get;
			set;
		}

		/// <summary>
		/// Null becomes an empty string, so a parameter is never left without a value and DBNull is
		/// never sent; Insert therefore stores '' for properties that were never set.
		/// </summary>
		private static void AddParameter(IDbCommand command, string name, string value)
		{
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.Value = value ?? "";
			command.Parameters.Add(parameter);
		}

		/// <summary>
		/// Must check the same flags as the WHERE clauses built in Select and SelectOwn, or a
		/// placeholder is left unbound or an extra parameter is added.
		/// </summary>
		private void AddSelectParameters(IDbCommand command)
		{
			if (_REF_DTSelectFlag)
			{
				AddParameter(command, "@REF_DT", _REF_DT);
			}
			if (_REF_TIMESelectFlag)
			{
				AddParameter(command, "@REF_TIME", _REF_TIME);
			}
			if (_INDEX_CDSelectFlag)
			{
				AddParameter(command, "@INDEX_CD", _INDEX_CD);
			}
			if (_PRICESelectFlag)
			{
				AddParameter(command, "@PRICE", _PRICE);
			}
		}

		public DataTable Select()
		{
			DataTable dt = new DataTable();
			try
			{
				string selQuery = "SELECT REF_DT,REF_TIME,INDEX_CD,PRICE FROM HDAT_MARKETDATA_TRADING_TB ";

				// "1=1" lets every condition be appended with " AND"; with no flag set, all rows
				// are returned, and with only INDEX_CD set the text becomes "WHERE 1=1 AND
				// INDEX_CD = @INDEX_CD".
				string selCriteria = "WHERE 1=1";
				if (_REF_DTSelectFlag)
				{
				selCriteria = selCriteria + " AND REF_DT = @REF_DT";
				}
				if (_REF_TIMESelectFlag)
				{
				selCriteria = selCriteria + " AND REF_TIME = @REF_TIME";
				}
				if (_INDEX_CDSelectFlag)
				{
				selCriteria = selCriteria + " AND INDEX_CD = @INDEX_CD";
				}
				if (_PRICESelectFlag)
				{
				selCriteria = selCriteria + " AND PRICE = @PRICE";
				}


 
				DbDataAdapter adapter = ConnectionManager.get_adapter(selQuery + selCriteria);
				// Parameters go onto the adapter's SelectCommand before Fill runs it.
				AddSelectParameters(adapter.SelectCommand);
				adapter.Fill(dt);
				return dt;
			}catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		public int SelectOwn()
		{
			DataTable dt = new DataTable();
			try
			{
				string selQuery = "SELECT REF_DT,REF_TIME,INDEX_CD,PRICE FROM HDAT_MARKETDATA_TRADING_TB ";

				string selCriteria = "WHERE 1=1";
				if (_REF_DTSelectFlag)
				{
				selCriteria = selCriteria + " AND REF_DT = @REF_DT";
				}
				if (_REF_TIMESelectFlag)
				{
				selCriteria = selCriteria + " AND REF_TIME = @REF_TIME";
				}
				if (_INDEX_CDSelectFlag)
				{
				selCriteria = selCriteria + " AND INDEX_CD = @INDEX_CD";
				}
				if (_PRICESelectFlag)
				{
				selCriteria = selCriteria + " AND PRICE = @PRICE";
				}

 
				DbDataAdapter adapter = ConnectionManager.get_adapter(selQuery + selCriteria);
				AddSelectParameters(adapter.SelectCommand);
				adapter.Fill(dt);
				// Each row overwrites the fields, so the object ends up holding the last row; on
				// zero rows the fields stay as they were. Backing fields are written directly, so
				// no flag changes and no PropertyChanged is raised.
				foreach (DataRow drow in dt.Select())
				{



					this._REF_DT = System.Convert.ToString(drow[0]);
					this._REF_TIME = System.Convert.ToString(drow[1]);
					this._INDEX_CD = System.Convert.ToString(drow[2]);
					this._PRICE = System.Convert.ToString(drow[3]);
					this._REF_DTOld = this._REF_DT;
					this._REF_TIMEOld = this._REF_TIME;
					this._INDEX_CDOld = this._INDEX_CD;
					this._PRICEOld = this._PRICE;
				}
				// The return value is the number of matching rows, not a success flag.
				return dt.Rows.Count;
			}catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		public bool Insert()
		{
			try
			{
                string insertQuery = "INSERT INTO HDAT_MARKETDATA_TRADING_TB ( REF_DT,REF_TIME,INDEX_CD,PRICE ) VALUES ( @REF_DT,@REF_TIME,@INDEX_CD,@PRICE ) ";

                                IDbCommand dbCommand = ConnectionManager.get_dbcommand( insertQuery);
                                // Uses the current property values, so any property never set is
                                // inserted as ''.
                                AddParameter(dbCommand, "@REF_DT", REF_DT);
                                AddParameter(dbCommand, "@REF_TIME", REF_TIME);
                                AddParameter(dbCommand, "@INDEX_CD", INDEX_CD);
                                AddParameter(dbCommand, "@PRICE", PRICE);
				dbCommand.ExecuteNonQuery();
				return true;
			}catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		public bool InsertFromText(string line, char delimiter)
		{
			string[] arrUniData;
			try
			{

				// A line such as "A,B,C,D" with ',' fills the four columns in order; extra fields
				// are ignored, and fewer than four throws once the missing index is read, after
				// the earlier properties have already been set.
				arrUniData = line.Split(delimiter);

				// Assigning through the properties also turns on all four select flags for later
				// Select calls on this object.
				this.REF_DT = arrUniData[0];
				this.REF_TIME = arrUniData[1];
				this.INDEX_CD = arrUniData[2];
				this.PRICE = arrUniData[3];

				Insert();
				return true;

			}catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		public int Update()
		{
			try
			{
                // SET writes the current values, while WHERE finds the row by its Old values.
                string updateQuery = "UPDATE HDAT_MARKETDATA_TRADING_TB SET REF_DT = @REF_DT,REF_TIME = @REF_TIME,INDEX_CD = @INDEX_CD,PRICE = @PRICE WHERE REF_DT = @OLD_REF_DT AND REF_TIME = @OLD_REF_TIME AND INDEX_CD = @OLD_INDEX_CD AND PRICE = @OLD_PRICE  ";

                                IDbCommand dbCommand = ConnectionManager.get_dbcommand(updateQuery);
                                AddParameter(dbCommand, "@REF_DT", REF_DT);
                                AddParameter(dbCommand, "@REF_TIME", REF_TIME);
                                AddParameter(dbCommand, "@INDEX_CD", INDEX_CD);
                                AddParameter(dbCommand, "@PRICE", PRICE);
                                // When no Old value exists, as on an object never loaded, the
                                // current value is used, so the WHERE matches a row already equal
                                // to the current values.
                                AddParameter(dbCommand, "@OLD_REF_DT", _REF_DTOld ?? REF_DT);
                                AddParameter(dbCommand, "@OLD_REF_TIME", _REF_TIMEOld ?? REF_TIME);
                                AddParameter(dbCommand, "@OLD_INDEX_CD", _INDEX_CDOld ?? INDEX_CD);
                                AddParameter(dbCommand, "@OLD_PRICE", _PRICEOld ?? PRICE);
				int affected = dbCommand.ExecuteNonQuery();
				// Old values advance only when a row changed, so a second Update finds the row by
				// its new values; several identical rows are all updated and counted.
				if (affected > 0)
				{
					_REF_DTOld = REF_DT;
					_REF_TIMEOld = REF_TIME;
					_INDEX_CDOld = INDEX_CD;
					_PRICEOld = PRICE;
				}
				return affected;
			}catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		public bool Delete()
		{
			try
			{
                // Matches on all four current values, so every duplicate row is removed; true is
                // returned even when nothing matched.
                string deleteQuery = "DELETE FROM HDAT_MARKETDATA_TRADING_TB WHERE REF_DT = @REF_DT AND REF_TIME = @REF_TIME AND INDEX_CD = @INDEX_CD AND PRICE = @PRICE  ";

                                IDbCommand dbCommand = ConnectionManager.get_dbcommand(deleteQuery);
                                AddParameter(dbCommand, "@REF_DT", REF_DT);
                                AddParameter(dbCommand, "@REF_TIME", REF_TIME);
                                AddParameter(dbCommand, "@INDEX_CD", INDEX_CD);
                                AddParameter(dbCommand, "@PRICE", PRICE);
                                dbCommand.ExecuteNonQuery();
                                return true;
			}catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}

		}
		/// <summary>
		/// Removes every row but keeps the table, unlike TableDelete.
		/// </summary>
		public static void TableClear()
		{
			try
			{
                string deleteQuery = "DELETE FROM HDAT_MARKETDATA_TRADING_TB ";

                                IDbCommand dbCommand = ConnectionManager.get_dbcommand(deleteQuery);
                                dbCommand.ExecuteNonQuery();
			}catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		/// <summary>
		/// Columns are read by position 0 to 3, so the DataRow must have the column order used by
		/// Select. The result has its Old values equal to its current ones and no select flags set.
		/// </summary>
		public static clsHDAT_MARKETDATA_TRADING_TB Create(DataRow dr)
		{
			try
			{
				clsHDAT_MARKETDATA_TRADING_TB dbConnector = new clsHDAT_MARKETDATA_TRADING_TB();



					dbConnector._REF_DT = System.Convert.ToString(dr[0]);
					dbConnector._REF_TIME = System.Convert.ToString(dr[1]);
					dbConnector._INDEX_CD = System.Convert.ToString(dr[2]);
					dbConnector._PRICE = System.Convert.ToString(dr[3]);
					dbConnector._REF_DTOld = dbConnector._REF_DT;
					dbConnector._REF_TIMEOld = dbConnector._REF_TIME;
					dbConnector._INDEX_CDOld = dbConnector._INDEX_CD;
					dbConnector._PRICEOld = dbConnector._PRICE;
				return dbConnector;
			}catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		/// <summary>
		/// Current and Old values are copied but not the select flags or event subscribers, so the
		/// clone has no filters.
		/// </summary>
		public clsHDAT_MARKETDATA_TRADING_TB Clone()
		{
			try
			{
				clsHDAT_MARKETDATA_TRADING_TB dbConnector = new clsHDAT_MARKETDATA_TRADING_TB();



				dbConnector._REF_DT = this._REF_DT;
				dbConnector._REF_TIME = this._REF_TIME;
				dbConnector._INDEX_CD = this._INDEX_CD;
				dbConnector._PRICE = this._PRICE;
				dbConnector._REF_DTOld = this._REF_DTOld;
				dbConnector._REF_TIMEOld = this._REF_TIMEOld;
				dbConnector._INDEX_CDOld = this._INDEX_CDOld;
				dbConnector._PRICEOld = this._PRICEOld;
				return dbConnector;
			}catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		public static int TableCreate()
		{
			try
			{
                // NChar(10) columns; the MariaDB variant below uses Char(10).
                string createQuery = "CREATE TABLE HDAT_MARKETDATA_TRADING_TB (  REF_DT NChar(10),  REF_TIME NChar(10),  INDEX_CD NChar(10),  PRICE NChar(10) ) ";
                                IDbCommand dbCommand = ConnectionManager.get_dbcommand(createQuery);
                                return dbCommand.ExecuteNonQuery();
			}catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		public static int TableCreate_MariaDB()
		{
			try
			{
                string createQuery = "CREATE TABLE HDAT_MARKETDATA_TRADING_TB (  REF_DT Char(10),  REF_TIME Char(10),  INDEX_CD Char(10),  PRICE Char(10) ) ";
                                IDbCommand dbCommand = ConnectionManager.get_dbcommand(createQuery);
                                return dbCommand.ExecuteNonQuery();
			}catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Drops the table itself, not just its rows.
		/// </summary>
		public static int TableDelete()
		{
			try
			{
                string deleteQuery = "DROP TABLE HDAT_MARKETDATA_TRADING_TB";
                                IDbCommand dbCommand = ConnectionManager.get_dbcommand(deleteQuery);
                                return dbCommand.ExecuteNonQuery();
			}catch(Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

	}//end of class
}//end of namespace
