/*
 * Maps rows of the MAST_LEGINFO_FIXED_TB table, eight columns each, onto one object and runs
 * parameterized SQL for it through ConnectionManager. Property setters store a value, mark that
 * column as a filter for Select and SelectOwn, and raise PropertyChanged. Loading a row through
 * SelectOwn, Create or a successful Insert copies the values into the ORG_ fields, and Update uses
 * that copy in its WHERE clause to find the row to overwrite. Static methods create, drop and
 * empty the table. Each try/catch rethrows failures as a plain Exception that keeps only the
 * original message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

namespace DatabaseLayer
{
    /// <summary>
    /// One instance holds one leg row; the same instance also serves as a query template, because
    /// any column assigned through its property becomes an equality filter.
    /// </summary>
    public class clsMAST_LEGINFO_FIXED_TB : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The handler is copied to a local first so that an unsubscribe between the null check and
        /// the call cannot leave a null delegate to invoke.
        /// </summary>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        public static SqlConnection SqlConnection_ { get; set; }
        public static SqlTransaction SqlTransaction_ { get; set; }
        public clsMAST_LEGINFO_FIXED_TB() { }

        private String _INSTRUMENT_ID;
        /// <summary>
        /// Set by the setter and never cleared, so once INSTRUMENT_ID is assigned, even to null,
        /// every later Select or SelectOwn filters on it; each other column has a flag of the same
        /// kind. Create, Clone and SelectOwn write the backing fields directly, so they leave these
        /// flags false.
        /// </summary>
        private bool _INSTRUMENT_IDSelectFlag;
        public String INSTRUMENT_ID
        {
            get
            { return _INSTRUMENT_ID; }
            set
            {
                _INSTRUMENT_IDSelectFlag = true;
                _INSTRUMENT_ID = value;
                RaisePropertyChangedEvent("INSTRUMENT_ID");
            }
        }

        private int _LEG_TYP;
        private bool _LEG_TYPSelectFlag;
        public int LEG_TYP
        {
            get
            { return _LEG_TYP; }
            set
            {
                _LEG_TYPSelectFlag = true;
                _LEG_TYP = value;
                RaisePropertyChangedEvent("LEG_TYP");
            }
        }

        private double _NOTIONAL;
        private bool _NOTIONALSelectFlag;
        public double NOTIONAL
        {
            get
            { return _NOTIONAL; }
            set
            {
                _NOTIONALSelectFlag = true;
                _NOTIONAL = value;
                RaisePropertyChangedEvent("NOTIONAL");
            }
        }

        private String _CURR;
        private bool _CURRSelectFlag;
        public String CURR
        {
            get
            { return _CURR; }
            set
            {
                _CURRSelectFlag = true;
                _CURR = value;
                RaisePropertyChangedEvent("CURR");
            }
        }

        private String _EFFECTIVE_DT;
        private bool _EFFECTIVE_DTSelectFlag;
        public String EFFECTIVE_DT
        {
            get
            { return _EFFECTIVE_DT; }
            set
            {
                _EFFECTIVE_DTSelectFlag = true;
                _EFFECTIVE_DT = value;
                RaisePropertyChangedEvent("EFFECTIVE_DT");
            }
        }

        private String _MATURITY_DT;
        private bool _MATURITY_DTSelectFlag;
        public String MATURITY_DT
        {
            get
            { return _MATURITY_DT; }
            set
            {
                _MATURITY_DTSelectFlag = true;
                _MATURITY_DT = value;
                RaisePropertyChangedEvent("MATURITY_DT");
            }
        }

        private String _LEG_TENOR;
        private bool _LEG_TENORSelectFlag;
        public String LEG_TENOR
        {
            get
            { return _LEG_TENOR; }
            set
            {
                _LEG_TENORSelectFlag = true;
                _LEG_TENOR = value;
                RaisePropertyChangedEvent("LEG_TENOR");
            }
        }

        private double _FIXED_RATE;
        private bool _FIXED_RATESelectFlag;
        public double FIXED_RATE
        {
            get
            { return _FIXED_RATE; }
            set
            {
                _FIXED_RATESelectFlag = true;
                _FIXED_RATE = value;
                RaisePropertyChangedEvent("FIXED_RATE");
            }
        }

        public String QuaryLog_ { get; set; }

        /// <summary>
        /// Stays false until KeepOriginal runs; while false, Update matches the row on the current
        /// values instead of the ORG_ snapshot.
        /// </summary>
        private bool _OrgLoaded;
        private String _ORG_INSTRUMENT_ID;
        private int _ORG_LEG_TYP;
        private double _ORG_NOTIONAL;
        private String _ORG_CURR;
        private String _ORG_EFFECTIVE_DT;
        private String _ORG_MATURITY_DT;
        private String _ORG_LEG_TENOR;
        private double _ORG_FIXED_RATE;

        /// <summary>
        /// Snapshots the current values as the row's identity in the table, because the table has
        /// no key column and Update must match every column to find the row.
        /// </summary>
        private void KeepOriginal()
        {
            _ORG_INSTRUMENT_ID = _INSTRUMENT_ID;
            _ORG_LEG_TYP = _LEG_TYP;
            _ORG_NOTIONAL = _NOTIONAL;
            _ORG_CURR = _CURR;
            _ORG_EFFECTIVE_DT = _EFFECTIVE_DT;
            _ORG_MATURITY_DT = _MATURITY_DT;
            _ORG_LEG_TENOR = _LEG_TENOR;
            _ORG_FIXED_RATE = _FIXED_RATE;
            _OrgLoaded = true;
        }

        private void AddOriginalParameters(IDbCommand dbCommand)
        {
            AddParameter(dbCommand, "@ORG_INSTRUMENT_ID", _OrgLoaded ? _ORG_INSTRUMENT_ID : INSTRUMENT_ID);
            AddParameter(dbCommand, "@ORG_LEG_TYP", _OrgLoaded ? _ORG_LEG_TYP : LEG_TYP);
            AddParameter(dbCommand, "@ORG_NOTIONAL", _OrgLoaded ? _ORG_NOTIONAL : NOTIONAL);
            AddParameter(dbCommand, "@ORG_CURR", _OrgLoaded ? _ORG_CURR : CURR);
            AddParameter(dbCommand, "@ORG_EFFECTIVE_DT", _OrgLoaded ? _ORG_EFFECTIVE_DT : EFFECTIVE_DT);
            AddParameter(dbCommand, "@ORG_MATURITY_DT", _OrgLoaded ? _ORG_MATURITY_DT : MATURITY_DT);
            AddParameter(dbCommand, "@ORG_LEG_TENOR", _OrgLoaded ? _ORG_LEG_TENOR : LEG_TENOR);
            AddParameter(dbCommand, "@ORG_FIXED_RATE", _OrgLoaded ? _ORG_FIXED_RATE : FIXED_RATE);
        }

        /// <summary>
        /// CreateParameter keeps this independent of the provider behind the command. A null value
        /// is sent as an empty string, not DBNull, so a null string column is written and compared
        /// as '' rather than NULL.
        /// </summary>
        private static void AddParameter(IDbCommand dbCommand, String name, Object value)
        {
            IDbDataParameter parameter = dbCommand.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value ?? String.Empty;
            dbCommand.Parameters.Add(parameter);
        }

        /// <summary>
        /// Adds parameters for exactly the columns whose flags are set, the same flags Select and
        /// SelectOwn test, so each placeholder in the generated WHERE clause gets a value.
        /// </summary>
        private void AddSelectParameters(IDbCommand dbCommand)
        {
            if (_INSTRUMENT_IDSelectFlag == true)
            {
                AddParameter(dbCommand, "@INSTRUMENT_ID", _INSTRUMENT_ID);
            }
            if (_LEG_TYPSelectFlag == true)
            {
                AddParameter(dbCommand, "@LEG_TYP", _LEG_TYP);
            }
            if (_NOTIONALSelectFlag == true)
            {
                AddParameter(dbCommand, "@NOTIONAL", _NOTIONAL);
            }
            if (_CURRSelectFlag == true)
            {
                AddParameter(dbCommand, "@CURR", _CURR);
            }
            if (_EFFECTIVE_DTSelectFlag == true)
            {
                AddParameter(dbCommand, "@EFFECTIVE_DT", _EFFECTIVE_DT);
            }
            if (_MATURITY_DTSelectFlag == true)
            {
                AddParameter(dbCommand, "@MATURITY_DT", _MATURITY_DT);
            }
            if (_LEG_TENORSelectFlag == true)
            {
                AddParameter(dbCommand, "@LEG_TENOR", _LEG_TENOR);
            }
            if (_FIXED_RATESelectFlag == true)
            {
                AddParameter(dbCommand, "@FIXED_RATE", _FIXED_RATE);
            }
        }

        private void AddRowParameters(IDbCommand dbCommand)
        {
            AddParameter(dbCommand, "@INSTRUMENT_ID", INSTRUMENT_ID);
            AddParameter(dbCommand, "@LEG_TYP", LEG_TYP);
            AddParameter(dbCommand, "@NOTIONAL", NOTIONAL);
            AddParameter(dbCommand, "@CURR", CURR);
            AddParameter(dbCommand, "@EFFECTIVE_DT", EFFECTIVE_DT);
            AddParameter(dbCommand, "@MATURITY_DT", MATURITY_DT);
            AddParameter(dbCommand, "@LEG_TENOR", LEG_TENOR);
            AddParameter(dbCommand, "@FIXED_RATE", FIXED_RATE);
        }

        public DataTable Select()
        {
            DataTable dataTable = new DataTable();
            try
            {
                String strSql = "SELECT INSTRUMENT_ID,LEG_TYP,NOTIONAL,CURR,EFFECTIVE_DT,MATURITY_DT,LEG_TENOR,FIXED_RATE FROM MAST_LEGINFO_FIXED_TB ";
                // Starting from 1=1 lets every condition be appended with " AND " without tracking
                // which comes first. With no flags set the query returns all rows; setting only
                // CURR to "USD" gives "WHERE 1=1 AND CURR = @CURR".
                String strWhere = "WHERE 1=1";
                if (_INSTRUMENT_IDSelectFlag == true)
                {
                    strWhere = strWhere + " AND INSTRUMENT_ID = @INSTRUMENT_ID";
                }
                if (_LEG_TYPSelectFlag == true)
                {
                    strWhere = strWhere + " AND LEG_TYP = @LEG_TYP";
                }
                if (_NOTIONALSelectFlag == true)
                {
                    strWhere = strWhere + " AND NOTIONAL = @NOTIONAL";
                }
                if (_CURRSelectFlag == true)
                {
                    strWhere = strWhere + " AND CURR = @CURR";
                }
                if (_EFFECTIVE_DTSelectFlag == true)
                {
                    strWhere = strWhere + " AND EFFECTIVE_DT = @EFFECTIVE_DT";
                }
                if (_MATURITY_DTSelectFlag == true)
                {
                    strWhere = strWhere + " AND MATURITY_DT = @MATURITY_DT";
                }
                if (_LEG_TENORSelectFlag == true)
                {
                    strWhere = strWhere + " AND LEG_TENOR = @LEG_TENOR";
                }
                if (_FIXED_RATESelectFlag == true)
                {
                    strWhere = strWhere + " AND FIXED_RATE = @FIXED_RATE";
                }

                // The parameters must be attached to the adapter's SelectCommand before Fill runs
                // the query.
                DbDataAdapter adapter = ConnectionManager.get_adapter(strSql + strWhere);
                AddSelectParameters(adapter.SelectCommand);
                adapter.Fill(dataTable);

                return dataTable;
            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        } // end of Select

        /// <summary>
        /// Runs the same filtered query as Select but loads the result into this object and returns
        /// the number of matching rows. Fields are written directly, so no PropertyChanged is
        /// raised and the select flags stay as they were.
        /// </summary>
        public int SelectOwn()
        {
            DataTable dataTable = new DataTable();
            try
            {
                String strSql = "SELECT INSTRUMENT_ID,LEG_TYP,NOTIONAL,CURR,EFFECTIVE_DT,MATURITY_DT,LEG_TENOR,FIXED_RATE FROM MAST_LEGINFO_FIXED_TB ";
                String strWhere = "WHERE 1=1";
                if (_INSTRUMENT_IDSelectFlag == true)
                {
                    strWhere = strWhere + " AND INSTRUMENT_ID = @INSTRUMENT_ID";
                }
                if (_LEG_TYPSelectFlag == true)
                {
                    strWhere = strWhere + " AND LEG_TYP = @LEG_TYP";
                }
                if (_NOTIONALSelectFlag == true)
                {
                    strWhere = strWhere + " AND NOTIONAL = @NOTIONAL";
                }
                if (_CURRSelectFlag == true)
                {
                    strWhere = strWhere + " AND CURR = @CURR";
                }
                if (_EFFECTIVE_DTSelectFlag == true)
                {
                    strWhere = strWhere + " AND EFFECTIVE_DT = @EFFECTIVE_DT";
                }
                if (_MATURITY_DTSelectFlag == true)
                {
                    strWhere = strWhere + " AND MATURITY_DT = @MATURITY_DT";
                }
                if (_LEG_TENORSelectFlag == true)
                {
                    strWhere = strWhere + " AND LEG_TENOR = @LEG_TENOR";
                }
                if (_FIXED_RATESelectFlag == true)
                {
                    strWhere = strWhere + " AND FIXED_RATE = @FIXED_RATE";
                }

                DbDataAdapter adapter = ConnectionManager.get_adapter(strSql + strWhere);
                AddSelectParameters(adapter.SelectCommand);
                adapter.Fill(dataTable);

                // When several rows match, each one overwrites the fields in turn, so the last row
                // returned is the one kept and snapshotted. With 0 rows the object and its
                // snapshot are left unchanged.
                foreach (DataRow dataRow in dataTable.Select())
                {
                    _INSTRUMENT_ID = Convert.ToString(dataRow[0]);
                    _LEG_TYP = Convert.ToInt32(dataRow[1]);
                    _NOTIONAL = Convert.ToDouble(dataRow[2]);
                    _CURR = Convert.ToString(dataRow[3]);
                    _EFFECTIVE_DT = Convert.ToString(dataRow[4]);
                    _MATURITY_DT = Convert.ToString(dataRow[5]);
                    _LEG_TENOR = Convert.ToString(dataRow[6]);
                    _FIXED_RATE = Convert.ToDouble(dataRow[7]);
                    KeepOriginal();
                }

                return dataTable.Rows.Count;
            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        } // end of SelectOwn

        /// <summary>
        /// Inserts the current values and returns true, or throws; it never returns false.
        /// </summary>
        public Boolean Insert()
        {
            try
            {

                String strSql = "INSERT INTO MAST_LEGINFO_FIXED_TB ( INSTRUMENT_ID,LEG_TYP,NOTIONAL,CURR,EFFECTIVE_DT,MATURITY_DT,LEG_TENOR,FIXED_RATE ) "
                 + "VALUES ( @INSTRUMENT_ID,@LEG_TYP,@NOTIONAL,@CURR,@EFFECTIVE_DT,@MATURITY_DT,@LEG_TENOR,@FIXED_RATE ) ";

                IDbCommand dbCommand = ConnectionManager.get_dbcommand(strSql);
                AddRowParameters(dbCommand);
                dbCommand.ExecuteNonQuery();
                // Snapshotting after a successful insert lets a later Update find the row that was
                // just written.
                KeepOriginal();

                return true;
            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        }  // end of Insert

        /// <summary>
        /// Splits one delimited line into eight fields in table column order and inserts them.
        /// Missing fields throw an index error, which is rethrown; fields after the eighth are
        /// ignored, and none are trimmed.
        /// </summary>
        public Boolean InsertFromText(String line, Char delimiter)
        {
            try
            {
                string[] words = line.Split(delimiter);

                // Assigning through the properties sets every select flag and raises
                // PropertyChanged, so a later Select on this object filters on all eight values.
                INSTRUMENT_ID = words[0];
                LEG_TYP = Convert.ToInt32(words[1]);
                // The numeric fields are parsed with the current culture, so the decimal separator
                // in the text must match it.
                NOTIONAL = Convert.ToDouble(words[2]);
                CURR = words[3];
                EFFECTIVE_DT = words[4];
                MATURITY_DT = words[5];
                LEG_TENOR = words[6];
                FIXED_RATE = Convert.ToDouble(words[7]);

                this.Insert();

                return true;
            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        }

        public int Update()
        {
            try
            {

                // SET uses the current values; WHERE uses the values last loaded from the table, or
                // the current values when nothing was loaded. The return value is the affected-row
                // count, which is 0 when no row equals those values on every column.
                String strSql = "UPDATE MAST_LEGINFO_FIXED_TB SET INSTRUMENT_ID = @INSTRUMENT_ID,LEG_TYP = @LEG_TYP,NOTIONAL = @NOTIONAL,CURR = @CURR,EFFECTIVE_DT = @EFFECTIVE_DT,MATURITY_DT = @MATURITY_DT,LEG_TENOR = @LEG_TENOR,FIXED_RATE = @FIXED_RATE "
                  + "WHERE INSTRUMENT_ID = @ORG_INSTRUMENT_ID AND LEG_TYP = @ORG_LEG_TYP AND NOTIONAL = @ORG_NOTIONAL AND CURR = @ORG_CURR AND EFFECTIVE_DT = @ORG_EFFECTIVE_DT AND MATURITY_DT = @ORG_MATURITY_DT AND LEG_TENOR = @ORG_LEG_TENOR AND FIXED_RATE = @ORG_FIXED_RATE  ";

                IDbCommand dbCommand = ConnectionManager.get_dbcommand(strSql);
                AddRowParameters(dbCommand);
                AddOriginalParameters(dbCommand);

                // ExecuteNonQuery gives the number of rows changed; only a successful update of a
                // loaded row refreshes the snapshot, so the next Update matches the values now
                // stored.
                int count = dbCommand.ExecuteNonQuery();
                if (count > 0 && _OrgLoaded)
                {
                    KeepOriginal();
                }
                return count;
            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        }  // end of Update

        /// <summary>
        /// Deletes using the current values on all eight columns, not the snapshot, so fields
        /// changed since loading may match no row. It returns true whether or not any row was
        /// removed.
        /// </summary>
        public Boolean Delete()
        {
            try
            {

                String strSql = "DELETE FROM MAST_LEGINFO_FIXED_TB "
               + " WHERE INSTRUMENT_ID = @INSTRUMENT_ID AND LEG_TYP = @LEG_TYP AND NOTIONAL = @NOTIONAL AND CURR = @CURR AND EFFECTIVE_DT = @EFFECTIVE_DT AND MATURITY_DT = @MATURITY_DT AND LEG_TENOR = @LEG_TENOR AND FIXED_RATE = @FIXED_RATE  ";

                IDbCommand dbCommand = ConnectionManager.get_dbcommand(strSql);
                AddRowParameters(dbCommand);
                dbCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        }  // end of Delete

        /// <summary>
        /// Removes every row but keeps the table itself; the instance state plays no part.
        /// </summary>
        public static void TableClear()
        {
            try
            {
                String strSql = "DELETE FROM MAST_LEGINFO_FIXED_TB ";

                IDbCommand dbCommand = ConnectionManager.get_dbcommand(strSql);
                dbCommand.ExecuteNonQuery();
            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        }

        /// <summary>
        /// Builds an object from a DataRow whose columns are in the order of Select's column list,
        /// for example each row of a DataTable that Select returns. The snapshot is taken so Update
        /// on the result targets that row, and no select flags are set.
        /// </summary>
        public static clsMAST_LEGINFO_FIXED_TB Create(DataRow dr)
        {
            try
            {
                clsMAST_LEGINFO_FIXED_TB clsMAST_LEGINFO_FIXED_TB = new clsMAST_LEGINFO_FIXED_TB();

                clsMAST_LEGINFO_FIXED_TB._INSTRUMENT_ID = Convert.ToString(dr[0]);
                clsMAST_LEGINFO_FIXED_TB._LEG_TYP = Convert.ToInt32(dr[1]);
                clsMAST_LEGINFO_FIXED_TB._NOTIONAL = Convert.ToDouble(dr[2]);
                clsMAST_LEGINFO_FIXED_TB._CURR = Convert.ToString(dr[3]);
                clsMAST_LEGINFO_FIXED_TB._EFFECTIVE_DT = Convert.ToString(dr[4]);
                clsMAST_LEGINFO_FIXED_TB._MATURITY_DT = Convert.ToString(dr[5]);
                clsMAST_LEGINFO_FIXED_TB._LEG_TENOR = Convert.ToString(dr[6]);
                clsMAST_LEGINFO_FIXED_TB._FIXED_RATE = Convert.ToDouble(dr[7]);
                clsMAST_LEGINFO_FIXED_TB.KeepOriginal();

                return clsMAST_LEGINFO_FIXED_TB;

            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        }  // end of Create

        /// <summary>
        /// Copies only the eight column values. The copy has no select flags and no snapshot, so
        /// Select on it returns all rows and Update on it matches on its current values.
        /// </summary>
        public clsMAST_LEGINFO_FIXED_TB Clone()
        {
            try
            {
                clsMAST_LEGINFO_FIXED_TB clsMAST_LEGINFO_FIXED_TB = new clsMAST_LEGINFO_FIXED_TB();

                clsMAST_LEGINFO_FIXED_TB._INSTRUMENT_ID = _INSTRUMENT_ID;
                clsMAST_LEGINFO_FIXED_TB._LEG_TYP = _LEG_TYP;
                clsMAST_LEGINFO_FIXED_TB._NOTIONAL = _NOTIONAL;
                clsMAST_LEGINFO_FIXED_TB._CURR = _CURR;
                clsMAST_LEGINFO_FIXED_TB._EFFECTIVE_DT = _EFFECTIVE_DT;
                clsMAST_LEGINFO_FIXED_TB._MATURITY_DT = _MATURITY_DT;
                clsMAST_LEGINFO_FIXED_TB._LEG_TENOR = _LEG_TENOR;
                clsMAST_LEGINFO_FIXED_TB._FIXED_RATE = _FIXED_RATE;

                return clsMAST_LEGINFO_FIXED_TB;

            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        }  // end of Clone

        /// <summary>
        /// Creates the table with no key or constraints; both dates and the tenor are fixed
        /// eight-character NChar columns.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                String strSql = "CREATE TABLE MAST_LEGINFO_FIXED_TB ("
                + "  INSTRUMENT_ID NVarChar(14),"
                + "  LEG_TYP Int,"
                + "  NOTIONAL Float,"
                + "  CURR NVarChar(4),"
                + "  EFFECTIVE_DT NChar(8),"
                + "  MATURITY_DT NChar(8),"
                + "  LEG_TENOR NChar(8),"
                + "  FIXED_RATE Float"
                + ") ";

                IDbCommand dbCommand = ConnectionManager.get_dbcommand(strSql);
                return dbCommand.ExecuteNonQuery();

            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        } // end of TableCreate

        /// <summary>
        /// Same layout as TableCreate except that the three eight-character columns use Char
        /// instead of NChar.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {
                String strSql = "CREATE TABLE MAST_LEGINFO_FIXED_TB ("
                + "  INSTRUMENT_ID NVarChar(14),"
                + "  LEG_TYP Int,"
                + "  NOTIONAL Float,"
                + "  CURR NVarChar(4),"
                + "  EFFECTIVE_DT Char(8),"
                + "  MATURITY_DT Char(8),"
                + "  LEG_TENOR Char(8),"
                + "  FIXED_RATE Float"
                + ") ";

                IDbCommand dbCommand = ConnectionManager.get_dbcommand(strSql);
                return dbCommand.ExecuteNonQuery();

            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        } // end of TableCreate_MariaDB

        /// <summary>
        /// Drops the table outright; every other method here that reads or writes the table fails
        /// until TableCreate or TableCreate_MariaDB runs again.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                String strSql = "DROP TABLE MAST_LEGINFO_FIXED_TB";

                IDbCommand dbCommand = ConnectionManager.get_dbcommand(strSql);
                return dbCommand.ExecuteNonQuery();
            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        } // end of TableDelete

        /// <summary>
        /// Deletes every row for the given INSTRUMENT_ID, whatever this object's own values are,
        /// and returns true however many rows were removed. A null instID is sent as an empty
        /// string through AddParameter.
        /// </summary>
        public Boolean DeleteInst(String instID)
        {
            try
            {
                String strSql = "DELETE FROM MAST_LEGINFO_FIXED_TB "
               + " WHERE INSTRUMENT_ID = @INSTRUMENT_ID ";

                IDbCommand dbCommand = ConnectionManager.get_dbcommand(strSql);
                AddParameter(dbCommand, "@INSTRUMENT_ID", instID);
                dbCommand.ExecuteNonQuery();

                return true;
            }
            catch (Exception Err)
            {
                throw new Exception(Err.Message);
            }
        }  // end of DeleteInst
    } // end of class



} // end of namespace
