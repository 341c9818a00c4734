/*
 * Maps rows of the MAST_BOOKINFO_TB table onto one object and runs SQL against that table through
 * ConnectionManager, which supplies the adapters and commands. Each property setter stores its
 * value and sets a matching select flag. Select and SelectOwn use those flags to build a WHERE
 * clause with only the columns that were assigned, and AddSelectParameters binds the same columns.
 * Insert, Update, Delete and the narrower update and delete methods always bind their fixed set of
 * columns from the current property values. Static helpers create, empty, drop and seed the table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.ComponentModel;

namespace DatabaseLayer
{
	/// <summary>
	/// Holds one book row as six string columns; dates are kept as 8-character text such as
	/// 20150626 rather than as date types.
	/// </summary>
	public class clsMAST_BOOKINFO_TB : INotifyPropertyChanged
	{
        // ===========================================================================
		// <summary>
		// Constructor
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public clsMAST_BOOKINFO_TB()
		{
		}
        // ===========================================================================
		// <summary>
		// Private members
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		private string _BOOK_CD;
		/// <summary>
		/// Each ...SelectFlag becomes true the first time its property setter runs and is never
		/// reset anywhere in this class. It decides whether that column joins the WHERE clause and
		/// gets a bound parameter in Select and SelectOwn.
		/// </summary>
		private bool _BOOK_CDSelectFlag;
		private string _BOOK_NM;
		private bool _BOOK_NMSelectFlag;
		private string _PARENT_BOOK_CD;
		private bool _PARENT_BOOK_CDSelectFlag;
		private string _OPEN_DT;
		private bool _OPEN_DTSelectFlag;
		private string _CLOSE_DT;
		private bool _CLOSE_DTSelectFlag;
		private string _DESCRIPTION;
		private bool _DESCRIPTIONSelectFlag;
        // ===========================================================================
		// <summary>
        // Event handler for property change
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public event PropertyChangedEventHandler PropertyChanged;
        // ===========================================================================
		// <summary>
        // Raise an event when property changed
		// </summary>
		// <remarks></remarks>
        // ===========================================================================

		protected void RaisePropertyChangedEvent(string propertyName)
		{
			// The delegate is copied to a local first so that a handler removed on another thread
			// between the null check and the call cannot leave a null to invoke.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
        /// ===========================================================================
		// <summary>
		// SQL Connection
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		// Connection
		public static System.Data.SqlClient.SqlConnection SqlConnection_ { get;set;}
		// Transaction
		public static System.Data.SqlClient.SqlTransaction SqlTransaction_ { get;set;}
        // ===========================================================================
		// <summary>
		// Properties
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		// Book
		public string BOOK_CD
		{
			get { return _BOOK_CD; }
			// The flag is set on every assignment, even of null or of the current value, and the
			// event fires each time too.
			set { _BOOK_CDSelectFlag = true;
				  _BOOK_CD = value;
				  RaisePropertyChangedEvent("BOOK_CD");}
		}
		// Book Name
		public string BOOK_NM
		{
			get { return _BOOK_NM; }
			set { _BOOK_NMSelectFlag = true;
				  _BOOK_NM = value;
				  RaisePropertyChangedEvent("BOOK_NM");}
		}
		// Parent Book
		public string PARENT_BOOK_CD
		{
			get { return _PARENT_BOOK_CD; }
			set { _PARENT_BOOK_CDSelectFlag = true;
				  _PARENT_BOOK_CD = value;
				  RaisePropertyChangedEvent("PARENT_BOOK_CD");}
		}
		// Open Date
		public string OPEN_DT
		{
			get { return _OPEN_DT; }
			set { _OPEN_DTSelectFlag = true;
				  _OPEN_DT = value;
				  RaisePropertyChangedEvent("OPEN_DT");}
		}
		// Close Date
		public string CLOSE_DT
		{
			get { return _CLOSE_DT; }
			set { _CLOSE_DTSelectFlag = true;
				  _CLOSE_DT = value;
				  RaisePropertyChangedEvent("CLOSE_DT");}
		}
		// Description
		public string DESCRIPTION
		{
			get { return _DESCRIPTION; }
			set { _DESCRIPTIONSelectFlag = true;
				  _DESCRIPTION = value;
				  RaisePropertyChangedEvent("DESCRIPTION");}
		}
        // ===========================================================================
		// <summary>
        // SQL Query Log
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public string QuaryLog_ { get;set;}
        // ===========================================================================
		// <summary>
		// Add a parameter to a command
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		private static void AddParameter(System.Data.IDbCommand command, string name, string value)
		{
			// Every value is passed as a string, and null becomes an empty string, so a null
			// property is stored or compared as '' and never as SQL NULL.
			System.Data.IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.Value = value ?? string.Empty;
			command.Parameters.Add(parameter);
		}
        // ===========================================================================
		// <summary>
		// Add the parameters of the selected conditions to a command
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		private void AddSelectParameters(System.Data.IDbCommand command)
		{
			// These checks must mirror the flag checks that build the WHERE text in Select and
			// SelectOwn, so that each placeholder in the SQL has exactly one bound parameter.
			if (_BOOK_CDSelectFlag == true) {
				AddParameter(command, "@BOOK_CD", _BOOK_CD);
			}
			if (_BOOK_NMSelectFlag == true) {
				AddParameter(command, "@BOOK_NM", _BOOK_NM);
			}
			if (_PARENT_BOOK_CDSelectFlag == true) {
				AddParameter(command, "@PARENT_BOOK_CD", _PARENT_BOOK_CD);
			}
			if (_OPEN_DTSelectFlag == true) {
				AddParameter(command, "@OPEN_DT", _OPEN_DT);
			}
			if (_CLOSE_DTSelectFlag == true) {
				AddParameter(command, "@CLOSE_DT", _CLOSE_DT);
			}
			if (_DESCRIPTIONSelectFlag == true) {
				AddParameter(command, "@DESCRIPTION", _DESCRIPTION);
			}
		}
        // ===========================================================================
		// <summary>
		// Select Method
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public System.Data.DataTable Select()
		{
			System.Data.DataTable dataTable;
			dataTable = new System.Data.DataTable();
			try
			{
				string sql;
				sql = "SELECT BOOK_CD,BOOK_NM,PARENT_BOOK_CD,OPEN_DT,CLOSE_DT,DESCRIPTION FROM MAST_BOOKINFO_TB ";
				// Starting from "WHERE 1=1" lets every condition be appended with " AND". With no
				// flags set it returns all rows. For example, if only BOOK_CD and OPEN_DT were
				// assigned, the clause becomes "WHERE 1=1 AND BOOK_CD = @BOOK_CD AND OPEN_DT =
				// @OPEN_DT".
				string where;
				where = "WHERE 1=1";
				if (_BOOK_CDSelectFlag == true) {
					where = where + " AND BOOK_CD = @BOOK_CD";
				}
				if (_BOOK_NMSelectFlag == true) {
					where = where + " AND BOOK_NM = @BOOK_NM";
				}
				if (_PARENT_BOOK_CDSelectFlag == true) {
					where = where + " AND PARENT_BOOK_CD = @PARENT_BOOK_CD";
				}
				if (_OPEN_DTSelectFlag == true) {
					where = where + " AND OPEN_DT = @OPEN_DT";
				}
				if (_CLOSE_DTSelectFlag == true) {
					where = where + " AND CLOSE_DT = @CLOSE_DT";
				}
				if (_DESCRIPTIONSelectFlag == true) {
					where = where + " AND DESCRIPTION = @DESCRIPTION";
				}
					
				
				// The parameters are attached to the adapter's SelectCommand before Fill runs the
				// query.
				DbDataAdapter da = ConnectionManager.get_adapter(sql + where);
				AddSelectParameters(da.SelectCommand);
				da.Fill(dataTable);
				return dataTable;
				
			}
			catch (Exception ex)
			{
				// Callers receive a plain Exception that carries only the message; the original
				// exception type and stack trace are not kept. Every method in this class wraps
				// errors the same way.
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// SelectOwn
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public int SelectOwn()
		{
			// Runs the same filtered query as Select but copies a result row into this object's
			// fields and returns the number of rows found.
			System.Data.DataTable dataTable;
			dataTable = new System.Data.DataTable();
			string sql;
			string where;
			DbDataAdapter da;
			int returnValue = 0;
			try
			{
				sql = "SELECT BOOK_CD,BOOK_NM,PARENT_BOOK_CD,OPEN_DT,CLOSE_DT,DESCRIPTION FROM MAST_BOOKINFO_TB ";
				where = "WHERE 1=1";
				if (_BOOK_CDSelectFlag == true) {
					where = where + " AND BOOK_CD = @BOOK_CD";
				}
				if (_BOOK_NMSelectFlag == true) {
					where = where + " AND BOOK_NM = @BOOK_NM";
				}
				if (_PARENT_BOOK_CDSelectFlag == true) {
					where = where + " AND PARENT_BOOK_CD = @PARENT_BOOK_CD";
				}
				if (_OPEN_DTSelectFlag == true) {
					where = where + " AND OPEN_DT = @OPEN_DT";
				}
				if (_CLOSE_DTSelectFlag == true) {
					where = where + " AND CLOSE_DT = @CLOSE_DT";
				}
				if (_DESCRIPTIONSelectFlag == true) {
					where = where + " AND DESCRIPTION = @DESCRIPTION";
				}
					
				
				da = ConnectionManager.get_adapter(sql + where);
				AddSelectParameters(da.SelectCommand);
				da.Fill(dataTable);
				// Each pass overwrites the fields, so with three matching rows the object ends up
				// holding the third row. With zero rows the fields keep their earlier values and 0
				// is returned.
				foreach (DataRow dataRow in dataTable.Select()) {
					// The fields are written directly and bypass the setters, so no flags change
					// and no PropertyChanged events fire. Columns are read by position in the
					// SELECT list order, and a database NULL becomes an empty string.
					_BOOK_CD = System.Convert.ToString(dataRow [0]);
					_BOOK_NM = System.Convert.ToString(dataRow [1]);
					_PARENT_BOOK_CD = System.Convert.ToString(dataRow [2]);
					_OPEN_DT = System.Convert.ToString(dataRow [3]);
					_CLOSE_DT = System.Convert.ToString(dataRow [4]);
					_DESCRIPTION = System.Convert.ToString(dataRow [5]);
				}
				returnValue = dataTable.Rows.Count;
				return returnValue;
				
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// Insert Method
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public bool Insert()
		{
			try
			{
				// SQL
				string sql;
				// All six columns are bound from the current properties whether or not their flags
				// are set. The method either returns true or throws.
				sql = "INSERT INTO MAST_BOOKINFO_TB ( BOOK_CD,BOOK_NM,PARENT_BOOK_CD,OPEN_DT,CLOSE_DT,DESCRIPTION ) VALUES ( @BOOK_CD,@BOOK_NM,@PARENT_BOOK_CD,@OPEN_DT,@CLOSE_DT,@DESCRIPTION ) ";
				
				// Create command
				System.Data.IDbCommand dc = ConnectionManager.get_dbcommand(sql);
				
				// Parameters
				AddParameter(dc, "@BOOK_CD", BOOK_CD);
				AddParameter(dc, "@BOOK_NM", BOOK_NM);
				AddParameter(dc, "@PARENT_BOOK_CD", PARENT_BOOK_CD);
				AddParameter(dc, "@OPEN_DT", OPEN_DT);
				AddParameter(dc, "@CLOSE_DT", CLOSE_DT);
				AddParameter(dc, "@DESCRIPTION", DESCRIPTION);
				
				// Execute
				dc.ExecuteNonQuery();
				
				// Return
				return true;
					
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// Insert Method from Text Line
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public bool InsertFromText(string line, char delimiter)
		{
			try
			{
				string[] val;
				// The line must split into at least six fields, or indexing throws and the error
				// is rethrown as a plain Exception; fields beyond the sixth are ignored. For
				// example, "ROOTBOOK,RootBook,ANCESTOR,20150626,20991231,rootbook" with ',' gives
				// exactly six values.
				val = line.Split(delimiter);
				
				// SetProperty
				BOOK_CD = val  [0];
				BOOK_NM = val  [1];
				PARENT_BOOK_CD = val  [2];
				OPEN_DT = val  [3];
				CLOSE_DT = val  [4];
				DESCRIPTION = val  [5];
				
				// Insert
				Insert();
				
				// Insert's result is not checked here; it can only return true or throw.
				return true;
					
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// Update Method
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public int Update()
		{
			try
			{
				string sql;
				// BOOK_CD appears in both SET and WHERE and is bound to the same parameter, so
				// this cannot change a book's code. Every row with that code gets all six columns
				// overwritten, and the affected row count is returned.
				sql = "UPDATE MAST_BOOKINFO_TB SET BOOK_CD = @BOOK_CD,BOOK_NM = @BOOK_NM,PARENT_BOOK_CD = @PARENT_BOOK_CD,OPEN_DT = @OPEN_DT,CLOSE_DT = @CLOSE_DT,DESCRIPTION = @DESCRIPTION WHERE BOOK_CD = @BOOK_CD  ";
				
				// Create command
				System.Data.IDbCommand dc = ConnectionManager.get_dbcommand(sql);
				
				// Parameters
				AddParameter(dc, "@BOOK_CD", BOOK_CD);
				AddParameter(dc, "@BOOK_NM", BOOK_NM);
				AddParameter(dc, "@PARENT_BOOK_CD", PARENT_BOOK_CD);
				AddParameter(dc, "@OPEN_DT", OPEN_DT);
				AddParameter(dc, "@CLOSE_DT", CLOSE_DT);
				AddParameter(dc, "@DESCRIPTION", DESCRIPTION);
				
				// Execute
				return dc.ExecuteNonQuery();
					
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// Delete Method
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public bool Delete()
		{
			try
			{
				string sql;
				// A row is deleted only when all six columns equal the bound values. Because null
				// properties are bound as '', a row with NULL in any column is not matched. The
				// method returns true even when no row is deleted.
				sql = "DELETE FROM MAST_BOOKINFO_TB WHERE BOOK_CD = @BOOK_CD AND BOOK_NM = @BOOK_NM AND PARENT_BOOK_CD = @PARENT_BOOK_CD AND OPEN_DT = @OPEN_DT AND CLOSE_DT = @CLOSE_DT AND DESCRIPTION = @DESCRIPTION  ";
				
				// Create command
				System.Data.IDbCommand dc = ConnectionManager.get_dbcommand(sql);
				
				// Parameters
				AddParameter(dc, "@BOOK_CD", BOOK_CD);
				AddParameter(dc, "@BOOK_NM", BOOK_NM);
				AddParameter(dc, "@PARENT_BOOK_CD", PARENT_BOOK_CD);
				AddParameter(dc, "@OPEN_DT", OPEN_DT);
				AddParameter(dc, "@CLOSE_DT", CLOSE_DT);
				AddParameter(dc, "@DESCRIPTION", DESCRIPTION);
				
				// Execute
				dc.ExecuteNonQuery();
				
				// return
				return true;
					
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// TableClear - delete all rows
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public static void TableClear()
		{
			try
			{
																						
				string sql;
				// Removes every row but keeps the table and its definition.
				sql = "DELETE FROM MAST_BOOKINFO_TB ";
				
				// Create command
				System.Data.IDbCommand dc = ConnectionManager.get_dbcommand(sql);
				
				// Execute
				dc.ExecuteNonQuery();
				
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// Create Method from DataRow
        // </summary>
		// <remarks></remarks>
        // ===========================================================================
		public static clsMAST_BOOKINFO_TB Create(DataRow dr)
		{
			try
			{
				clsMAST_BOOKINFO_TB m = new clsMAST_BOOKINFO_TB();
				
				// Values are read by column position, so the DataRow must have the columns in the
				// SELECT list order. The new object's select flags all stay false.
				m._BOOK_CD = System.Convert.ToString(dr[0]);
				m._BOOK_NM = System.Convert.ToString(dr[1]);
				m._PARENT_BOOK_CD = System.Convert.ToString(dr[2]);
				m._OPEN_DT = System.Convert.ToString(dr[3]);
				m._CLOSE_DT = System.Convert.ToString(dr[4]);
				m._DESCRIPTION = System.Convert.ToString(dr[5]);
					
				return m;
				
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// Clone Method
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public clsMAST_BOOKINFO_TB Clone()
		{
			try
			{
				clsMAST_BOOKINFO_TB m = new clsMAST_BOOKINFO_TB();
				
				// Only the six values are carried over. The select flags and any PropertyChanged
				// subscribers are not, so the copy's Select returns all rows.
				m._BOOK_CD = this._BOOK_CD;
				m._BOOK_NM = this._BOOK_NM;
				m._PARENT_BOOK_CD = this._PARENT_BOOK_CD;
				m._OPEN_DT = this._OPEN_DT;
				m._CLOSE_DT = this._CLOSE_DT;
				m._DESCRIPTION = this._DESCRIPTION;
					
				return m;
				
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// TableCreate
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public static int TableCreate()
		{
			try
			{
				string sql;
				// The table has no key or NOT NULL constraints in this definition, so duplicate
				// book codes and NULLs are accepted. The result of ExecuteNonQuery is returned as
				// is.
				sql = "CREATE TABLE MAST_BOOKINFO_TB (  BOOK_CD NVarChar(12),  BOOK_NM NVarChar(50),  PARENT_BOOK_CD NVarChar(12),  OPEN_DT NChar(8),  CLOSE_DT NChar(8),  DESCRIPTION NVarChar(255) ) ";
				
				// Create command
				System.Data.IDbCommand dc = ConnectionManager.get_dbcommand(sql);
				
				// Execute and return
				return dc.ExecuteNonQuery();
				
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// TableCreate for MariaDB
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public static int TableCreate_MariaDB()
		{
			try
			{
				string sql;
				// Matches TableCreate except that the two date columns use Char(8) instead of
				// NChar(8).
				sql = "CREATE TABLE MAST_BOOKINFO_TB (  BOOK_CD NVarChar(12),  BOOK_NM NVarChar(50),  PARENT_BOOK_CD NVarChar(12),  OPEN_DT Char(8),  CLOSE_DT Char(8),  DESCRIPTION NVarChar(255) ) ";
				
				// Create command
				System.Data.IDbCommand dc = ConnectionManager.get_dbcommand(sql);
				
				// Execute and return
				return dc.ExecuteNonQuery();
				
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// TableDelete - drop table
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public static int TableDelete()
		{
			try
			{
				string sql;
				// Drops the whole table; TableCreate or TableCreate_MariaDB must run again before
				// any other method here can work.
				sql = "DROP TABLE MAST_BOOKINFO_TB";
				
				// Create command
				System.Data.IDbCommand dc = ConnectionManager.get_dbcommand(sql);
				
				// Execute and return
				return dc.ExecuteNonQuery();
				
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
        // Select Method of Book which do not include KRWCash instrument using subquery
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public System.Data.DataTable SelectBookNoKRWCash()
		{
			System.Data.DataTable dataTable;
			dataTable = new System.Data.DataTable();
			try
			{
				string sql;
				sql = "SELECT BOOK_CD,BOOK_NM,PARENT_BOOK_CD,OPEN_DT,CLOSE_DT,DESCRIPTION FROM MAST_BOOKINFO_TB ";
				string wherein;
				// SUBSTRING is 1-based, so characters 3 to 5 of INSTRUMENT_ID are tested. For
				// example, an ID of 'ABKRW01' yields 'KRW', and its book is excluded. This query
				// ignores the select flags and binds no parameters. If the subquery returns any
				// NULL BOOK_CD, NOT IN matches no rows.
				wherein = " WHERE BOOK_CD NOT IN ( SELECT BOOK_CD FROM MAST_FP_INSTRUMENT_TB WHERE SUBSTRING(INSTRUMENT_ID,3,3) = 'KRW' ) ";
				
				DbDataAdapter da = ConnectionManager.get_adapter(sql + wherein);
				da.Fill(dataTable);
				return dataTable;
				
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// UpdateParent
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public bool UpdateParent()
		{
			try
			{
				string sql;
				// Only PARENT_BOOK_CD is written, for every row with the current BOOK_CD. True is
				// returned whatever the row count.
				sql = "UPDATE MAST_BOOKINFO_TB SET PARENT_BOOK_CD = @PARENT_BOOK_CD WHERE BOOK_CD = @BOOK_CD";
				
				// Create command
				System.Data.IDbCommand dc = ConnectionManager.get_dbcommand(sql);
				
				// Parameters
				AddParameter(dc, "@BOOK_CD", BOOK_CD);
				AddParameter(dc, "@PARENT_BOOK_CD", PARENT_BOOK_CD);
				
				// Execute
				dc.ExecuteNonQuery();
				
				// return
				return true;
					
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// UpdateAll
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public bool UpdateAll()
		{
			try
			{
				string sql;
				// Writes every column except BOOK_CD, which is the match key, and DESCRIPTION,
				// which is left as stored.
				sql = "UPDATE MAST_BOOKINFO_TB SET BOOK_NM = @BOOK_NM,PARENT_BOOK_CD = @PARENT_BOOK_CD,OPEN_DT = @OPEN_DT,CLOSE_DT = @CLOSE_DT WHERE BOOK_CD = @BOOK_CD ";
				
				// Create command
				System.Data.IDbCommand dc = ConnectionManager.get_dbcommand(sql);
				
				// Parameters
				AddParameter(dc, "@BOOK_CD", BOOK_CD);
				AddParameter(dc, "@BOOK_NM", BOOK_NM);
				AddParameter(dc, "@PARENT_BOOK_CD", PARENT_BOOK_CD);
				AddParameter(dc, "@OPEN_DT", OPEN_DT);
				AddParameter(dc, "@CLOSE_DT", CLOSE_DT);
				
				// Execute
				dc.ExecuteNonQuery();
				
				// return
				return true;
					
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// DeleteBookCD
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public bool DeleteBookCD()
		{
			try
			{
				string sql;
				// Removes every row with the current BOOK_CD regardless of the other columns,
				// unlike Delete, which requires all six to match.
				sql = "DELETE FROM  MAST_BOOKINFO_TB WHERE BOOK_CD = @BOOK_CD ";
				
				// Create command
				System.Data.IDbCommand dc = ConnectionManager.get_dbcommand(sql);
				
				// Parameters
				AddParameter(dc, "@BOOK_CD", BOOK_CD);
				
				// Execute
				dc.ExecuteNonQuery();
				
				// return
				return true;
					
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
        // ===========================================================================
		// <summary>
		// TableInitialize
		// </summary>
		// <remarks></remarks>
        // ===========================================================================
		public static void TableInitialize()
		{
			// Book Info
			var bookInfo = new List<string>();
            // Each entry is one comma-separated row in the column order that InsertFromText
            // expects.
            bookInfo.Add("ROOTBOOK,RootBook,ANCESTOR,20150626,20991231,rootbook");
            bookInfo.Add("CALCBOOK,CalcBook,ANCESTOR2,20151207,20991231,Book For Calculation With Parameter");        
                            
			// Objects
			var bookobj = new clsMAST_BOOKINFO_TB();
                                            
			// Import Processing                                
			foreach (string bookimport in bookInfo)
			{
				// The same object is reused, so after the loop its properties and flags hold the
				// last line's values. The table is not cleared first, so running this twice
				// inserts duplicate rows.
				bookobj.InsertFromText(bookimport, ',');
			}
		}
	}
}
