/*
 * Maps rows of SCENARIO_SET_TEMPLATE_INFO_TB to one object per row and runs the table's SQL
 * through commands and adapters from ConnectionManager. Each property setter stores its value,
 * raises PropertyChanged and marks that column as a filter, so Select and SelectOwn build a WHERE
 * clause from only the columns that were assigned. SelectOwn, Create, Insert and a successful
 * Update store a Clone in _original. Update finds its target row by those snapshot values, while
 * Delete matches by the current values. Static methods create, drop, empty and seed the table
 * itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace DatabaseLayer
{
	public class clsSCENARIO_SET_TEMPLATE_INFO_TB : global::System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Each value field has a SelectFlag partner that its property setter turns on and nothing
		/// in this class turns off. The flags decide which columns BuildSelectWhere and
		/// AddSelectParameters include.
		/// </summary>
		private string _SCENARIOSET_ID;
		private bool _SCENARIOSET_IDSelectFlag;
		private string _SCENARIOSET_NM;
		private bool _SCENARIOSET_NMSelectFlag;
		private int _SCENARIO_NUM;
		private bool _SCENARIO_NUMSelectFlag;
		private string _LAST_DT;
		private bool _LAST_DTSelectFlag;
		private string _DESCRIPTION;
		private bool _DESCRIPTIONSelectFlag;
		// Values of the row as last loaded or saved; Update uses them to find that row.
		private clsSCENARIO_SET_TEMPLATE_INFO_TB _original;

		public clsSCENARIO_SET_TEMPLATE_INFO_TB()
		{
		}

		public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChangedEvent(string propertyName)
		{
			// Copying the delegate to a local first means a handler removed between the null check
			// and the call cannot leave a null delegate to invoke.
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if (propertyChanged != null)
			{
				propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}

		public static SqlConnection SqlConnection_ { get; set; }

		public static SqlTransaction SqlTransaction_ { get; set; }

		public string SCENARIOSET_ID
		{
			get
			{
				return this._SCENARIOSET_ID;
			}
			set
			{
				// Any assignment through the property, even of null or an unchanged value, makes
				// this column a Select filter. SelectOwn, Create and Clone write the backing
				// fields directly and leave the flags as they were.
				this._SCENARIOSET_IDSelectFlag = true;
				this._SCENARIOSET_ID = value;
				this.RaisePropertyChangedEvent("SCENARIOSET_ID");
			}
		}

		public string SCENARIOSET_NM
		{
			get
			{
				return this._SCENARIOSET_NM;
			}
			set
			{
				this._SCENARIOSET_NMSelectFlag = true;
				this._SCENARIOSET_NM = value;
				this.RaisePropertyChangedEvent("SCENARIOSET_NM");
			}
		}

		public int SCENARIO_NUM
		{
			get
			{
				return this._SCENARIO_NUM;
			}
			set
			{
				this._SCENARIO_NUMSelectFlag = true;
				this._SCENARIO_NUM = value;
				this.RaisePropertyChangedEvent("SCENARIO_NUM");
			}
		}

		public string LAST_DT
		{
			get
			{
				return this._LAST_DT;
			}
			set
			{
				this._LAST_DTSelectFlag = true;
				this._LAST_DT = value;
				this.RaisePropertyChangedEvent("LAST_DT");
			}
		}

		public string DESCRIPTION
		{
			get
			{
				return this._DESCRIPTION;
			}
			set
			{
				this._DESCRIPTIONSelectFlag = true;
				this._DESCRIPTION = value;
				this.RaisePropertyChangedEvent("DESCRIPTION");
			}
		}

		public string QuaryLog_ { get; set; }

		private static void AddParameter(IDbCommand command, string name, object value)
		{
			// A null value is bound as an empty string, not as DBNull. A null property is
			// therefore inserted, updated and matched as ''.
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			parameter.Value = value ?? string.Empty;
			command.Parameters.Add(parameter);
		}

		private string BuildSelectWhere()
		{
			// Starting with an always-true condition lets every flagged column append " AND ..."
			// without tracking whether it is the first. Example: if only SCENARIOSET_NM and
			// SCENARIO_NUM were set, the result is "WHERE 1=1 AND SCENARIOSET_NM = @SCENARIOSET_NM
			// AND SCENARIO_NUM = @SCENARIO_NUM". With no flags set, it matches every row.
			string text2 = "WHERE 1=1";
			if (this._SCENARIOSET_IDSelectFlag)
			{
				text2 = text2 + " AND SCENARIOSET_ID = @SCENARIOSET_ID";
			}
			if (this._SCENARIOSET_NMSelectFlag)
			{
				text2 = text2 + " AND SCENARIOSET_NM = @SCENARIOSET_NM";
			}
			if (this._SCENARIO_NUMSelectFlag)
			{
				text2 = text2 + " AND SCENARIO_NUM = @SCENARIO_NUM";
			}
			if (this._LAST_DTSelectFlag)
			{
				text2 = text2 + " AND LAST_DT = @LAST_DT";
			}
			if (this._DESCRIPTIONSelectFlag)
			{
				// DESCRIPTION is matched with LIKE and '!' as the escape character. Its parameter
				// value goes through ConvertUtil.EscapeLike before binding.
				text2 = text2 + " AND DESCRIPTION LIKE @DESCRIPTION ESCAPE '!'";
			}
			return text2;
		}

		private void AddSelectParameters(IDbCommand command)
		{
			// Must test exactly the same flags as BuildSelectWhere. A placeholder in the SQL
			// without a matching parameter fails when the command runs.
			if (this._SCENARIOSET_IDSelectFlag)
			{
				AddParameter(command, "@SCENARIOSET_ID", this._SCENARIOSET_ID);
			}
			if (this._SCENARIOSET_NMSelectFlag)
			{
				AddParameter(command, "@SCENARIOSET_NM", this._SCENARIOSET_NM);
			}
			if (this._SCENARIO_NUMSelectFlag)
			{
				AddParameter(command, "@SCENARIO_NUM", this._SCENARIO_NUM);
			}
			if (this._LAST_DTSelectFlag)
			{
				AddParameter(command, "@LAST_DT", this._LAST_DT);
			}
			if (this._DESCRIPTIONSelectFlag)
			{
				AddParameter(command, "@DESCRIPTION", ConvertUtil.EscapeLike(this._DESCRIPTION));
			}
		}

		/// <summary>
		/// Returns every matching row as a new DataTable and leaves this object's fields and
		/// _original unchanged.
		/// </summary>
		public DataTable Select()
		{
			DataTable dataTable = new DataTable();
			DataTable result;
			try
			{
				string text = ("SELECT " + "SCENARIOSET_ID,SCENARIOSET_NM,SCENARIO_NUM,LAST_DT,DESCRIPTION FROM SCENARIO_SET_TEMPLATE_INFO_TB ");
				string text2 = this.BuildSelectWhere();
				DbDataAdapter dbDataAdapter = ConnectionManager.get_adapter(text + text2);
				this.AddSelectParameters(dbDataAdapter.SelectCommand);
				dbDataAdapter.Fill(dataTable);
				result = dataTable;
			}
			catch (Exception ex)
			{
				// Callers receive a plain Exception that carries only the message text of the
				// caught exception. The same wrapping is used by every method below.
				throw new Exception(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Loads the match into this object and returns the number of rows found. Zero means
		/// nothing was loaded.
		/// </summary>
		public int SelectOwn()
		{
			DataTable dataTable = new DataTable();
			int rows_Count;
			try
			{
				string text = ("SELECT " + "SCENARIOSET_ID,SCENARIOSET_NM,SCENARIO_NUM,LAST_DT,DESCRIPTION FROM SCENARIO_SET_TEMPLATE_INFO_TB ");
				string text2 = this.BuildSelectWhere();
				DbDataAdapter dbDataAdapter = ConnectionManager.get_adapter(text + text2);
				this.AddSelectParameters(dbDataAdapter.SelectCommand);
				dbDataAdapter.Fill(dataTable);
				checked
				{
					using (IEnumerator<DataRow> enumerator = ((IEnumerable<DataRow>)dataTable.Select()).GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							DataRow dataRow = enumerator.Current;
							// When several rows match, each iteration overwrites the fields, so
							// the last row in table order remains. Example: three matches leave
							// the third row's values and return 3.
							this._SCENARIOSET_ID = Convert.ToString(dataRow[0]);
							this._SCENARIOSET_NM = Convert.ToString(dataRow[1]);
							this._SCENARIO_NUM = Convert.ToInt32(dataRow[2]);
							this._LAST_DT = Convert.ToString(dataRow[3]);
							this._DESCRIPTION = Convert.ToString(dataRow[4]);
						}
					}
					rows_Count = dataTable.Rows.Count;
					// The snapshot is taken only when a row was loaded. After zero matches,
					// _original keeps whatever it held before.
					if (rows_Count > 0)
					{
						this._original = this.Clone();
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return rows_Count;
		}

		/// <summary>
		/// Binds all five current values whether or not their select flags are set, then snapshots
		/// them so a later Update can locate the new row. Returns true or throws.
		/// </summary>
		public bool Insert()
		{
			bool result;
			try
			{
				string text = "INSERT INTO SCENARIO_SET_TEMPLATE_INFO_TB ( SCENARIOSET_ID,SCENARIOSET_NM,SCENARIO_NUM,LAST_DT,DESCRIPTION ) VALUES ( @SCENARIOSET_ID,@SCENARIOSET_NM,@SCENARIO_NUM,@LAST_DT,@DESCRIPTION ) ";
				checked
				{
					IDbCommand dbcommand = ConnectionManager.get_dbcommand(text);
					AddParameter(dbcommand, "@SCENARIOSET_ID", this.SCENARIOSET_ID);
					AddParameter(dbcommand, "@SCENARIOSET_NM", this.SCENARIOSET_NM);
					AddParameter(dbcommand, "@SCENARIO_NUM", this.SCENARIO_NUM);
					AddParameter(dbcommand, "@LAST_DT", this.LAST_DT);
					AddParameter(dbcommand, "@DESCRIPTION", this.DESCRIPTION);
					dbcommand.ExecuteNonQuery();
					this._original = this.Clone();
					result = true;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return result;
		}

		public bool InsertFromText(string line, char delimiter)
		{
			bool result;
			try
			{
				// The line needs at least five fields. Fewer fields throw when indexed, a
				// non-numeric third field fails in Convert.ToInt32, and extra fields are ignored.
				// Example: "A,B,3,C,D" sets SCENARIO_NUM to 3.
				string[] array = line.Split(new char[]
				{
					delimiter
				});
				// These assignments go through the setters, so they also set every select flag on
				// this instance.
				this.SCENARIOSET_ID = array[0];
				this.SCENARIOSET_NM = array[1];
				this.SCENARIO_NUM = Convert.ToInt32(array[2]);
				this.LAST_DT = array[3];
				this.DESCRIPTION = array[4];
				this.Insert();
				result = true;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Writes all five current values to the row identified by the snapshot values and returns
		/// the number of rows changed.
		/// </summary>
		public int Update()
		{
			int result;
			try
			{
				string text = "UPDATE SCENARIO_SET_TEMPLATE_INFO_TB SET SCENARIOSET_ID = @SCENARIOSET_ID,SCENARIOSET_NM = @SCENARIOSET_NM,SCENARIO_NUM = @SCENARIO_NUM,LAST_DT = @LAST_DT,DESCRIPTION = @DESCRIPTION WHERE SCENARIOSET_ID = @ORG_SCENARIOSET_ID AND SCENARIOSET_NM = @ORG_SCENARIOSET_NM AND SCENARIO_NUM = @ORG_SCENARIO_NUM AND LAST_DT = @ORG_LAST_DT AND DESCRIPTION LIKE @ORG_DESCRIPTION ESCAPE '!'  ";
				// With no snapshot, as on a fresh instance whose properties were only set, the row
				// is matched on the current values themselves.
				clsSCENARIO_SET_TEMPLATE_INFO_TB original = this._original ?? this;
				IDbCommand dbcommand = ConnectionManager.get_dbcommand(text);
				AddParameter(dbcommand, "@SCENARIOSET_ID", this.SCENARIOSET_ID);
				AddParameter(dbcommand, "@SCENARIOSET_NM", this.SCENARIOSET_NM);
				AddParameter(dbcommand, "@SCENARIO_NUM", this.SCENARIO_NUM);
				AddParameter(dbcommand, "@LAST_DT", this.LAST_DT);
				AddParameter(dbcommand, "@DESCRIPTION", this.DESCRIPTION);
				AddParameter(dbcommand, "@ORG_SCENARIOSET_ID", original.SCENARIOSET_ID);
				AddParameter(dbcommand, "@ORG_SCENARIOSET_NM", original.SCENARIOSET_NM);
				AddParameter(dbcommand, "@ORG_SCENARIO_NUM", original.SCENARIO_NUM);
				AddParameter(dbcommand, "@ORG_LAST_DT", original.LAST_DT);
				AddParameter(dbcommand, "@ORG_DESCRIPTION", ConvertUtil.EscapeLike(original.DESCRIPTION));
				result = dbcommand.ExecuteNonQuery();
				// The snapshot is refreshed only when a row was changed, so a zero-count update
				// can be retried against the same old values.
				if (result > 0)
				{
					this._original = this.Clone();
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Deletes by the current property values, not by _original. Values edited since loading
		/// may therefore match another row or none.
		/// </summary>
		public bool Delete()
		{
			bool result;
			try
			{
				string text = "DELETE FROM SCENARIO_SET_TEMPLATE_INFO_TB WHERE SCENARIOSET_ID = @SCENARIOSET_ID AND SCENARIOSET_NM = @SCENARIOSET_NM AND SCENARIO_NUM = @SCENARIO_NUM AND LAST_DT = @LAST_DT AND DESCRIPTION LIKE @DESCRIPTION ESCAPE '!'  ";
				checked
				{
					IDbCommand dbcommand = ConnectionManager.get_dbcommand(text);
					AddParameter(dbcommand, "@SCENARIOSET_ID", this.SCENARIOSET_ID);
					AddParameter(dbcommand, "@SCENARIOSET_NM", this.SCENARIOSET_NM);
					AddParameter(dbcommand, "@SCENARIO_NUM", this.SCENARIO_NUM);
					AddParameter(dbcommand, "@LAST_DT", this.LAST_DT);
					AddParameter(dbcommand, "@DESCRIPTION", ConvertUtil.EscapeLike(this.DESCRIPTION));
					// The affected-row count is discarded, so the method returns true even when
					// nothing was deleted.
					dbcommand.ExecuteNonQuery();
					result = true;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Removes every row but keeps the table.
		/// </summary>
		public static void TableClear()
		{
			try
			{
				string text = "DELETE FROM SCENARIO_SET_TEMPLATE_INFO_TB ";
				IDbCommand dbcommand = ConnectionManager.get_dbcommand(text);
				checked
				{
					dbcommand.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Builds an object from a DataRow in column order: ID, name, number, date and description.
		/// A null or non-numeric third column fails in Convert.ToInt32. Writing the fields directly
		/// raises no events and sets no select flags, and the snapshot lets Update find this row
		/// later.
		/// </summary>
		public static clsSCENARIO_SET_TEMPLATE_INFO_TB Create(DataRow dr)
		{
			clsSCENARIO_SET_TEMPLATE_INFO_TB result;
			try
			{
				clsSCENARIO_SET_TEMPLATE_INFO_TB clsSCENARIO_SET_TEMPLATE_INFO_TB = new clsSCENARIO_SET_TEMPLATE_INFO_TB();
				checked
				{
					clsSCENARIO_SET_TEMPLATE_INFO_TB._SCENARIOSET_ID = Convert.ToString(dr[0]);
					clsSCENARIO_SET_TEMPLATE_INFO_TB._SCENARIOSET_NM = Convert.ToString(dr[1]);
					clsSCENARIO_SET_TEMPLATE_INFO_TB._SCENARIO_NUM = Convert.ToInt32(dr[2]);
					clsSCENARIO_SET_TEMPLATE_INFO_TB._LAST_DT = Convert.ToString(dr[3]);
					clsSCENARIO_SET_TEMPLATE_INFO_TB._DESCRIPTION = Convert.ToString(dr[4]);
					clsSCENARIO_SET_TEMPLATE_INFO_TB._original = clsSCENARIO_SET_TEMPLATE_INFO_TB.Clone();
					result = clsSCENARIO_SET_TEMPLATE_INFO_TB;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Copies only the five values. The select flags and _original are not copied, so a clone
		/// has no filters set and Select on it returns the whole table.
		/// </summary>
		public clsSCENARIO_SET_TEMPLATE_INFO_TB Clone()
		{
			clsSCENARIO_SET_TEMPLATE_INFO_TB result;
			try
			{
				clsSCENARIO_SET_TEMPLATE_INFO_TB clsSCENARIO_SET_TEMPLATE_INFO_TB = new clsSCENARIO_SET_TEMPLATE_INFO_TB();
				checked
				{
					clsSCENARIO_SET_TEMPLATE_INFO_TB._SCENARIOSET_ID = this._SCENARIOSET_ID;
					clsSCENARIO_SET_TEMPLATE_INFO_TB._SCENARIOSET_NM = this._SCENARIOSET_NM;
					clsSCENARIO_SET_TEMPLATE_INFO_TB._SCENARIO_NUM = this._SCENARIO_NUM;
					clsSCENARIO_SET_TEMPLATE_INFO_TB._LAST_DT = this._LAST_DT;
					clsSCENARIO_SET_TEMPLATE_INFO_TB._DESCRIPTION = this._DESCRIPTION;
					result = clsSCENARIO_SET_TEMPLATE_INFO_TB;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Returns the value ExecuteNonQuery reports for the CREATE TABLE statement.
		/// </summary>
		public static int TableCreate()
		{
			int result;
			try
			{
				string text = "CREATE TABLE SCENARIO_SET_TEMPLATE_INFO_TB (  SCENARIOSET_ID NVarChar(12),  SCENARIOSET_NM NVarChar(12),  SCENARIO_NUM Int,  LAST_DT NVarChar(8),  DESCRIPTION Text ) ";
				IDbCommand dbcommand = ConnectionManager.get_dbcommand(text);
				checked
				{
					result = dbcommand.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return result;
		}

		public static int TableCreate_MariaDB()
		{
			int result;
			try
			{
				string text = "CREATE TABLE SCENARIO_SET_TEMPLATE_INFO_TB (  SCENARIOSET_ID NVarChar(12),  SCENARIOSET_NM NVarChar(12),  SCENARIO_NUM Int,  LAST_DT NVarChar(8),  DESCRIPTION Text ) ";
				IDbCommand dbcommand = ConnectionManager.get_dbcommand(text);
				checked
				{
					result = dbcommand.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Drops the table and its rows. Select and the write methods fail until TableCreate runs
		/// again.
		/// </summary>
		public static int TableDelete()
		{
			int result;
			try
			{
				string text = "DROP TABLE SCENARIO_SET_TEMPLATE_INFO_TB";
				IDbCommand dbcommand = ConnectionManager.get_dbcommand(text);
				checked
				{
					result = dbcommand.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
			return result;
		}

		/// <summary>
		/// Inserts each comma-separated seed line through InsertFromText. A single instance is
		/// reused, so each line overwrites its fields before that line's Insert runs.
		/// </summary>
		public static void TableInitialize()
		{
			checked
			{
				List<string> list = new List<string>
				{
					"scensetid_n1,newScen,2,20160128,newInput"
				};
				clsSCENARIO_SET_TEMPLATE_INFO_TB clsSCENARIO_SET_TEMPLATE_INFO_TB = new clsSCENARIO_SET_TEMPLATE_INFO_TB();
				foreach (string line in list)
				{
					clsSCENARIO_SET_TEMPLATE_INFO_TB.InsertFromText(line, ',');
				}
			}
		}
	}
}
