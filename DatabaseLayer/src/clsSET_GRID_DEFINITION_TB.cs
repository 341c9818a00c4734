/*
 * Maps one row of the SET_GRID_DEFINITION_TB table to an object and runs its SQL through
 * ConnectionManager. Setting a property marks that column as a filter, and Select and SelectOwn
 * turn the marked columns into WHERE conditions. SelectOwn, Create, Insert and a successful Update
 * store a Clone in _original, which Update uses to find the row again. UNDERLYING_ID is always
 * bound as a command parameter, while the int and double columns are written into the SQL as
 * quoted text. Static methods create, empty and drop the table, and every try block rethrows as a
 * plain Exception carrying the caught message.
 */
using System;
using System.Data;
using System.Globalization;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Data.SqlClient;

namespace DatabaseLayer
{
	/// <summary>
	/// The event fires on every property assignment, even when the new value equals the old one.
	/// </summary>
	public class clsSET_GRID_DEFINITION_TB: System.ComponentModel.INotifyPropertyChanged
	{

		public static SqlConnection SqlConnection_ { get; set; }
		public static SqlTransaction SqlTransaction_ { get; set; }

		public string QuaryLog_ { get; set; }

		// Values of the row as last loaded or saved; Update uses them to find that row.
		private clsSET_GRID_DEFINITION_TB _original;

		// on PropertyChanged Start
		private System.ComponentModel.PropertyChangedEventHandler PropertyChangedEvent;

