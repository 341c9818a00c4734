/*
 * Maps one row of the PARA_VALUE_TB table to an object holding its seven column values, and runs
 * SQL against that table. Each public property setter marks its column as chosen, and Select and
 * SelectOwn turn the chosen columns into an AND-joined, parameterised equality filter. SelectOwn,
 * Create, Insert and a successful Update store a copy of the values just read or written in
 * _original, and Update later finds its target row by that copy. Select and SelectOwn read through
 * DataBaseConnection.SqlConnection_, while the write and table-level methods get their commands
 * from ConnectionManager.get_dbcommand. Each method that issues SQL, and Create and Clone,
 * rethrows any failure as a new plain Exception carrying only the message.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;

using System.ComponentModel;
using DatabaseLayer;
namespace DatabaseLayer
{
      /// <summary>
      /// PropertyChanged is raised only by the public setters. SelectOwn, Create and Clone write
      /// the backing fields directly, so they notify no subscriber and leave the select flags as
      /// they are.
      /// </summary>
      public class clsPARA_VALUE_TB : INotifyPropertyChanged
    {
        /*' [Field Name] CodeType:VARIABLE , DataType:VarChar , Option:Option */ 
        private string _REF_DT;
        /// <summary>
        /// Each ...SelectFlag turns true the first time its property setter runs, even when the
        /// value is null. Nothing in this class sets a flag back to false, so once a column is
        /// assigned it stays in every later Select and SelectOwn filter on this object.
        /// </summary>
        private bool   _REF_DTSelectFlag;
        
        /*' [Field Name] CodeType:VARIABLE , DataType:VarChar , Option:Option */ 
        private string _PARA_CD;
        private bool   _PARA_CDSelectFlag;
        
        /*' [Field Name] CodeType:VARIABLE , DataType:NVarChar , Option:Option */ 
        private string _PARA_NM;
        private bool   _PARA_NMSelectFlag;
        
        /*' [Field Name] CodeType:VARIABLE , DataType:NVarChar , Option:Option */ 
        private string _PARA_TYP;
        private bool   _PARA_TYPSelectFlag;
        
        /*' [Field Name] CodeType:VARIABLE , DataType:NVarChar , Option:Option */ 
        private string _MODEL_TYP;
        private bool   _MODEL_TYPSelectFlag;
        
        /*' [Field Name] CodeType:VARIABLE , DataType:Float , Option:Option */ 
        private double _VALUE;
        /// <summary>
        /// VALUE is a double, so unlike the string columns it has no null case. Its default of 0
        /// becomes a filter only after the setter has run.
        /// </summary>
        private bool   _VALUESelectFlag;
        
        /*' [Field Name] CodeType:VARIABLE , DataType:NVarChar , Option:Option */ 
        private string _CALC_TYP;
        private bool   _CALC_TYPSelectFlag;
        
        // Values as last read from or written to the table; Update matches the row by these.
        private clsPARA_VALUE_TB _original;
        
        /*' [Constructor] CodeType:VARIABLE , DataType:NONE , Option:NONE] */ 
        public clsPARA_VALUE_TB()
        {
        }

      public event PropertyChangedEventHandler PropertyChanged;
      protected void RaisePropertyChangedEvent(string propertyName)
      {
        // make a copy to use in multi-threaded applications
        PropertyChangedEventHandler handler = this.PropertyChanged;
        if (handler != null)
          handler(this, new PropertyChangedEventArgs(propertyName));
      }

        /*' DB Connection_ CodeType:VARIABLE , DataType:SqlConnection , Option:LOCAL */ 
        public static SqlConnection SqlConnection_ { get; set; } 
        
        /*' SqlTransaction Connection_ CodeType:VARIABLE , DataType:SqlTransaction , Option:LOCAL */ 
        public static SqlTransaction SqlTransaction_ { get; set; } 
        
        /*' [Field Name] CodeType:PROPERTY , DataType:VarChar , Option:Option */ 
        public string REF_DT 
        { 
            get { return _REF_DT; } 
            set 
            { 
                // The flag is set and the event fires even when the new value equals the old one.
                // All seven setters follow this same pattern.
                _REF_DTSelectFlag = true; 
                 _REF_DT = value; 
                 RaisePropertyChangedEvent("REF_DT");


            } 
        }
        
        /*' [Field Name] CodeType:PROPERTY , DataType:VarChar , Option:Option */ 
        public string PARA_CD 
        { 
            get { return _PARA_CD; } 
            set 
            { 
                _PARA_CDSelectFlag = true; 
                 _PARA_CD = value; 
                 RaisePropertyChangedEvent("PARA_CD");


            } 
        }
        
        /*' [Field Name] CodeType:PROPERTY , DataType:NVarChar , Option:Option */ 
        public string PARA_NM 
        { 
            get { return _PARA_NM; } 
            set 
            { 
                _PARA_NMSelectFlag = true; 
                 _PARA_NM = value; 
                 RaisePropertyChangedEvent("PARA_NM");


            } 
        }
        
        /*' [Field Name] CodeType:PROPERTY , DataType:NVarChar , Option:Option */ 
        public string PARA_TYP 
        { 
            get { return _PARA_TYP; } 
            set 
            { 
                _PARA_TYPSelectFlag = true; 
                 _PARA_TYP = value; 
                 RaisePropertyChangedEvent("PARA_TYP");


            } 
        }
        
        /*' [Field Name] CodeType:PROPERTY , DataType:NVarChar , Option:Option */ 
        public string MODEL_TYP 
        { 
            get { return _MODEL_TYP; } 
            set 
            { 
                _MODEL_TYPSelectFlag = true; 
                 _MODEL_TYP = value; 
                 RaisePropertyChangedEvent("MODEL_TYP");


            } 
        }
        
        /*' [Field Name] CodeType:PROPERTY , DataType:Float , Option:Option */ 
        public double VALUE 
        { 
            get { return _VALUE; } 
            set 
            { 
                _VALUESelectFlag = true; 
                 _VALUE = value; 
                 RaisePropertyChangedEvent("VALUE");


            } 
        }
        
        /*' [Field Name] CodeType:PROPERTY , DataType:NVarChar , Option:Option */ 
        public string CALC_TYP 
        { 
            get { return _CALC_TYP; } 
            set 
            { 
                _CALC_TYPSelectFlag = true; 
                 _CALC_TYP = value; 
                 RaisePropertyChangedEvent("CALC_TYP");


            } 
        }
        
        /*' Log CodeType:CHANGE , DataType:String , Option:NONE */ 
        public string QuaryLog_ { get; set; } 

        /*' Select CodeType:SELECT , DataType:NONE , Option:NONE */ 
        public System.Data.DataTable Select()
        {
            // Returns every matching row as a DataTable whose columns follow the SELECT order,
            // which is the order Create reads by index.
            DataTable dtbl = new DataTable();
            try
            {
                string strSQL;
                string strWhere;
                List<SqlParameter> parameters = new List<SqlParameter>();
                
                strSQL  = "SELECT REF_DT,PARA_CD,PARA_NM,PARA_TYP,MODEL_TYP,VALUE,CALC_TYP ";
                strSQL  += "FROM PARA_VALUE_TB ";
                
                // Starting with 1=1 lets each flagged column be appended with a leading AND. With
                // no flags set, the whole table comes back. For example, after setting PARA_CD to
                // "A1" and VALUE to 2.5, the text ends with WHERE 1=1 AND PARA_CD = @PARA_CD AND
                // VALUE = @VALUE.
                strWhere = "WHERE 1=1";

                
               
                if (_REF_DTSelectFlag == true)
                {
                    strWhere += " AND REF_DT = @REF_DT";
                    // A null string property is sent as an empty string, so the filter matches
                    // rows holding '' and not rows holding NULL.
                    parameters.Add(new SqlParameter("@REF_DT", _REF_DT ?? string.Empty));
                }
                if (_PARA_CDSelectFlag == true)
                {
                    strWhere += " AND PARA_CD = @PARA_CD";
                    parameters.Add(new SqlParameter("@PARA_CD", _PARA_CD ?? string.Empty));
                }
                if (_PARA_NMSelectFlag == true)
                {
                    strWhere += " AND PARA_NM = @PARA_NM";
                    parameters.Add(new SqlParameter("@PARA_NM", _PARA_NM ?? string.Empty));
                }
                if (_PARA_TYPSelectFlag == true)
                {
                    strWhere += " AND PARA_TYP = @PARA_TYP";
                    parameters.Add(new SqlParameter("@PARA_TYP", _PARA_TYP ?? string.Empty));
                }
                if (_MODEL_TYPSelectFlag == true)
                {
                    strWhere += " AND MODEL_TYP = @MODEL_TYP";
                    parameters.Add(new SqlParameter("@MODEL_TYP", _MODEL_TYP ?? string.Empty));
                }
                if (_VALUESelectFlag == true)
                {
                    strWhere += " AND VALUE = @VALUE";
                    parameters.Add(new SqlParameter("@VALUE", _VALUE));
                }
                if (_CALC_TYPSelectFlag == true)
                {
                    strWhere += " AND CALC_TYP = @CALC_TYP";
                    parameters.Add(new SqlParameter("@CALC_TYP", _CALC_TYP ?? string.Empty));
                }
                
                
                SqlCommand cmd = new SqlCommand(strSQL + strWhere);
                cmd.Connection = DataBaseConnection.SqlConnection_;
                cmd.Parameters.AddRange(parameters.ToArray());
                // QuaryLog_ receives the SQL text with its @ placeholders. The parameter values do
                // not appear in it.
                QuaryLog_ = cmd.CommandText;
              
                SqlDataAdapter dAdap = new SqlDataAdapter(cmd); 
                // SqlDataAdapter.Fill opens a closed connection itself and closes it again
                // afterwards. A connection that was already open is left open.
                dAdap.Fill(dtbl);
                return dtbl;
            }
            catch(Exception e)
            {
                // Only e.Message survives here. The original exception type, its inner exception
                // and its stack trace are lost to the caller.
                throw new Exception(e.Message);
            }
        }
        
        /*' SelectOwn CodeType:SELECTOWN , DataType:NONE , Option:NONE */ 
        public int SelectOwn()
        {
            // Builds the same filter as Select, but loads the result into this object and returns
            // the number of matching rows.
            DataTable dtbl = new DataTable();
            try
            {
                string strSQL;
                string strWhere;
                List<SqlParameter> parameters = new List<SqlParameter>();
                
                strSQL  = "SELECT REF_DT,PARA_CD,PARA_NM,PARA_TYP,MODEL_TYP,VALUE,CALC_TYP ";
                strSQL  += "FROM PARA_VALUE_TB ";
                
                strWhere = "WHERE 1=1";

                
               
                if (_REF_DTSelectFlag == true)
                {
                    strWhere += " AND REF_DT = @REF_DT";
                    parameters.Add(new SqlParameter("@REF_DT", _REF_DT ?? string.Empty));
                }
                if (_PARA_CDSelectFlag == true)
                {
                    strWhere += " AND PARA_CD = @PARA_CD";
                    parameters.Add(new SqlParameter("@PARA_CD", _PARA_CD ?? string.Empty));
                }
                if (_PARA_NMSelectFlag == true)
                {
                    strWhere += " AND PARA_NM = @PARA_NM";
                    parameters.Add(new SqlParameter("@PARA_NM", _PARA_NM ?? string.Empty));
                }
                if (_PARA_TYPSelectFlag == true)
                {
                    strWhere += " AND PARA_TYP = @PARA_TYP";
                    parameters.Add(new SqlParameter("@PARA_TYP", _PARA_TYP ?? string.Empty));
                }
                if (_MODEL_TYPSelectFlag == true)
                {
                    strWhere += " AND MODEL_TYP = @MODEL_TYP";
                    parameters.Add(new SqlParameter("@MODEL_TYP", _MODEL_TYP ?? string.Empty));
                }
                if (_VALUESelectFlag == true)
                {
                    strWhere += " AND VALUE = @VALUE";
                    parameters.Add(new SqlParameter("@VALUE", _VALUE));
                }
                if (_CALC_TYPSelectFlag == true)
                {
                    strWhere += " AND CALC_TYP = @CALC_TYP";
                    parameters.Add(new SqlParameter("@CALC_TYP", _CALC_TYP ?? string.Empty));
                }
                
            
                SqlCommand cmd = new SqlCommand(strSQL + strWhere);
                cmd.Connection = DataBaseConnection.SqlConnection_;
                cmd.Parameters.AddRange(parameters.ToArray());
                QuaryLog_ = cmd.CommandText;
              
                SqlDataAdapter dAdap = new SqlDataAdapter(cmd); 
                dAdap.Fill(dtbl);
                // When several rows match, each pass overwrites the fields, so the object ends up
                // holding the last row and _original matches that row. With zero rows, the fields
                // and _original stay unchanged and 0 is returned.
                foreach (DataRow dr in dtbl.Select())
                {
                    _REF_DT = Convert.ToString(dr[0]);
                    _PARA_CD = Convert.ToString(dr[1]);
                    _PARA_NM = Convert.ToString(dr[2]);
                    _PARA_TYP = Convert.ToString(dr[3]);
                    _MODEL_TYP = Convert.ToString(dr[4]);
                    _VALUE = Convert.ToDouble(dr[5]);
                    _CALC_TYP = Convert.ToString(dr[6]);
                    // The snapshot is taken after all seven fields are set, so a later Update
                    // finds the row by exactly the values just read.
                    _original = Clone();
                    
                }
                return dtbl.Rows.Count;
            }
            catch(Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        
        /*' Insert CodeType:INSERT , DataType:NONE , Option:NONE */ 
        public bool Insert()
        {
            try
            {
                string strSQL;
                strSQL  = "INSERT INTO PARA_VALUE_TB ( ";
                strSQL += " REF_DT,PARA_CD,PARA_NM,PARA_TYP,MODEL_TYP,VALUE,CALC_TYP ";
                strSQL += " ) VALUES ( ";
                
                strSQL += "@REF_DT";
                strSQL += ",@PARA_CD";
                strSQL += ",@PARA_NM";
                strSQL += ",@PARA_TYP";
                strSQL += ",@MODEL_TYP";
                strSQL += ",@VALUE";
                strSQL += ",@CALC_TYP";
                

                strSQL += " ) ";

                // The parameter names added below must match the placeholders in this text one for
                // one.
                IDbCommand cmd = ConnectionManager.get_dbcommand(strSQL);

                // Unlike Select, null properties are not replaced by an empty string here. They
                // are sent as DBNull and stored as NULL.
                cmd.Parameters.Add(
                    new SqlParameter("@REF_DT", (object)REF_DT ?? DBNull.Value));
                cmd.Parameters.Add(
                    new SqlParameter("@PARA_CD", (object)PARA_CD ?? DBNull.Value));
                cmd.Parameters.Add(
                    new SqlParameter("@PARA_NM", (object)PARA_NM ?? DBNull.Value));
                cmd.Parameters.Add(
                    new SqlParameter("@PARA_TYP", (object)PARA_TYP ?? DBNull.Value));
                cmd.Parameters.Add(
                    new SqlParameter("@MODEL_TYP", (object)MODEL_TYP ?? DBNull.Value));
                cmd.Parameters.Add(
                    new SqlParameter("@VALUE", VALUE));
                cmd.Parameters.Add(
                    new SqlParameter("@CALC_TYP", (object)CALC_TYP ?? DBNull.Value));
                

                QuaryLog_ = cmd.CommandText;
                cmd.ExecuteNonQuery();
                // After a successful insert, the inserted values become _original, so an Update
                // right after Insert targets the new row. The method returns true or throws; it
                // never returns false.
                _original = Clone();
                
                return true;
            }
            catch (Exception insertEx)
            {
                throw new Exception(insertEx.Message);
            }
        }
        
        /*' Update CodeType:UPDOWDELETE , DataType:NONE , Option:NONE */ 
        public int Update()
        {
            try
            {
                string strSQL;
                strSQL  = "UPDATE PARA_VALUE_TB SET ";
                strSQL += " REF_DT = @REF_DT";
                strSQL += ",PARA_CD = @PARA_CD";
                strSQL += ",PARA_NM = @PARA_NM";
                strSQL += ",PARA_TYP = @PARA_TYP";
                strSQL += ",MODEL_TYP = @MODEL_TYP";
                strSQL += ",VALUE = @VALUE";
                strSQL += ",CALC_TYP = @CALC_TYP";
                
                
                // New values go into SET and the snapshot values into the O_ parameters, and all
                // seven columns must match. For example, after SelectOwn loads a row with PARA_NM
                // "X" and the caller sets PARA_NM to "Y", the statement sets PARA_NM to "Y" where
                // PARA_NM = 'X' and the other six columns still hold their loaded values.
                strSQL += @" WHERE REF_DT = @O_REF_DT AND PARA_CD = @O_PARA_CD AND PARA_NM = @O_PARA_NM AND PARA_TYP = @O_PARA_TYP AND MODEL_TYP = @O_MODEL_TYP AND VALUE = @O_VALUE AND CALC_TYP = @O_CALC_TYP  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(strSQL);

                cmd.Parameters.Add(
                    new SqlParameter("@REF_DT", REF_DT));
                cmd.Parameters.Add(
                    new SqlParameter("@PARA_CD", PARA_CD));
                cmd.Parameters.Add(
                    new SqlParameter("@PARA_NM", PARA_NM));
                cmd.Parameters.Add(
                    new SqlParameter("@PARA_TYP", PARA_TYP));
                cmd.Parameters.Add(
                    new SqlParameter("@MODEL_TYP", MODEL_TYP));
                cmd.Parameters.Add(
                    new SqlParameter("@VALUE", VALUE));
                cmd.Parameters.Add(
                    new SqlParameter("@CALC_TYP", CALC_TYP));
                

                // If nothing was ever loaded or inserted, _original is null and the current values
                // serve as the match. The WHERE clause then looks for a row that already equals
                // the new values.
                clsPARA_VALUE_TB org = _original ?? this;
                cmd.Parameters.Add(
                    new SqlParameter("@O_REF_DT", org._REF_DT));
                cmd.Parameters.Add(
                    new SqlParameter("@O_PARA_CD", org._PARA_CD));
                cmd.Parameters.Add(
                    new SqlParameter("@O_PARA_NM", org._PARA_NM));
                cmd.Parameters.Add(
                    new SqlParameter("@O_PARA_TYP", org._PARA_TYP));
                cmd.Parameters.Add(
                    new SqlParameter("@O_MODEL_TYP", org._MODEL_TYP));
                cmd.Parameters.Add(
                    new SqlParameter("@O_VALUE", org._VALUE));
                cmd.Parameters.Add(
                    new SqlParameter("@O_CALC_TYP", org._CALC_TYP));

                QuaryLog_ = cmd.CommandText;
                // Every row equal to the snapshot on all seven columns is updated, so the returned
                // count can be greater than 1.
                int rows = cmd.ExecuteNonQuery();
                // _original is refreshed only when a row changed. With 0 rows, the old snapshot
                // stays, so a repeated call targets the same row again.
                if (rows > 0)
                    _original = Clone();
                return rows;

            }
            catch (Exception updateEx)
            {
                throw new Exception(updateEx.Message);
            }
        }
        
        /*' Delete CodeType:UPDOWDELETE , DataType:NONE , Option:NONE */ 
        public bool Delete()
        {
            try
            {
                string strSQL;
                strSQL = "DELETE FROM PARA_VALUE_TB ";
                // Rows are matched by the current property values, not by _original, so editing a
                // property before Delete changes which rows are removed. Every row equal on all
                // seven columns is deleted.
                strSQL += @" WHERE REF_DT = @REF_DT AND PARA_CD = @PARA_CD AND PARA_NM = @PARA_NM AND PARA_TYP = @PARA_TYP AND MODEL_TYP = @MODEL_TYP AND VALUE = @VALUE AND CALC_TYP = @CALC_TYP  ";

                IDbCommand cmd = ConnectionManager.get_dbcommand(strSQL);

                cmd.Parameters.Add(
                    new SqlParameter("@REF_DT", REF_DT));
                cmd.Parameters.Add(
                    new SqlParameter("@PARA_CD", PARA_CD));
                cmd.Parameters.Add(
                    new SqlParameter("@PARA_NM", PARA_NM));
                cmd.Parameters.Add(
                    new SqlParameter("@PARA_TYP", PARA_TYP));
                cmd.Parameters.Add(
                    new SqlParameter("@MODEL_TYP", MODEL_TYP));
                cmd.Parameters.Add(
                    new SqlParameter("@VALUE", VALUE));
                cmd.Parameters.Add(
                    new SqlParameter("@CALC_TYP", CALC_TYP));
                

                QuaryLog_ = cmd.CommandText;
                cmd.ExecuteNonQuery();
                
                // Returns true even when no row matched. _original is not cleared, so the object
                // still holds the values of the deleted row.
                return true;
            }
            catch (Exception deleteEx)
            {
                throw new Exception(deleteEx.Message);
            }
        }
      
        public static void TableClear()
        {
            try
            {
                string strSQL;
                
                // With no WHERE clause, this removes every row in the table while keeping the
                // table itself.
                strSQL = "DELETE FROM PARA_VALUE_TB ";
                
               

                IDbCommand cmd = ConnectionManager.get_dbcommand(strSQL);
                
                
                cmd.ExecuteNonQuery();
                
             
            }
            catch (Exception deleteEx)
            {
                throw new Exception(deleteEx.Message);
            }
        }
        
        /// <summary>
        /// Reads columns by position, not by name, so the row must follow the SELECT column order,
        /// as the rows in Select's DataTable do. NULL handling is the same as in SelectOwn. The
        /// select flags stay false and _original is set, so Update on the result targets this row
        /// and Select on it applies no filter.
        /// </summary>
        public static clsPARA_VALUE_TB Create(DataRow dr)
        {
            try
            {
                clsPARA_VALUE_TB clsObject = new clsPARA_VALUE_TB();
                clsObject._REF_DT = Convert.ToString(dr[0]);
                clsObject._PARA_CD = Convert.ToString(dr[1]);
                clsObject._PARA_NM = Convert.ToString(dr[2]);
                clsObject._PARA_TYP = Convert.ToString(dr[3]);
                clsObject._MODEL_TYP = Convert.ToString(dr[4]);
                clsObject._VALUE = Convert.ToDouble(dr[5]);
                clsObject._CALC_TYP = Convert.ToString(dr[6]);
                clsObject._original = clsObject.Clone();
                return clsObject;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }
        
        /// <summary>
        /// Copies only the seven column values. The copy's flags are false, its _original is null
        /// and it has no PropertyChanged subscribers. As a result, Select on a clone returns the
        /// whole table, and Update on a clone matches by the clone's own current values.
        /// </summary>
        public clsPARA_VALUE_TB Clone()
        {
            try
            {
                clsPARA_VALUE_TB clsObject = new clsPARA_VALUE_TB();
                clsObject._REF_DT = this._REF_DT;
                clsObject._PARA_CD = this._PARA_CD;
                clsObject._PARA_NM = this._PARA_NM;
                clsObject._PARA_TYP = this._PARA_TYP;
                clsObject._MODEL_TYP = this._MODEL_TYP;
                clsObject._VALUE = this._VALUE;
                clsObject._CALC_TYP = this._CALC_TYP;
                return clsObject;
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
        }

        /*' TableCreate CodeType:RUN , DataType:NONE , Option:NONE */ 
        public static int TableCreate()
        {
            try
            {
                string strCreateTable;
                
                // The statement declares no key or constraint, so identical rows can exist side by
                // side, and Update or Delete then affects all of them. The string columns are
                // NVarChar, 8 characters for REF_DT and 12 for the rest.
                strCreateTable =  @"CREATE TABLE PARA_VALUE_TB (  REF_DT NVarChar(8),  PARA_CD NVarChar(12),  PARA_NM NVarChar(12),  PARA_TYP NVarChar(12),  MODEL_TYP NVarChar(12),  VALUE Float,  CALC_TYP NVarChar(12) ) ";

                IDbCommand SqlCommand = ConnectionManager.get_dbcommand(strCreateTable);
                // If the table already exists, the statement fails and surfaces as the rethrown
                // Exception.
                return SqlCommand.ExecuteNonQuery();
                
            }
            catch (Exception deleteEx)
            {
                throw new Exception(deleteEx.Message);
            }
        }
        
        /*' TableDelete CodeType:RUN , DataType:NONE , Option:NONE */ 
        public static int TableDelete()
        {
            try
            {
                string strCreateTable;
                
                // Drops the table together with all its rows. Every other method here fails until
                // TableCreate runs again.
                strCreateTable =  @"DROP TABLE PARA_VALUE_TB";

                IDbCommand SqlCommand = ConnectionManager.get_dbcommand(strCreateTable);
                return SqlCommand.ExecuteNonQuery();
                
            }
            catch (Exception deleteEx)
            {
                throw new Exception(deleteEx.Message);
            }
        }
    }
}
