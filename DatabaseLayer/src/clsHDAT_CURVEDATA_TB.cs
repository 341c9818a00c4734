/*
 * Maps rows of the HDAT_CURVEDATA_TB table, with six columns for reference date string, curve
 * code, tenor sequence, tenor, rate type and rate, onto one object, and runs row-level and
 * table-level SQL against that table. Setting a property stores the value and also marks that
 * column as a filter. The Select family then builds a WHERE clause from only the assigned columns,
 * and AddSelectParameters binds them using the same flag checks. Rows read through SelectOwn or
 * Create, and rows written by a successful Update, are snapshotted with Clone into _original,
 * which Update uses to find the stored row. Commands and adapters come from ConnectionManager,
 * reference dates travel as eight-digit yyyyMMdd strings, and most methods rethrow failures as a
 * plain Exception that carries only the message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.SQLite;
using System.Globalization;

namespace DatabaseLayer
{
    /// <summary>
    /// Each instance holds one row's values plus one select flag per column. An instance is not
    /// tied to a stored row until it is read or written. One instance can be reused for many
    /// inserts, as TableInitialize does.
    /// </summary>
    public class clsHDAT_CURVEDATA_TB : INotifyPropertyChanged
    {
        /// <summary>
        /// PropertyChanged event.
        /// </summary>
        private PropertyChangedEventHandler PropertyChangedEvent;
        /// <summary>
        /// Each column has a backing field and a paired select flag. The public setter raises the
        /// flag, and nothing in this class lowers it again. So once a property has been assigned,
        /// it stays part of every later Select, SelectOwn and Select(additionalCondition) filter on
        /// that instance.
        /// </summary>
        private String _REF_DT;
        private Boolean _REF_DTSelectFlag;
        private String _CURVE_CD;
        private Boolean _CURVE_CDSelectFlag;
        /// <summary>
        /// Value-type columns hold 0 until set. Insert and Update still write an unset TENOR_SEQ or
        /// RATE_TYP as 0, while the cleared flag keeps the column out of filters.
        /// </summary>
        private Int32 _TENOR_SEQ;
        private Boolean _TENOR_SEQSelectFlag;
        private String _TENOR;
        private Boolean _TENORSelectFlag;
        private Int32 _RATE_TYP;
        private Boolean _RATE_TYPSelectFlag;
        /// <summary>
        /// RATE is matched by exact equality in Update, Delete and filters. A value only matches if
        /// it round-trips through the Float column unchanged.
        /// </summary>
        private Double _RATE;
        private Boolean _RATESelectFlag;
        // Values as last read from or written to the table; Update finds the stored row by them.
        private clsHDAT_CURVEDATA_TB _original;
/// <summary>
/// Function name: event
///
/// Routine detailed description: PropertyChanged event.  in this class
/// 
/// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            // Subscribes without a lock. It snapshots the delegate, builds the combined list, and
            // publishes it only if the field still holds the snapshot.
            add
            {
                PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)System.Delegate.Combine(handler2, value);
                    // CompareExchange returns the value it actually found. A mismatch with
                    // handler2 means another thread changed the list in between, so the loop
                    // retries from that newer value.
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
            // Uses the same retry loop as add, but with Delegate.Remove. Removing a handler that
            // is not subscribed returns the list unchanged, so the exchange succeeds on the first
            // pass.
            remove
            {
                PropertyChangedEventHandler handler = this.PropertyChangedEvent;
                PropertyChangedEventHandler handler2;
                do
                {
                    handler2 = handler;
                    PropertyChangedEventHandler handler3 = (PropertyChangedEventHandler)System.Delegate.Remove(handler2, value);
                    handler = System.Threading.Interlocked.CompareExchange<PropertyChangedEventHandler>(ref this.PropertyChangedEvent, handler3, handler2);
                }
                while (handler != handler2);
            }
        }
        
        /// <summary>
        /// Function name: RaisePropertyChangedEvent
        ///
        /// Routine detailed description: Raises the property changed event. in this class
        /// 
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void RaisePropertyChangedEvent(string propertyName)
        {
            // Copying the field into a local first means that a handler removed on another thread
            // after the null check cannot leave a null delegate to invoke.
            PropertyChangedEventHandler handler = this.PropertyChangedEvent;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Function name: AddParameter
        ///
        /// Routine detailed description: Adds a named parameter to a command.
        /// 
        /// </summary>
        /// <param name="cmd">Command receiving the parameter.</param>
        /// <param name="name">Name of the parameter.</param>
        /// <param name="value">Value of the parameter.</param>
        private static void AddParameter(IDbCommand cmd, String name, Object value)
        {
            // The parameter is created by the command itself, so the helper works with whatever
            // provider type cmd belongs to.
            IDbDataParameter parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            // A null value is bound as an empty string, not as DBNull. A string property set to
            // null therefore filters on column = '' rather than matching NULL rows, and a string
            // property never set is inserted as ''.
            parameter.Value = value ?? (Object)"";
            cmd.Parameters.Add(parameter);
        }

        /// <summary>
        /// Function name: AddSelectParameters
        ///
        /// Routine detailed description: Adds the parameters of the selected members.
        /// 
        /// </summary>
        /// <param name="cmd">Command receiving the parameters.</param>
        private void AddSelectParameters(IDbCommand cmd)
        {
            // These flag checks mirror the ones that build the WHERE text in the Select methods,
            // so every @ name placed in the SQL gets exactly one bound value. Adding a column
            // means changing both places together.
            if (_REF_DTSelectFlag == true)
            {
                AddParameter(cmd, "@REF_DT", _REF_DT);
            }
            if (_CURVE_CDSelectFlag == true)
            {
                AddParameter(cmd, "@CURVE_CD", _CURVE_CD);
            }
            if (_TENOR_SEQSelectFlag == true)
            {
                AddParameter(cmd, "@TENOR_SEQ", _TENOR_SEQ);
            }
            if (_TENORSelectFlag == true)
            {
                AddParameter(cmd, "@TENOR", _TENOR);
            }
            if (_RATE_TYPSelectFlag == true)
            {
                AddParameter(cmd, "@RATE_TYP", _RATE_TYP);
            }
            if (_RATESelectFlag == true)
            {
                AddParameter(cmd, "@RATE", _RATE);
            }
        }
        
        /// <summary>
        /// Static, so one value is shared by every instance of this class and by every thread that
        /// uses it.
        /// </summary>
        public static SqlConnection SqlConnection_
        {
            get;
            set;
        }

        public static SqlTransaction SqlTransaction_
        {
            get;
            set;
        }

        /// <summary>
        /// Property REF_DT.
        /// </summary>
        public String REF_DT
        {
            get
            {
                return _REF_DT;
            }
            set
            {
                // The flag is raised before the value is stored and the event fires last, so a
                // PropertyChanged handler already sees the new value and the column as selected.
                // Assigning the same value again still marks the column and still raises the
                // event.
                _REF_DTSelectFlag = true;
                _REF_DT = value;
                RaisePropertyChangedEvent("REF_DT");
            }
        }

        /// <summary>
        /// Property CURVE_CD.
        /// </summary>
        public String CURVE_CD
        {
            get
            {
                return _CURVE_CD;
            }
            set
            {
                _CURVE_CDSelectFlag = true;
                _CURVE_CD = value;
                RaisePropertyChangedEvent("CURVE_CD");
            }
        }

        /// <summary>
        /// Property TENOR_SEQ.
        /// </summary>
        public Int32 TENOR_SEQ
        {
            get
            {
                return _TENOR_SEQ;
            }
            set
            {
                // Assigning 0 still counts as selecting the column. Setting TENOR_SEQ = 0 filters
                // for sequence 0; it does not leave the column out.
                _TENOR_SEQSelectFlag = true;
                _TENOR_SEQ = value;
                RaisePropertyChangedEvent("TENOR_SEQ");
            }
        }

        /// <summary>
        /// Property TENOR.
        /// </summary>
        public String TENOR
        {
            get
            {
                return _TENOR;
            }
            set
            {
                _TENORSelectFlag = true;
                _TENOR = value;
                RaisePropertyChangedEvent("TENOR");
            }
        }

        /// <summary>
        /// Property RATE_TYP.
        /// </summary>
        public Int32 RATE_TYP
        {
            get
            {
                return _RATE_TYP;
            }
            set
            {
                _RATE_TYPSelectFlag = true;
                _RATE_TYP = value;
                RaisePropertyChangedEvent("RATE_TYP");
            }
        }

        /// <summary>
        /// Property RATE.
        /// </summary>
        public Double RATE
        {
            get
            {
                return _RATE;
            }
            set
            {
                // Setting RATE adds an exact floating-point equality test to later filters. A
                // computed rate that differs in the last bit matches nothing.
                _RATESelectFlag = true;
                _RATE = value;
                RaisePropertyChangedEvent("RATE");
            }
        }

        public string QuaryLog_
        {
            get;
            set;
        }

/// <summary>
/// Function name: Select
///
/// Routine detailed description: Selects all data of HDAT_CURVEDATA_TB.
/// 
/// </summary>
/// <returns>DataTable class object</returns>
        public DataTable Select()
        {
            // Returns every row that matches all selected columns. With no property assigned, the
            // query is unfiltered and the whole table comes back.
            DataTable dt = new DataTable();
            try
            {
                String tempsql = "SELECT REF_DT,CURVE_CD,TENOR_SEQ,TENOR,RATE_TYP,RATE FROM HDAT_CURVEDATA_TB ";
                // Starting from 1=1 lets each optional test be appended as " AND ..." without
                // tracking whether it is the first. For example, after setting only CURVE_CD and
                // RATE_TYP, the text becomes WHERE 1=1 AND CURVE_CD = @CURVE_CD AND RATE_TYP =
                // @RATE_TYP.
                String condition = "WHERE 1=1";
                if (_REF_DTSelectFlag == true)
                {
                    condition = condition + " AND REF_DT = @REF_DT";
                }
                if (_CURVE_CDSelectFlag == true)
                {
                    condition = condition + " AND CURVE_CD = @CURVE_CD";
                }
                if (_TENOR_SEQSelectFlag == true)
                {
                    condition = condition + " AND TENOR_SEQ = @TENOR_SEQ";
                }
                if (_TENORSelectFlag == true)
                {
                    condition = condition + " AND TENOR = @TENOR";
                }
                if (_RATE_TYPSelectFlag == true)
                {
                    condition = condition + " AND RATE_TYP = @RATE_TYP";
                }
                if (_RATESelectFlag == true)
                {
                    condition = condition + " AND RATE = @RATE";
                }

                var adapter = ConnectionManager.get_adapter(tempsql + condition);
                // Parameters go onto the adapter's SelectCommand after the adapter is created from
                // the full SQL text. Fill then runs that command with them bound.
                AddSelectParameters(adapter.SelectCommand);
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                // Only the message survives. The original exception type, inner exception and
                // stack trace are not carried, so callers can only catch Exception and cannot tell
                // database errors from conversion errors.
                throw new Exception(ex.Message);
            }
        }
/// <summary>
/// Function name: SelectOwn
///
/// Routine detailed description: Selects data to update its own member of HDAT_CURVEDATA_TB.
/// 
/// </summary>
/// <returns>Number of loaded record</returns>
        public Int32 SelectOwn()
        {
            // Uses the same filter as Select, but copies the result into this object and returns
            // the row count. A count of 0 means no match, and the members keep their previous
            // values.
            DataTable dt = new DataTable();
            try
            {
                String tempsql = "SELECT REF_DT,CURVE_CD,TENOR_SEQ,TENOR,RATE_TYP,RATE FROM HDAT_CURVEDATA_TB ";
                String condition = "WHERE 1=1";
                if (_REF_DTSelectFlag == true)
                {
                    condition = condition + " AND REF_DT = @REF_DT";
                }
                if (_CURVE_CDSelectFlag == true)
                {
                    condition = condition + " AND CURVE_CD = @CURVE_CD";
                }
                if (_TENOR_SEQSelectFlag == true)
                {
                    condition = condition + " AND TENOR_SEQ = @TENOR_SEQ";
                }
                if (_TENORSelectFlag == true)
                {
                    condition = condition + " AND TENOR = @TENOR";
                }
                if (_RATE_TYPSelectFlag == true)
                {
                    condition = condition + " AND RATE_TYP = @RATE_TYP";
                }
                if (_RATESelectFlag == true)
                {
                    condition = condition + " AND RATE = @RATE";
                }

                var adapter = ConnectionManager.get_adapter(tempsql + condition);
                AddSelectParameters(adapter.SelectCommand);
                adapter.Fill(dt);
                // Fields are written directly, bypassing the setters, so no PropertyChanged fires
                // and no further select flags are raised. With several matching rows, each pass
                // overwrites the members, so the object ends up holding the last row returned.
                foreach(DataRow dr in dt.Select())
                {
                    _REF_DT = Convert.ToString(dr[0]);
                    _CURVE_CD = Convert.ToString(dr[1]);
                    _TENOR_SEQ = Convert.ToInt32(dr[2]);
                    _TENOR = Convert.ToString(dr[3]);
                    _RATE_TYP = Convert.ToInt32(dr[4]);
                    _RATE = Convert.ToDouble(dr[5]);
                    // Snapshotting after each row gives Update the stored values to match on, even
                    // if the caller changes the properties afterwards.
                    _original = Clone();
                }
                return dt.Rows.Count;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

/// <summary>
/// Function name: Insert
///
/// Routine detailed description: Saves new record of HDAT_CURVEDATA_TB.
/// 
/// </summary>
/// <returns>Whether Saving succeeded or not.</returns>
        public Boolean Insert()
        {
            // All six columns are written from the properties whether or not they were assigned:
            // unset strings go in as '' and unset numbers as 0. Insert does not refresh _original,
            // so a following Update on the same object matches on its current values. The table
            // has no key, so inserting the same values twice gives two identical rows.
            try
            {
                String tempsql = "INSERT INTO HDAT_CURVEDATA_TB (" + 
                                            " REF_DT," +
                                            "CURVE_CD," +
                                            "TENOR_SEQ," +
                                            "TENOR," +
                                            "RATE_TYP," +
                                            "RATE" +
                                            " ) VALUES (" +
                                            " @REF_DT," +
                                            "@CURVE_CD," +
                                            "@TENOR_SEQ," +
                                            "@TENOR," +
                                            "@RATE_TYP," +
                                            "@RATE" +
                                            " ) ";
                var cmd = ConnectionManager.get_dbcommand(tempsql);
                AddParameter(cmd, "@REF_DT", REF_DT);
                AddParameter(cmd, "@CURVE_CD", CURVE_CD);
                AddParameter(cmd, "@TENOR_SEQ", TENOR_SEQ);
                AddParameter(cmd, "@TENOR", TENOR);
                AddParameter(cmd, "@RATE_TYP", RATE_TYP);
                AddParameter(cmd, "@RATE", RATE);

                cmd.ExecuteNonQuery();
                // Returns true whenever ExecuteNonQuery completes. Failures surface only as
                // exceptions, never as false.
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

/// <summary>
/// Function name: InsertFromText
///
/// Routine detailed description: Saves new record of text of HDAT_CURVEDATA_TB.
/// 
/// </summary>
/// <param name="line">Saving record is split as ,</param>
/// <param name="delimiter">Delimiter of the fields.</param>
/// <returns>Whether Saving succeeded or not.</returns>
        public bool InsertFromText(string line, char delimiter)
        {
            try
            {
                // Fields are taken by position, in the order REF_DT, CURVE_CD, TENOR_SEQ, TENOR,
                // RATE_TYP, RATE. A line with fewer than six fields throws
                // IndexOutOfRangeException, which is rethrown as Exception, and fields past the
                // sixth are ignored. For example, "D,C,3,6M,1,0.012" split on ',' gives TENOR_SEQ
                // 3, TENOR "6M", RATE_TYP 1 and RATE 0.012.
                string[] splitStr = line.Split(delimiter);
                // Assignments go through the properties, so each one raises PropertyChanged and
                // turns on its select flag. After this call the object filters later selects on
                // all six columns.
                REF_DT = splitStr[0];
                CURVE_CD = splitStr[1];
                TENOR_SEQ = Convert.ToInt32(splitStr[2]);
                TENOR = splitStr[3];
                RATE_TYP = Convert.ToInt32(splitStr[4]);
                RATE = Convert.ToDouble(splitStr[5]);
                // Insert's own result is not checked. This method returns true once the insert
                // completes, or it throws.
                this.Insert();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

/// <summary>
/// Function name: Update
///
/// Routine detailed description: Updates a record of HDAT_CURVEDATA_TB.
/// 
/// </summary>
/// <returns>Number of update record is returned.</returns>
        public int Update()
        {
            try
            {
                // SET takes the current values. A row is touched only when all six columns equal
                // the values last read or written (the current ones when none were), and the
                // returned count is the number of rows matched that way.
                String tempsql = "UPDATE HDAT_CURVEDATA_TB SET " +
                                            "REF_DT = @REF_DT," +
                                            "CURVE_CD = @CURVE_CD," +
                                            "TENOR_SEQ = @TENOR_SEQ," +
                                            "TENOR = @TENOR," +
                                            "RATE_TYP = @RATE_TYP," +
                                            "RATE = @RATE" +
                                            " WHERE " +
                                            "REF_DT = @ORG_REF_DT AND " +
                                            "CURVE_CD = @ORG_CURVE_CD AND " +
                                            "TENOR_SEQ = @ORG_TENOR_SEQ AND " +
                                            "TENOR = @ORG_TENOR AND " +
                                            "RATE_TYP = @ORG_RATE_TYP AND " +
                                            "RATE = @ORG_RATE" +
                                            "  ";
                var cmd = ConnectionManager.get_dbcommand(tempsql);
                AddParameter(cmd, "@REF_DT", REF_DT);
                AddParameter(cmd, "@CURVE_CD", CURVE_CD);
                AddParameter(cmd, "@TENOR_SEQ", TENOR_SEQ);
                AddParameter(cmd, "@TENOR", TENOR);
                AddParameter(cmd, "@RATE_TYP", RATE_TYP);
                AddParameter(cmd, "@RATE", RATE);
                // A snapshot made by Clone carries only values, with no select flags. That is
                // enough here, because only its fields are read.
                var original = _original ?? this;
                AddParameter(cmd, "@ORG_REF_DT", original._REF_DT);
                AddParameter(cmd, "@ORG_CURVE_CD", original._CURVE_CD);
                AddParameter(cmd, "@ORG_TENOR_SEQ", original._TENOR_SEQ);
                AddParameter(cmd, "@ORG_TENOR", original._TENOR);
                AddParameter(cmd, "@ORG_RATE_TYP", original._RATE_TYP);
                AddParameter(cmd, "@ORG_RATE", original._RATE);

                // When duplicate rows share the original six values, all of them are updated and
                // the count exceeds 1.
                var number = cmd.ExecuteNonQuery();
                // The snapshot is refreshed only when a row changed, so after a zero-count update
                // the object still targets the old stored values. For example, after reading a row
                // with RATE 0.01 and setting RATE to 0.02, Update returns 1 and _original now
                // holds 0.02, so a second Update matches on 0.02.
                if (number > 0)
                {
                    _original = Clone();
                }
                return number;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

/// <summary>
/// Function name: Delete
///
/// Routine detailed description: Deletes a record of HDAT_CURVEDATA_TB.
/// 
/// </summary>
/// <returns>Whether Deletion succeeded or not.</returns>
        public Boolean Delete()
        {
            try
            {
                // Matches on the current property values, not on _original. After a property is
                // changed but not saved, Delete looks for the new values and may remove nothing.
                // Every duplicate row with the same six values is removed. The result is true even
                // when nothing matched, because the affected count is discarded.
                String tempsql = "DELETE FROM HDAT_CURVEDATA_TB WHERE " +
                                            "REF_DT = @REF_DT AND " +
                                            "CURVE_CD = @CURVE_CD AND " +
                                            "TENOR_SEQ = @TENOR_SEQ AND " +
                                            "TENOR = @TENOR AND " +
                                            "RATE_TYP = @RATE_TYP AND " +
                                            "RATE = @RATE" +
                                            "  ";
                var cmd = ConnectionManager.get_dbcommand(tempsql);
                AddParameter(cmd, "@REF_DT", REF_DT);
                AddParameter(cmd, "@CURVE_CD", CURVE_CD);
                AddParameter(cmd, "@TENOR_SEQ", TENOR_SEQ);
                AddParameter(cmd, "@TENOR", TENOR);
                AddParameter(cmd, "@RATE_TYP", RATE_TYP);
                AddParameter(cmd, "@RATE", RATE);

                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

/// <summary>
/// Function name: TableClear
///
/// Routine detailed description: Delete all records of HDAT_CURVEDATA_TB.
/// 
/// </summary>
        public static void TableClear()
        {
            try
            {
                // Removes all rows but keeps the table, unlike TableDelete, which drops it.
                String tempsql = "DELETE FROM HDAT_CURVEDATA_TB ";
                var cmd = ConnectionManager.get_dbcommand(tempsql);

                cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

/// <summary>
/// Function name: Create
///
/// Routine detailed description: Create new entity of HDAT_CURVEDATA_TB.
/// 
/// </summary>
/// <param name="dr">dr data is entered in self member.</param>
/// <returns>Return new entity of HDAT_CURVEDATA_TB</returns>
        public static clsHDAT_CURVEDATA_TB Create(DataRow dr)
        {
            try
            {
                // Reads the DataRow by position 0 to 5, in the column order used by Select and
                // Select(additionalCondition). A row with fewer columns, such as one from
                // SelectDates or SelectTenorDef, throws.
                clsHDAT_CURVEDATA_TB entity=new clsHDAT_CURVEDATA_TB();
                entity._REF_DT = Convert.ToString(dr[0]);
                entity._CURVE_CD = Convert.ToString(dr[1]);
                entity._TENOR_SEQ = Convert.ToInt32(dr[2]);
                entity._TENOR = Convert.ToString(dr[3]);
                entity._RATE_TYP = Convert.ToInt32(dr[4]);
                entity._RATE = Convert.ToDouble(dr[5]);
                // The new entity has no select flags raised and already has _original set. It can
                // be passed straight to Update, but used for Select it filters nothing.
                entity._original = entity.Clone();
                return entity;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

/// <summary>
/// Function name: Clone
///
/// Routine detailed description: Create clone entity of HDAT_CURVEDATA_TB.
/// 
/// </summary>
/// <returns>Return new clone entity of HDAT_CURVEDATA_TB</returns>
        public clsHDAT_CURVEDATA_TB Clone()
        {
            try
            {
                // Copies only the six values. The copy has every select flag false and _original
                // null, so a snapshot never links to older snapshots.
                clsHDAT_CURVEDATA_TB entity=new clsHDAT_CURVEDATA_TB();
                entity._REF_DT = _REF_DT;
                entity._CURVE_CD = _CURVE_CD;
                entity._TENOR_SEQ = _TENOR_SEQ;
                entity._TENOR = _TENOR;
                entity._RATE_TYP = _RATE_TYP;
                entity._RATE = _RATE;
                return entity;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

/// <summary>
/// Function name: TableCreate
///
/// Routine detailed description: Creates the table HDAT_CURVEDATA_TB.
/// 
/// </summary>
/// <returns>Result of ExecuteNonQuery</returns>
        public static int TableCreate()
        {
            try
            {
                // The table has no primary key or index. REF_DT NVarChar(8) holds a yyyyMMdd
                // string exactly, and TENOR NVarChar(4) fits labels up to four characters, such as
                // "240M" in the seed data.
                String tempsql = "CREATE TABLE HDAT_CURVEDATA_TB ( " + 
                    " REF_DT NVarChar(8)" + 
                    ",  CURVE_CD NVarChar(12)" + 
                    ",  TENOR_SEQ Int" + 
                    ",  TENOR NVarChar(4)" + 
                    ",  RATE_TYP Int" + 
                    ",  RATE Float"  +
                    " ) ";
                var cmd = ConnectionManager.get_dbcommand(tempsql);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

/// <summary>
/// Function name: TableCreate_MariaDB
///
/// Routine detailed description: Creates the table HDAT_CURVEDATA_TB on MariaDB.
/// 
/// </summary>
/// <returns>Result of ExecuteNonQuery</returns>
        public static int TableCreate_MariaDB()
        {
            try
            {
                // Builds the same column list and types as TableCreate and runs it the same way
                // through ConnectionManager.
                String tempsql = "CREATE TABLE HDAT_CURVEDATA_TB ( " +
                    " REF_DT NVarChar(8)" +
                    ",  CURVE_CD NVarChar(12)" +
                    ",  TENOR_SEQ Int" +
                    ",  TENOR NVarChar(4)" +
                    ",  RATE_TYP Int" +
                    ",  RATE Float" +
                    " ) ";
                var cmd = ConnectionManager.get_dbcommand(tempsql);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

/// <summary>
/// Function name: TableDelete
///
/// Routine detailed description: Drops the table HDAT_CURVEDATA_TB.
/// 
/// </summary>
/// <returns>Result of ExecuteNonQuery</returns>
        public static int TableDelete()
        {
            try
            {
                // Drops the table together with its data. Inserting afterwards needs TableCreate
                // or TableCreate_MariaDB first.
                String tempsql = "DROP TABLE HDAT_CURVEDATA_TB";
                var cmd = ConnectionManager.get_dbcommand(tempsql);

                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

/// <summary>
/// Function name: Select
///
/// Routine detailed description: Selects all data of HDAT_CURVEDATA_TB.
/// 
/// </summary>
/// <returns>DataTable class object</returns>
        public DataTable Select(String additionalCondition)
        {
            // Uses the same filter as Select, with caller text appended after one space, so that
            // text must be valid SQL in that position: further AND tests or trailing clauses. For
            // example, with only CURVE_CD set and "ORDER BY TENOR_SEQ", the SQL ends WHERE 1=1 AND
            // CURVE_CD = @CURVE_CD ORDER BY TENOR_SEQ. A null additionalCondition concatenates as
            // an empty string.
            DataTable dt = new DataTable();
            try
            {
                String tempsql = "SELECT REF_DT,CURVE_CD,TENOR_SEQ,TENOR,RATE_TYP,RATE FROM HDAT_CURVEDATA_TB ";
                String condition = "WHERE 1=1";
                if (_REF_DTSelectFlag == true)
                {
                    condition = condition + " AND REF_DT = @REF_DT";
                }
                if (_CURVE_CDSelectFlag == true)
                {
                    condition = condition + " AND CURVE_CD = @CURVE_CD";
                }
                if (_TENOR_SEQSelectFlag == true)
                {
                    condition = condition + " AND TENOR_SEQ = @TENOR_SEQ";
                }
                if (_TENORSelectFlag == true)
                {
                    condition = condition + " AND TENOR = @TENOR";
                }
                if (_RATE_TYPSelectFlag == true)
                {
                    condition = condition + " AND RATE_TYP = @RATE_TYP";
                }
                if (_RATESelectFlag == true)
                {
                    condition = condition + " AND RATE = @RATE ";
                }

                var adapter = ConnectionManager.get_adapter(tempsql + condition + " " + additionalCondition);
                AddSelectParameters(adapter.SelectCommand);
                // The appended text can refer only to the @ names that AddSelectParameters binds
                // for the flags currently raised.
                adapter.Fill(dt);
                return dt;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


/// <summary>
/// Function name: SelectMaxDate
///
/// Routine detailed description: Selects the most recent date of data of HDAT_CURVEDATA_TB.
/// 
/// </summary>
/// <returns>Most recent reference date</returns>
        public DateTime SelectMaxDate()
        {
            DataTable dt = new DataTable();
            try
            {
                // MAX on the string column gives the latest date, because eight-digit yyyyMMdd
                // strings sort character by character in date order.
                String tempsql = "SELECT MAX(REF_DT) FROM HDAT_CURVEDATA_TB ";
                var adapter = ConnectionManager.get_adapter(tempsql);
                adapter.Fill(dt);
                // A fixed culture keeps the parse independent of the thread culture set by the
                // caller.
                CultureInfo provider = new CultureInfo("en-US");
                var maxDate_str = "";
                // MAX always yields one row, and the loop reads it. On an empty table MAX is NULL,
                // Convert.ToString gives "", and ParseExact then throws, so this method fails
                // rather than returning a default date.
                foreach (DataRow dr in dt.Select())
                {
                    maxDate_str = Convert.ToString(dr[0]);
                }

                DateTime ret_datetime = DateTime.ParseExact(maxDate_str, "yyyyMMdd", provider);
                return (ret_datetime);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public String SelectMaxDateSelect()
        {
            // Returns the raw MAX(REF_DT) string without parsing. An empty table gives "" instead
            // of the format error that SelectMaxDate raises.
            DataTable dt = new DataTable();
            try
            {
                String tempsql = "SELECT MAX(REF_DT) FROM HDAT_CURVEDATA_TB ";
                var adapter = ConnectionManager.get_adapter(tempsql);
                adapter.Fill(dt);
                var maxDate_str = "";
                foreach(DataRow dr in dt.Select())
                {
                    maxDate_str = Convert.ToString(dr[0]);
                }

                return (maxDate_str);
            }
            catch(Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Values are stored as integers in RATE_TYP. SelectMaxDateCurveSelect casts to int, and
        /// SelectTenorDef hard-codes the value 0. The seed rows use only 0 and 1.
        /// </summary>
        public enum RATE_TYP_Type
        {
            SPOT = 0, YTM = 1, SWAP= 2
        }

        /// <summary>
        /// Ignores the object's own properties and select flags; the result depends only on the
        /// three arguments.
        /// </summary>
        public DataTable SelectMaxDateCurveSelect(DateTime refDate, String curve_cd, RATE_TYP_Type rate_type)
        {
            DataTable dt = new DataTable();
            try
            {
                String tempsql = "SELECT REF_DT,CURVE_CD,TENOR_SEQ,TENOR,RATE_TYP,RATE FROM HDAT_CURVEDATA_TB ";
                // The subquery picks the latest REF_DT at or before refDate across the whole
                // table, before the curve and rate type tests apply. If that date holds no rows
                // for curve_cd and rate_type, the result is empty; it does not fall back to an
                // earlier date.
                String condition = "WHERE REF_DT=(SELECT MAX(REF_DT) FROM HDAT_CURVEDATA_TB WHERE REF_DT <= @REF_DT) ";
                condition = condition + " AND CURVE_CD = @CURVE_CD";
                condition = condition + " AND RATE_TYP = @RATE_TYP";

                var adapter = ConnectionManager.get_adapter(tempsql + condition);
                // Only the date part of refDate is used. Formatting it as yyyyMMdd makes the
                // string <= in the subquery behave as a date comparison.
                AddParameter(adapter.SelectCommand, "@REF_DT", refDate.ToString("yyyyMMdd"));
                AddParameter(adapter.SelectCommand, "@CURVE_CD", curve_cd);
                AddParameter(adapter.SelectCommand, "@RATE_TYP", (int)rate_type);
                adapter.Fill(dt);
                return (dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
/// <summary>
/// Function name: SelectCurveListSelect
///
/// Routine detailed description: Selects the curve codes of HDAT_CURVEDATA_TB for a reference date.
/// 
/// </summary>
/// <returns>DataTable class object</returns>
        public DataTable SelectCurveListSelect()
        {
            // Uses the local current date, so the result is empty unless rows exist with today's
            // REF_DT.
            return SelectCurveListSelect(System.DateTime.Now);
        }
        public DataTable SelectCurveListSelect(System.DateTime refDate)
        {
            DataTable dt = new DataTable();
            try
            {
                String tempsql = "SELECT CURVE_CD FROM HDAT_CURVEDATA_TB ";
                // GROUP BY returns each curve code once, however many tenors and rate types that
                // date holds. No ordering is requested.
                String condition = "WHERE REF_DT = @REF_DT GROUP BY CURVE_CD ";

                var adapter = ConnectionManager.get_adapter(tempsql + condition);
                AddParameter(adapter.SelectCommand, "@REF_DT", refDate.ToString("yyyyMMdd"));
                adapter.Fill(dt);
                return (dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public DataTable SelectDates(String curve_cd)
        {
            // The fixed bounds cover any REF_DT in yyyyMMdd form between them, so this lists every
            // stored date for the curve.
            DateTime startDate = new DateTime(1901, 1, 1);
            DateTime endDate = new DateTime(2099, 12, 31);
            return SelectDates(curve_cd, startDate, endDate);
        }
        public DataTable SelectTenorDef(String curve_cd)
        {
            DataTable dt = new DataTable();
            try
            {
                String tempsql = "SELECT TENOR FROM HDAT_CURVEDATA_TB ";
                // The latest REF_DT is taken over all curves, so a curve absent from the newest
                // date yields no tenors. Only RATE_TYP 0 rows are read, ordered by TENOR_SEQ
                // ascending; for the seed data that runs from "1D" up to "240M".
                String condition = "WHERE REF_DT=(SELECT MAX(REF_DT) FROM HDAT_CURVEDATA_TB) AND RATE_TYP = 0 ";
                condition = condition + "AND CURVE_CD =@CURVE_CD order by TENOR_SEQ asc";

                var adapter = ConnectionManager.get_adapter(tempsql + condition);
                AddParameter(adapter.SelectCommand, "@CURVE_CD", curve_cd);
                adapter.Fill(dt);
                return (dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        public DataTable SelectDates(String curve_cd, DateTime startDate, DateTime endDate)
        {
            DataTable dt = new DataTable();
            try
            {
                String tempsql = "SELECT REF_DT FROM HDAT_CURVEDATA_TB ";
                // Both bounds are inclusive and compared as yyyyMMdd strings. GROUP BY collapses
                // the many rows each date holds, so a curve with 15 tenors at two rate types on
                // one date still yields that date once.
                String condition = 
                    "WHERE REF_DT >= @START_DT" 
                    + " AND REF_DT <= @END_DT" 
                    + " AND CURVE_CD=" 
                    + "@CURVE_CD GROUP BY REF_DT ";

                var adapter = ConnectionManager.get_adapter(tempsql + condition);
                AddParameter(adapter.SelectCommand, "@START_DT", startDate.ToString("yyyyMMdd"));
                AddParameter(adapter.SelectCommand, "@END_DT", endDate.ToString("yyyyMMdd"));
                AddParameter(adapter.SelectCommand, "@CURVE_CD", curve_cd);
                adapter.Fill(dt);
                return (dt);
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        public Boolean DeleteIndex() 
        {
            try
            {
                // Removes every row with the CURVE_CD held in this object, across all dates,
                // tenors and rate types. The result is true even when nothing matched, and a null
                // CURVE_CD is bound as ''.
                String tempsql = "DELETE FROM HDAT_CURVEDATA_TB WHERE CURVE_CD = @CURVE_CD ";
                var cmd = ConnectionManager.get_dbcommand(tempsql);
                AddParameter(cmd, "@CURVE_CD", CURVE_CD);

                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public Boolean DeleteDate()
        {
            try
            {
                // Removes every curve's rows for the REF_DT held in this object. The value must be
                // in the stored yyyyMMdd form to match anything.
                String tempsql = "DELETE FROM HDAT_CURVEDATA_TB WHERE REF_DT = @REF_DT ";
                var cmd = ConnectionManager.get_dbcommand(tempsql);
                AddParameter(cmd, "@REF_DT", REF_DT);

                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public static void TableInitialize()
        {
            // Each entry is one comma-separated row in InsertFromText field order. Every curve
            // code appears with TENOR_SEQ 1 to 15 under RATE_TYP 0 and again under RATE_TYP 1.
            var arrayCurve = new List<String>();
            arrayCurve.Add("20151214,CRSEUR,1,1D,0,-0.00705");
            arrayCurve.Add("20151214,CRSEUR,2,3M,0,-0.00507");
            arrayCurve.Add("20151214,CRSEUR,3,6M,0,-0.00365");
            arrayCurve.Add("20151214,CRSEUR,4,9M,0,-0.0032");
            arrayCurve.Add("20151214,CRSEUR,5,12M,0,-0.00277");
            arrayCurve.Add("20151214,CRSEUR,6,18M,0,-0.00354");
            arrayCurve.Add("20151214,CRSEUR,7,24M,0,-0.00431");
            arrayCurve.Add("20151214,CRSEUR,8,30M,0,-0.00408");
            arrayCurve.Add("20151214,CRSEUR,9,36M,0,-0.00384");
            arrayCurve.Add("20151214,CRSEUR,10,48M,0,-0.00413");
            arrayCurve.Add("20151214,CRSEUR,11,60M,0,-0.00289");
            arrayCurve.Add("20151214,CRSEUR,12,84M,0,-0.00015");
            arrayCurve.Add("20151214,CRSEUR,13,120M,0,0.004");
            arrayCurve.Add("20151214,CRSEUR,14,180M,0,0.01031");
            arrayCurve.Add("20151214,CRSEUR,15,240M,0,0.01661");
            arrayCurve.Add("20151214,CRSJPY,1,1D,0,-0.00442");
            arrayCurve.Add("20151214,CRSJPY,2,3M,0,-0.00502");
            arrayCurve.Add("20151214,CRSJPY,3,6M,0,-0.00496");
            arrayCurve.Add("20151214,CRSJPY,4,9M,0,-0.00512");
            arrayCurve.Add("20151214,CRSJPY,5,12M,0,-0.00503");
            arrayCurve.Add("20151214,CRSJPY,6,18M,0,-0.00492");
            arrayCurve.Add("20151214,CRSJPY,7,24M,0,-0.00481");
            arrayCurve.Add("20151214,CRSJPY,8,30M,0,-0.00584");
            arrayCurve.Add("20151214,CRSJPY,9,36M,0,-0.00687");
            arrayCurve.Add("20151214,CRSJPY,10,48M,0,-0.00725");
            arrayCurve.Add("20151214,CRSJPY,11,60M,0,-0.0073");
            arrayCurve.Add("20151214,CRSJPY,12,84M,0,-0.0066");
            arrayCurve.Add("20151214,CRSJPY,13,120M,0,-0.00289");
            arrayCurve.Add("20151214,CRSJPY,14,180M,0,0.00223");
            arrayCurve.Add("20151214,CRSJPY,15,240M,0,0.00603");
            arrayCurve.Add("20151214,CRSKRW,1,1D,0,0.0128");
            arrayCurve.Add("20151214,CRSKRW,2,3M,0,0.01421");
            arrayCurve.Add("20151214,CRSKRW,3,6M,0,0.01408");
            arrayCurve.Add("20151214,CRSKRW,4,9M,0,0.01391");
            arrayCurve.Add("20151214,CRSKRW,5,12M,0,0.01259");
            arrayCurve.Add("20151214,CRSKRW,6,18M,0,0.01213");
            arrayCurve.Add("20151214,CRSKRW,7,24M,0,0.01166");
            arrayCurve.Add("20151214,CRSKRW,8,30M,0,0.01214");
            arrayCurve.Add("20151214,CRSKRW,9,36M,0,0.01262");
            arrayCurve.Add("20151214,CRSKRW,10,48M,0,0.01307");
            arrayCurve.Add("20151214,CRSKRW,11,60M,0,0.01353");
            arrayCurve.Add("20151214,CRSKRW,12,84M,0,0.01393");
            arrayCurve.Add("20151214,CRSKRW,13,120M,0,0.01455");
            arrayCurve.Add("20151214,CRSKRW,14,180M,0,0.01573");
            arrayCurve.Add("20151214,CRSKRW,15,240M,0,0.0171");
            arrayCurve.Add("20151214,IRSEUR,1,1D,0,-0.0028");
            arrayCurve.Add("20151214,IRSEUR,2,3M,0,-0.00131");
            arrayCurve.Add("20151214,IRSEUR,3,6M,0,-0.0004");
            arrayCurve.Add("20151214,IRSEUR,4,9M,0,0.00008");
            arrayCurve.Add("20151214,IRSEUR,5,12M,0,0.00063");
            arrayCurve.Add("20151214,IRSEUR,6,18M,0,0.00001");
            arrayCurve.Add("20151214,IRSEUR,7,24M,0,-0.00061");
            arrayCurve.Add("20151214,IRSEUR,8,30M,0,-0.00031");
            arrayCurve.Add("20151214,IRSEUR,9,36M,0,-0.00001");
            arrayCurve.Add("20151214,IRSEUR,10,48M,0,0.00112");
            arrayCurve.Add("20151214,IRSEUR,11,60M,0,0.00244");
            arrayCurve.Add("20151214,IRSEUR,12,84M,0,0.00523");
            arrayCurve.Add("20151214,IRSEUR,13,120M,0,0.00915");
            arrayCurve.Add("20151214,IRSEUR,14,180M,0,0.01338");
            arrayCurve.Add("20151214,IRSEUR,15,240M,0,0.01523");
            arrayCurve.Add("20151214,IRSJPY,1,1D,0,0.00037");
            arrayCurve.Add("20151214,IRSJPY,2,3M,0,0.00076");
            arrayCurve.Add("20151214,IRSJPY,3,6M,0,0.00117");
            arrayCurve.Add("20151214,IRSJPY,4,9M,0,0.00169");
            arrayCurve.Add("20151214,IRSJPY,5,12M,0,0.00222");
            arrayCurve.Add("20151214,IRSJPY,6,18M,0,0.00162");
            arrayCurve.Add("20151214,IRSJPY,7,24M,0,0.00101");
            arrayCurve.Add("20151214,IRSJPY,8,30M,0,0.00102");
            arrayCurve.Add("20151214,IRSJPY,9,36M,0,0.00104");
            arrayCurve.Add("20151214,IRSJPY,10,48M,0,0.00125");
            arrayCurve.Add("20151214,IRSJPY,11,60M,0,0.00162");
            arrayCurve.Add("20151214,IRSJPY,12,84M,0,0.00262");
            arrayCurve.Add("20151214,IRSJPY,13,120M,0,0.00445");
            arrayCurve.Add("20151214,IRSJPY,14,180M,0,0.00797");
            arrayCurve.Add("20151214,IRSJPY,15,240M,0,0.0109");
            arrayCurve.Add("20151214,IRSKRW,1,1D,0,0.0147");
            arrayCurve.Add("20151214,IRSKRW,2,3M,0,0.01664");
            arrayCurve.Add("20151214,IRSKRW,3,6M,0,0.01646");
            arrayCurve.Add("20151214,IRSKRW,4,9M,0,0.01631");
            arrayCurve.Add("20151214,IRSKRW,5,12M,0,0.01625");
            arrayCurve.Add("20151214,IRSKRW,6,18M,0,0.01638");
            arrayCurve.Add("20151214,IRSKRW,7,24M,0,0.01652");
            arrayCurve.Add("20151214,IRSKRW,8,30M,0,0.01679");
            arrayCurve.Add("20151214,IRSKRW,9,36M,0,0.01707");
            arrayCurve.Add("20151214,IRSKRW,10,48M,0,0.01768");
            arrayCurve.Add("20151214,IRSKRW,11,60M,0,0.01824");
            arrayCurve.Add("20151214,IRSKRW,12,84M,0,0.01917");
            arrayCurve.Add("20151214,IRSKRW,13,120M,0,0.02031");
            arrayCurve.Add("20151214,IRSKRW,14,180M,0,0.02117");
            arrayCurve.Add("20151214,IRSKRW,15,240M,0,0.02149");
            arrayCurve.Add("20151214,IRSUSD,1,1D,0,0.00135");
            arrayCurve.Add("20151214,IRSUSD,2,3M,0,0.00515");
            arrayCurve.Add("20151214,IRSUSD,3,6M,0,0.00752");
            arrayCurve.Add("20151214,IRSUSD,4,9M,0,0.00913");
            arrayCurve.Add("20151214,IRSUSD,5,12M,0,0.01073");
            arrayCurve.Add("20151214,IRSUSD,6,18M,0,0.01044");
            arrayCurve.Add("20151214,IRSUSD,7,24M,0,0.01012");
            arrayCurve.Add("20151214,IRSUSD,8,30M,0,0.0113");
            arrayCurve.Add("20151214,IRSUSD,9,36M,0,0.01248");
            arrayCurve.Add("20151214,IRSUSD,10,48M,0,0.01438");
            arrayCurve.Add("20151214,IRSUSD,11,60M,0,0.01601");
            arrayCurve.Add("20151214,IRSUSD,12,84M,0,0.01867");
            arrayCurve.Add("20151214,IRSUSD,13,120M,0,0.02147");
            arrayCurve.Add("20151214,IRSUSD,14,180M,0,0.02412");
            arrayCurve.Add("20151214,IRSUSD,15,240M,0,0.02543");
            arrayCurve.Add("20151214,CRSEUR,1,1D,1,-0.00696");
            arrayCurve.Add("20151214,CRSEUR,2,3M,1,-0.00498");
            arrayCurve.Add("20151214,CRSEUR,3,6M,1,-0.00358");
            arrayCurve.Add("20151214,CRSEUR,4,9M,1,-0.00314");
            arrayCurve.Add("20151214,CRSEUR,5,12M,1,-0.00272");
            arrayCurve.Add("20151214,CRSEUR,6,18M,1,-0.00351");
            arrayCurve.Add("20151214,CRSEUR,7,24M,1,-0.00431");
            arrayCurve.Add("20151214,CRSEUR,8,30M,1,-0.00407");
            arrayCurve.Add("20151214,CRSEUR,9,36M,1,-0.00384");
            arrayCurve.Add("20151214,CRSEUR,10,48M,1,-0.00412");
            arrayCurve.Add("20151214,CRSEUR,11,60M,1,-0.00288");
            arrayCurve.Add("20151214,CRSEUR,12,84M,1,-0.00014");
            arrayCurve.Add("20151214,CRSEUR,13,120M,1,0.00394");
            arrayCurve.Add("20151214,CRSEUR,14,180M,1,0.00863");
            arrayCurve.Add("20151214,CRSEUR,15,240M,1,0.01095");
            arrayCurve.Add("20151214,CRSJPY,1,1D,1,-0.00442");
            arrayCurve.Add("20151214,CRSJPY,2,3M,1,-0.00502");
            arrayCurve.Add("20151214,CRSJPY,3,6M,1,-0.00495");
            arrayCurve.Add("20151214,CRSJPY,4,9M,1,-0.00511");
            arrayCurve.Add("20151214,CRSJPY,5,12M,1,-0.00502");
            arrayCurve.Add("20151214,CRSJPY,6,18M,1,-0.00492");
            arrayCurve.Add("20151214,CRSJPY,7,24M,1,-0.00481");
            arrayCurve.Add("20151214,CRSJPY,8,30M,1,-0.00584");
            arrayCurve.Add("20151214,CRSJPY,9,36M,1,-0.00687");
            arrayCurve.Add("20151214,CRSJPY,10,48M,1,-0.00725");
            arrayCurve.Add("20151214,CRSJPY,11,60M,1,-0.0073");
            arrayCurve.Add("20151214,CRSJPY,12,84M,1,-0.00658");
            arrayCurve.Add("20151214,CRSJPY,13,120M,1,-0.00285");
            arrayCurve.Add("20151214,CRSJPY,14,180M,1,0.00215");
            arrayCurve.Add("20151214,CRSJPY,15,240M,1,0.00569");
            arrayCurve.Add("20151214,CRSKRW,1,1D,1,0.0128");
            arrayCurve.Add("20151214,CRSKRW,2,3M,1,0.01425");
            arrayCurve.Add("20151214,CRSKRW,3,6M,1,0.01414");
            arrayCurve.Add("20151214,CRSKRW,4,9M,1,0.01398");
            arrayCurve.Add("20151214,CRSKRW,5,12M,1,0.01259");
            arrayCurve.Add("20151214,CRSKRW,6,18M,1,0.01215");
            arrayCurve.Add("20151214,CRSKRW,7,24M,1,0.0117");
            arrayCurve.Add("20151214,CRSKRW,8,30M,1,0.01218");
            arrayCurve.Add("20151214,CRSKRW,9,36M,1,0.01265");
            arrayCurve.Add("20151214,CRSKRW,10,48M,1,0.0131");
            arrayCurve.Add("20151214,CRSKRW,11,60M,1,0.01355");
            arrayCurve.Add("20151214,CRSKRW,12,84M,1,0.01395");
            arrayCurve.Add("20151214,CRSKRW,13,120M,1,0.01455");
            arrayCurve.Add("20151214,CRSKRW,14,180M,1,0.01565");
            arrayCurve.Add("20151214,CRSKRW,15,240M,1,0.01688");
            arrayCurve.Add("20151214,IRSEUR,1,1D,1,-0.00276");
            arrayCurve.Add("20151214,IRSEUR,2,3M,1,-0.00128");
            arrayCurve.Add("20151214,IRSEUR,3,6M,1,-0.00038");
            arrayCurve.Add("20151214,IRSEUR,4,9M,1,0.00009");
            arrayCurve.Add("20151214,IRSEUR,5,12M,1,0.00063");
            arrayCurve.Add("20151214,IRSEUR,6,18M,1,0.00001");
            arrayCurve.Add("20151214,IRSEUR,7,24M,1,-0.00061");
            arrayCurve.Add("20151214,IRSEUR,8,30M,1,-0.00031");
            arrayCurve.Add("20151214,IRSEUR,9,36M,1,0");
            arrayCurve.Add("20151214,IRSEUR,10,48M,1,0.00112");
            arrayCurve.Add("20151214,IRSEUR,11,60M,1,0.00244");
            arrayCurve.Add("20151214,IRSEUR,12,84M,1,0.0052");
            arrayCurve.Add("20151214,IRSEUR,13,120M,1,0.00901");
            arrayCurve.Add("20151214,IRSEUR,14,180M,1,0.013");
            arrayCurve.Add("20151214,IRSEUR,15,240M,1,0.01472");
            arrayCurve.Add("20151214,IRSJPY,1,1D,1,0.00037");
            arrayCurve.Add("20151214,IRSJPY,2,3M,1,0.00076");
            arrayCurve.Add("20151214,IRSJPY,3,6M,1,0.00117");
            arrayCurve.Add("20151214,IRSJPY,4,9M,1,0.0017");
            arrayCurve.Add("20151214,IRSJPY,5,12M,1,0.00223");
            arrayCurve.Add("20151214,IRSJPY,6,18M,1,0.00162");
            arrayCurve.Add("20151214,IRSJPY,7,24M,1,0.00101");
            arrayCurve.Add("20151214,IRSJPY,8,30M,1,0.00103");
            arrayCurve.Add("20151214,IRSJPY,9,36M,1,0.00104");
            arrayCurve.Add("20151214,IRSJPY,10,48M,1,0.00125");
            arrayCurve.Add("20151214,IRSJPY,11,60M,1,0.00163");
            arrayCurve.Add("20151214,IRSJPY,12,84M,1,0.00261");
            arrayCurve.Add("20151214,IRSJPY,13,120M,1,0.00441");
            arrayCurve.Add("20151214,IRSJPY,14,180M,1,0.00779");
            arrayCurve.Add("20151214,IRSJPY,15,240M,1,0.01049");
            arrayCurve.Add("20151214,IRSKRW,1,1D,1,0.0147");
            arrayCurve.Add("20151214,IRSKRW,2,3M,1,0.0167");
            arrayCurve.Add("20151214,IRSKRW,3,6M,1,0.0165");
            arrayCurve.Add("20151214,IRSKRW,4,9M,1,0.01635");
            arrayCurve.Add("20151214,IRSKRW,5,12M,1,0.01629");
            arrayCurve.Add("20151214,IRSKRW,6,18M,1,0.01642");
            arrayCurve.Add("20151214,IRSKRW,7,24M,1,0.01654");
            arrayCurve.Add("20151214,IRSKRW,8,30M,1,0.01682");
            arrayCurve.Add("20151214,IRSKRW,9,36M,1,0.0171");
            arrayCurve.Add("20151214,IRSKRW,10,48M,1,0.0177");
            arrayCurve.Add("20151214,IRSKRW,11,60M,1,0.01824");
            arrayCurve.Add("20151214,IRSKRW,12,84M,1,0.01914");
            arrayCurve.Add("20151214,IRSKRW,13,120M,1,0.02021");
            arrayCurve.Add("20151214,IRSKRW,14,180M,1,0.02104");
            arrayCurve.Add("20151214,IRSKRW,15,240M,1,0.02135");
            arrayCurve.Add("20151214,IRSUSD,1,1D,1,0.00134");
            arrayCurve.Add("20151214,IRSUSD,2,3M,1,0.00512");
            arrayCurve.Add("20151214,IRSUSD,3,6M,1,0.00746");
            arrayCurve.Add("20151214,IRSUSD,4,9M,1,0.00907");
            arrayCurve.Add("20151214,IRSUSD,5,12M,1,0.01067");
            arrayCurve.Add("20151214,IRSUSD,6,18M,1,0.01042");
            arrayCurve.Add("20151214,IRSUSD,7,24M,1,0.01018");
            arrayCurve.Add("20151214,IRSUSD,8,30M,1,0.01134");
            arrayCurve.Add("20151214,IRSUSD,9,36M,1,0.0125");
            arrayCurve.Add("20151214,IRSUSD,10,48M,1,0.01438");
            arrayCurve.Add("20151214,IRSUSD,11,60M,1,0.01598");
            arrayCurve.Add("20151214,IRSUSD,12,84M,1,0.01855");
            arrayCurve.Add("20151214,IRSUSD,13,120M,1,0.02122");
            arrayCurve.Add("20151214,IRSUSD,14,180M,1,0.02366");
            arrayCurve.Add("20151214,IRSUSD,15,240M,1,0.02484");

            // One instance is reused for all lines. InsertFromText overwrites all six properties
            // before each Insert, so no value carries over from the previous line.
            var row = new clsHDAT_CURVEDATA_TB();
            // This inserts 7 curves × 15 tenors × 2 rate types = 210 rows. The table is not
            // cleared first and has no key, so a second run adds another 210 duplicate rows.
            // The seed rates use a period as decimal separator, so they are parsed with the
            // invariant culture and the caller's culture is restored afterwards.
            var previousCulture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                foreach(var line in arrayCurve)
                {
                    // A failure on any line ends the loop, with the earlier lines already inserted
                    // and nothing undone by this method.
                    row.InsertFromText(line, Convert.ToChar(","));
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = previousCulture;
            }
        }
    }
}