		/// <summary>
		/// Adds and removes handlers without a lock. Each accessor reads the delegate and builds
		/// the combined or reduced one. CompareExchange stores the result only if the field still
		/// holds what was read; if another thread changed it in between, the loop retries with the
		/// newer delegate.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
		{
			add
			{
				System.ComponentModel.PropertyChangedEventHandler handler = PropertyChangedEvent;
				System.ComponentModel.PropertyChangedEventHandler previous;
				do
				{
					previous = handler;
					System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(previous, value);
					handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, newHandler, previous);
				} while ((object)handler != (object)previous);
			}
			remove
			{
				System.ComponentModel.PropertyChangedEventHandler handler = PropertyChangedEvent;
				System.ComponentModel.PropertyChangedEventHandler previous;
				do
				{
					previous = handler;
					System.ComponentModel.PropertyChangedEventHandler newHandler = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(previous, value);
					handler = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, newHandler, previous);
				} while ((object)handler != (object)previous);
			}
		}

		protected void RaisePropertyChangedEvent(string propertyName)
		{
			// The delegate is read into a local once, so a handler removed on another thread after
			// the null check cannot leave a null to invoke.
			System.ComponentModel.PropertyChangedEventHandler handler = PropertyChangedEvent;
			if (handler != null)
				handler(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		// on PropertyChanged End

		private static void AddParameter(IDbCommand command, string name, object value)
		{
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = name;
			// A null value is sent as an empty string, so a null UNDERLYING_ID is inserted,
			// matched or deleted as ''.
			parameter.Value = value ?? string.Empty;
			command.Parameters.Add(parameter);
		}

		// UNDERLYING_ID {get;set;}

		private string _UNDERLYING_ID;
		/// <summary>
		/// Each select flag is set by its property's setter and never cleared here; once true,
		/// Select and SelectOwn filter on that column. Create, Clone and SelectOwn write the
		/// backing fields directly, so they change no flag and raise no event.
		/// </summary>
		private bool _UNDERLYING_IDSelectFlag;
		public string UNDERLYING_ID
		{
			get { return _UNDERLYING_ID; }
			set { _UNDERLYING_IDSelectFlag=true; _UNDERLYING_ID=value; RaisePropertyChangedEvent("UNDERLYING_ID"); }
		}

		// UNDERLYING_TYP {get;set;}

		private int _UNDERLYING_TYP;
		private bool _UNDERLYING_TYPSelectFlag;
		public int UNDERLYING_TYP
		{
			get { return _UNDERLYING_TYP; }
			set { _UNDERLYING_TYPSelectFlag=true; _UNDERLYING_TYP=value; RaisePropertyChangedEvent("UNDERLYING_TYP"); }
		}

		// VALUE_UUU {get;set;}

		private double _VALUE_UUU;
		private bool _VALUE_UUUSelectFlag;
		public double VALUE_UUU
		{
			get { return _VALUE_UUU; }
			// Any assignment turns the filter on, even one of 0. A double column that was never
			// assigned is left out of Select and SelectOwn.
			set { _VALUE_UUUSelectFlag=true; _VALUE_UUU=value; RaisePropertyChangedEvent("VALUE_UUU"); }
		}

		// VALUE_UU {get;set;}

		private double _VALUE_UU;
		private bool _VALUE_UUSelectFlag;
		public double VALUE_UU
		{
			get { return _VALUE_UU; }
			set { _VALUE_UUSelectFlag=true; _VALUE_UU=value; RaisePropertyChangedEvent("VALUE_UU"); }
		}

		// VALUE_U {get;set;}

		private double _VALUE_U;
		private bool _VALUE_USelectFlag;
		public double VALUE_U
		{
			get { return _VALUE_U; }
			set { _VALUE_USelectFlag=true; _VALUE_U=value; RaisePropertyChangedEvent("VALUE_U"); }
		}

		// VALUE_DDD {get;set;}

		private double _VALUE_DDD;
		private bool _VALUE_DDDSelectFlag;
		public double VALUE_DDD
		{
			get { return _VALUE_DDD; }
			set { _VALUE_DDDSelectFlag=true; _VALUE_DDD=value; RaisePropertyChangedEvent("VALUE_DDD"); }
		}

		// VALUE_DD {get;set;}

		private double _VALUE_DD;
		private bool _VALUE_DDSelectFlag;
		public double VALUE_DD
		{
			get { return _VALUE_DD; }
			set { _VALUE_DDSelectFlag=true; _VALUE_DD=value; RaisePropertyChangedEvent("VALUE_DD"); }
		}

		// VALUE_D {get;set;}

		private double _VALUE_D;
		private bool _VALUE_DSelectFlag;
		public double VALUE_D
		{
			get { return _VALUE_D; }
			set { _VALUE_DSelectFlag=true; _VALUE_D=value; RaisePropertyChangedEvent("VALUE_D"); }
		}

		// Select() {}

		public DataTable Select()
		{
			// Returns the matching rows without changing this object. With no flag set the clause
			// stays 1=1 and the whole table comes back, which is what a model made by Create gets,
			// since it has no flags.
			DataTable dataTable = new DataTable();
			try
			{
				String SQLSelect = "SELECT UNDERLYING_ID,UNDERLYING_TYP,VALUE_UUU,VALUE_UU,VALUE_U,VALUE_DDD,VALUE_DD,VALUE_D FROM SET_GRID_DEFINITION_TB ";
				// Starting from 1=1 lets every condition be appended with a leading AND, whichever
				// flags are set.
				String SQLWhere = "WHERE 1=1";
				if(_UNDERLYING_IDSelectFlag){ SQLWhere = SQLWhere + " AND UNDERLYING_ID = @UNDERLYING_ID";}
				// Numbers are written as quoted text in the invariant culture's formatting. A double
				// filter matches only when the stored value compares equal to that text.
				if(_UNDERLYING_TYPSelectFlag){ SQLWhere = SQLWhere + " AND UNDERLYING_TYP = '" + _UNDERLYING_TYP + "'";}
				if(_VALUE_UUUSelectFlag){ SQLWhere = SQLWhere + " AND VALUE_UUU = '" + _VALUE_UUU.ToString(CultureInfo.InvariantCulture) + "'";}
				if(_VALUE_UUSelectFlag){ SQLWhere = SQLWhere + " AND VALUE_UU = '" + _VALUE_UU.ToString(CultureInfo.InvariantCulture) + "'";}
				if(_VALUE_USelectFlag){ SQLWhere = SQLWhere + " AND VALUE_U = '" + _VALUE_U.ToString(CultureInfo.InvariantCulture) + "'";}
				if(_VALUE_DDDSelectFlag){ SQLWhere = SQLWhere + " AND VALUE_DDD = '" + _VALUE_DDD.ToString(CultureInfo.InvariantCulture) + "'";}
				if(_VALUE_DDSelectFlag){ SQLWhere = SQLWhere + " AND VALUE_DD = '" + _VALUE_DD.ToString(CultureInfo.InvariantCulture) + "'";}
				if(_VALUE_DSelectFlag){ SQLWhere = SQLWhere + " AND VALUE_D = '" + _VALUE_D.ToString(CultureInfo.InvariantCulture) + "'";}
				// The @UNDERLYING_ID placeholder is put in the text before the adapter is built.
				// Its value is attached to the adapter's SelectCommand afterwards, and only when
				// the placeholder was added.
				System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(SQLSelect  + SQLWhere);
				if(_UNDERLYING_IDSelectFlag){ AddParameter(adapter.SelectCommand, "@UNDERLYING_ID", _UNDERLYING_ID);}
				adapter.Fill(dataTable);
				return dataTable;
		    }
		    catch (Exception e)
		    {
		        // Callers receive a new plain Exception with the caught message; the caught
		        // exception's type and stack trace are not attached.
		        throw new Exception(e.Message);
		    }
		}

		// SelectOwn() {}

		public Int32 SelectOwn()
		{
			// Runs the same filtered query as Select, but loads the result into this object and
			// returns the number of rows found.
			DataTable dataTable = new DataTable();
			try
			{
				String SQLSelect = "SELECT UNDERLYING_ID,UNDERLYING_TYP,VALUE_UUU,VALUE_UU,VALUE_U,VALUE_DDD,VALUE_DD,VALUE_D FROM SET_GRID_DEFINITION_TB ";
				String SQLWhere = "WHERE 1=1";
				if(_UNDERLYING_IDSelectFlag){ SQLWhere = SQLWhere + " AND UNDERLYING_ID = @UNDERLYING_ID";}
				if(_UNDERLYING_TYPSelectFlag){ SQLWhere = SQLWhere + " AND UNDERLYING_TYP = '" + _UNDERLYING_TYP + "'";}
				if(_VALUE_UUUSelectFlag){ SQLWhere = SQLWhere + " AND VALUE_UUU = '" + _VALUE_UUU.ToString(CultureInfo.InvariantCulture) + "'";}
				if(_VALUE_UUSelectFlag){ SQLWhere = SQLWhere + " AND VALUE_UU = '" + _VALUE_UU.ToString(CultureInfo.InvariantCulture) + "'";}
				if(_VALUE_USelectFlag){ SQLWhere = SQLWhere + " AND VALUE_U = '" + _VALUE_U.ToString(CultureInfo.InvariantCulture) + "'";}
				if(_VALUE_DDDSelectFlag){ SQLWhere = SQLWhere + " AND VALUE_DDD = '" + _VALUE_DDD.ToString(CultureInfo.InvariantCulture) + "'";}
				if(_VALUE_DDSelectFlag){ SQLWhere = SQLWhere + " AND VALUE_DD = '" + _VALUE_DD.ToString(CultureInfo.InvariantCulture) + "'";}
				if(_VALUE_DSelectFlag){ SQLWhere = SQLWhere + " AND VALUE_D = '" + _VALUE_D.ToString(CultureInfo.InvariantCulture) + "'";}
				System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(SQLSelect  + SQLWhere);
				if(_UNDERLYING_IDSelectFlag){ AddParameter(adapter.SelectCommand, "@UNDERLYING_ID", _UNDERLYING_ID);}
				adapter.Fill(dataTable);
				// Columns are read by position in the SELECT list's order. Each row overwrites the
				// fields, so with three matches the object ends up holding the third row.
				foreach(DataRow dataRow in dataTable.Select())
				{
					_UNDERLYING_ID = Convert.ToString(dataRow[0]);
					_UNDERLYING_TYP = Convert.ToInt32(dataRow[1]);
					_VALUE_UUU = Convert.ToDouble(dataRow[2]);
					_VALUE_UU = Convert.ToDouble(dataRow[3]);
					_VALUE_U = Convert.ToDouble(dataRow[4]);
					_VALUE_DDD = Convert.ToDouble(dataRow[5]);
					_VALUE_DD = Convert.ToDouble(dataRow[6]);
					_VALUE_D = Convert.ToDouble(dataRow[7]);
				}
				// With zero rows the fields and _original stay as they were, so a return of 0
				// means nothing was loaded.
				if(dataTable.Rows.Count > 0){ _original = Clone();}
				return dataTable.Rows.Count;
		    }
		    catch (Exception e)
		    {
		        throw new Exception(e.Message);
		    }
		}

		// Insert() {}

		public bool Insert()
		{
			try
			{
				string SQLInsert = "INSERT INTO SET_GRID_DEFINITION_TB ( UNDERLYING_ID,UNDERLYING_TYP,VALUE_UUU,VALUE_UU,VALUE_U,VALUE_DDD,VALUE_DD,VALUE_D ) VALUES ( @UNDERLYING_ID,@UNDERLYING_TYP,@VALUE_UUU,@VALUE_UU,@VALUE_U,@VALUE_DDD,@VALUE_DD,@VALUE_D ) ";
				SQLInsert = SQLInsert.Replace("@UNDERLYING_TYP", "'" + UNDERLYING_TYP + "'");
				// Longer placeholders are replaced first. If @VALUE_U went before @VALUE_UUU, then
				// with VALUE_U = 1.5 the text @VALUE_UUU would become '1.5'UU and the statement
				// would fail. The DDD, DD, D group follows the same order.
				SQLInsert = SQLInsert.Replace("@VALUE_UUU", "'" + VALUE_UUU.ToString(CultureInfo.InvariantCulture) + "'");
				SQLInsert = SQLInsert.Replace("@VALUE_UU", "'" + VALUE_UU.ToString(CultureInfo.InvariantCulture) + "'");
				SQLInsert = SQLInsert.Replace("@VALUE_U", "'" + VALUE_U.ToString(CultureInfo.InvariantCulture) + "'");
				SQLInsert = SQLInsert.Replace("@VALUE_DDD", "'" + VALUE_DDD.ToString(CultureInfo.InvariantCulture) + "'");
				SQLInsert = SQLInsert.Replace("@VALUE_DD", "'" + VALUE_DD.ToString(CultureInfo.InvariantCulture) + "'");
				SQLInsert = SQLInsert.Replace("@VALUE_D", "'" + VALUE_D.ToString(CultureInfo.InvariantCulture) + "'");
				var dbcommand = ConnectionManager.get_dbcommand(SQLInsert);
				// After the replacements, @UNDERLYING_ID is the only placeholder left in the text,
				// and it is bound here as a real parameter.
				AddParameter(dbcommand, "@UNDERLYING_ID", UNDERLYING_ID);
				dbcommand.ExecuteNonQuery();
				// The snapshot is taken after execution, so a failed insert leaves _original
				// unchanged.
				_original = Clone();
				return true;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		// InsertFromText() {}

		public bool InsertFromText(string line, char delimiter)
		{
			try
			{
				string[] parameters = line.Split(delimiter);
				// Assigning through the setters sets all eight select flags and raises
				// PropertyChanged for each one, so a later Select on this object filters on every
				// value.
				UNDERLYING_ID = parameters[0];
				UNDERLYING_TYP = Convert.ToInt32(parameters[1]);
				VALUE_UUU = Convert.ToDouble(parameters[2]);
				VALUE_UU = Convert.ToDouble(parameters[3]);
				VALUE_U = Convert.ToDouble(parameters[4]);
				VALUE_DDD = Convert.ToDouble(parameters[5]);
				VALUE_DD = Convert.ToDouble(parameters[6]);
				VALUE_D = Convert.ToDouble(parameters[7]);
				// Insert's result is not checked; if Insert fails, its exception passes through
				// the catch below.
				Insert();
				return true;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		// Update() {}

		public int Update()
		{
			try
			{
				string SQLUpdate = "UPDATE SET_GRID_DEFINITION_TB SET UNDERLYING_ID = @UNDERLYING_ID,UNDERLYING_TYP = @UNDERLYING_TYP,VALUE_UUU = @VALUE_UUU,VALUE_UU = @VALUE_UU,VALUE_U = @VALUE_U,VALUE_DDD = @VALUE_DDD,VALUE_DD = @VALUE_DD,VALUE_D = @VALUE_D WHERE UNDERLYING_ID = @ORG_UNDERLYING_ID AND UNDERLYING_TYP = @ORG_UNDERLYING_TYP AND VALUE_UUU = @ORG_VALUE_UUU AND VALUE_UU = @ORG_VALUE_UU AND VALUE_U = @ORG_VALUE_U AND VALUE_DDD = @ORG_VALUE_DDD AND VALUE_DD = @ORG_VALUE_DD AND VALUE_D = @ORG_VALUE_D  ";
				// The same replacement order as in Insert applies here. SET takes the current
				// values, WHERE the values last loaded or saved (the current values if none).
				var original = _original ?? this;
				SQLUpdate = SQLUpdate.Replace("@UNDERLYING_TYP", "'" + UNDERLYING_TYP + "'");
				SQLUpdate = SQLUpdate.Replace("@VALUE_UUU", "'" + VALUE_UUU.ToString(CultureInfo.InvariantCulture) + "'");
				SQLUpdate = SQLUpdate.Replace("@VALUE_UU", "'" + VALUE_UU.ToString(CultureInfo.InvariantCulture) + "'");
				SQLUpdate = SQLUpdate.Replace("@VALUE_U", "'" + VALUE_U.ToString(CultureInfo.InvariantCulture) + "'");
				SQLUpdate = SQLUpdate.Replace("@VALUE_DDD", "'" + VALUE_DDD.ToString(CultureInfo.InvariantCulture) + "'");
				SQLUpdate = SQLUpdate.Replace("@VALUE_DD", "'" + VALUE_DD.ToString(CultureInfo.InvariantCulture) + "'");
				SQLUpdate = SQLUpdate.Replace("@VALUE_D", "'" + VALUE_D.ToString(CultureInfo.InvariantCulture) + "'");
				// The @ORG_ placeholders are untouched by the replacements above, because no
				// earlier search text occurs inside them: @ORG_VALUE_UUU contains VALUE_UUU but
				// not @VALUE_UUU. The ORG group keeps the same longest-first order.
				SQLUpdate = SQLUpdate.Replace("@ORG_UNDERLYING_TYP", "'" + original.UNDERLYING_TYP + "'");
				SQLUpdate = SQLUpdate.Replace("@ORG_VALUE_UUU", "'" + original.VALUE_UUU.ToString(CultureInfo.InvariantCulture) + "'");
				SQLUpdate = SQLUpdate.Replace("@ORG_VALUE_UU", "'" + original.VALUE_UU.ToString(CultureInfo.InvariantCulture) + "'");
				SQLUpdate = SQLUpdate.Replace("@ORG_VALUE_U", "'" + original.VALUE_U.ToString(CultureInfo.InvariantCulture) + "'");
				SQLUpdate = SQLUpdate.Replace("@ORG_VALUE_DDD", "'" + original.VALUE_DDD.ToString(CultureInfo.InvariantCulture) + "'");
				SQLUpdate = SQLUpdate.Replace("@ORG_VALUE_DD", "'" + original.VALUE_DD.ToString(CultureInfo.InvariantCulture) + "'");
				SQLUpdate = SQLUpdate.Replace("@ORG_VALUE_D", "'" + original.VALUE_D.ToString(CultureInfo.InvariantCulture) + "'");
				var dbcommand = ConnectionManager.get_dbcommand(SQLUpdate);
				AddParameter(dbcommand, "@UNDERLYING_ID", UNDERLYING_ID);
				// The WHERE clause requires every original column to match. If the stored row
				// differs from the snapshot in any column, nothing is updated and 0 is returned.
				// Identical rows are all updated and counted.
				AddParameter(dbcommand, "@ORG_UNDERLYING_ID", original.UNDERLYING_ID);
				int count = dbcommand.ExecuteNonQuery();
				// The snapshot moves to the new values only when a row changed, so a repeated call
				// after 0 still looks for the old values.
				if(count > 0){ _original = Clone();}
				return count;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		// Delete() {}

		public bool Delete()
		{
			try
			{
				// Matches on the eight current values, not on the _original snapshot, so after a
				// property changes without an Update the stored row no longer matches. Every
				// identical row is removed. The method returns true whether or not any row was
				// deleted, and _original is left as it was.
				string SQLDelete = "DELETE FROM SET_GRID_DEFINITION_TB WHERE UNDERLYING_ID = @UNDERLYING_ID AND UNDERLYING_TYP = @UNDERLYING_TYP AND VALUE_UUU = @VALUE_UUU AND VALUE_UU = @VALUE_UU AND VALUE_U = @VALUE_U AND VALUE_DDD = @VALUE_DDD AND VALUE_DD = @VALUE_DD AND VALUE_D = @VALUE_D  ";
				SQLDelete = SQLDelete.Replace("@UNDERLYING_TYP", "'" + UNDERLYING_TYP + "'");
				SQLDelete = SQLDelete.Replace("@VALUE_UUU", "'" + VALUE_UUU.ToString(CultureInfo.InvariantCulture) + "'");
				SQLDelete = SQLDelete.Replace("@VALUE_UU", "'" + VALUE_UU.ToString(CultureInfo.InvariantCulture) + "'");
				SQLDelete = SQLDelete.Replace("@VALUE_U", "'" + VALUE_U.ToString(CultureInfo.InvariantCulture) + "'");
				SQLDelete = SQLDelete.Replace("@VALUE_DDD", "'" + VALUE_DDD.ToString(CultureInfo.InvariantCulture) + "'");
				SQLDelete = SQLDelete.Replace("@VALUE_DD", "'" + VALUE_DD.ToString(CultureInfo.InvariantCulture) + "'");
				SQLDelete = SQLDelete.Replace("@VALUE_D", "'" + VALUE_D.ToString(CultureInfo.InvariantCulture) + "'");
				var dbcommand = ConnectionManager.get_dbcommand(SQLDelete);
				// As in Insert, UNDERLYING_ID is the only bound parameter, and the other columns
				// were replaced longest-first.
				AddParameter(dbcommand, "@UNDERLYING_ID", UNDERLYING_ID);
				dbcommand.ExecuteNonQuery();
				return true;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		// static TableClear() {}

		public static void TableClear()
		{
			try
			{
				// Removes all rows but keeps the table, unlike TableDelete.
				string SQLTableClear = "DELETE FROM SET_GRID_DEFINITION_TB ";
				var dbcommand = ConnectionManager.get_dbcommand(SQLTableClear);

				dbcommand.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		// Create() {}

		public static clsSET_GRID_DEFINITION_TB Create(DataRow dr)
		{
			try
			{
				// Reads the columns by position, in the SELECT list's order, into the backing
				// fields, so no flag is set and no event fires. The snapshot makes a later Update
				// target this row.
				var model = new clsSET_GRID_DEFINITION_TB();
				model._UNDERLYING_ID = Convert.ToString(dr[0]);
				model._UNDERLYING_TYP = Convert.ToInt32(dr[1]);
				model._VALUE_UUU = Convert.ToDouble(dr[2]);
				model._VALUE_UU = Convert.ToDouble(dr[3]);
				model._VALUE_U = Convert.ToDouble(dr[4]);
				model._VALUE_DDD = Convert.ToDouble(dr[5]);
				model._VALUE_DD = Convert.ToDouble(dr[6]);
				model._VALUE_D = Convert.ToDouble(dr[7]);
				model._original = model.Clone();
				return model;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		public clsSET_GRID_DEFINITION_TB Clone()
		{
			try
			{
				// Copies only the eight column values. The clone has no select flags, no
				// _original, no QuaryLog_ and no PropertyChanged handlers.
				var clone = new clsSET_GRID_DEFINITION_TB();
				clone._UNDERLYING_ID = _UNDERLYING_ID;
				clone._UNDERLYING_TYP = _UNDERLYING_TYP;
				clone._VALUE_UUU = _VALUE_UUU;
				clone._VALUE_UU = _VALUE_UU;
				clone._VALUE_U = _VALUE_U;
				clone._VALUE_DDD = _VALUE_DDD;
				clone._VALUE_DD = _VALUE_DD;
				clone._VALUE_D = _VALUE_D;
				return clone;
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		// static TableCreate() {}

		public static int TableCreate()
		{
			try
			{
				// UNDERLYING_ID is limited to 12 characters, and no column is declared NOT NULL. A
				// NULL in the int or float columns makes Convert throw when SelectOwn or Create
				// reads that row.
				string SQLTableCreate = "CREATE TABLE SET_GRID_DEFINITION_TB (  UNDERLYING_ID NVarChar(12),  UNDERLYING_TYP Int,  VALUE_UUU Float,  VALUE_UU Float,  VALUE_U Float,  VALUE_DDD Float,  VALUE_DD Float,  VALUE_D Float ) ";
				var dbcommand = ConnectionManager.get_dbcommand(SQLTableCreate);
				return dbcommand.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		// static TableCreate_MariaDB() {}

		public static int TableCreate_MariaDB()
		{
			try
			{
				// Sends exactly the same statement text as TableCreate.
				string SQLTableCreate = "CREATE TABLE SET_GRID_DEFINITION_TB (  UNDERLYING_ID NVarChar(12),  UNDERLYING_TYP Int,  VALUE_UUU Float,  VALUE_UU Float,  VALUE_U Float,  VALUE_DDD Float,  VALUE_DD Float,  VALUE_D Float ) ";
				var dbcommand = ConnectionManager.get_dbcommand(SQLTableCreate);
				return dbcommand.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

		public static int TableDelete()
		{
			try
			{
				// Drops the table together with its rows; the row methods fail until the table is
				// created again.
				string SQLTableDelete = "DROP TABLE SET_GRID_DEFINITION_TB";
				var dbcommand = ConnectionManager.get_dbcommand(SQLTableDelete);
				return dbcommand.ExecuteNonQuery();
			}
			catch (Exception e)
			{
				throw new Exception(e.Message);
			}
		}

	}
}
