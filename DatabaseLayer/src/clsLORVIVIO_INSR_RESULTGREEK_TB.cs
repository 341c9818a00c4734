/*
 * Maps rows of a table of ten text columns to objects and runs its SQL statements. Setting a
 * property raises a change notification and also marks that column as a filter for the two select
 * methods. Each statement is SQL text with @-named parameters, and
 * ConnectionManager.bind_parameters fills them through a callback that ParamValue answers by
 * column name. Reading, inserting or updating a row stores a snapshot in _original, and Update
 * later finds the stored row by that snapshot. Static helpers create, clear and drop the table
 * itself.
 */
namespace DatabaseLayer{
	using System;
  using System.Data;
  using System.Data.SqlClient;
  using System.Data.Common;
  using System.ComponentModel;
  using System.Data.SQLite;
  using System.Data.OleDb;
	
  
	
  public class clsLORVIVIO_INSR_RESULTGREEK_TB : INotifyPropertyChanged{
    public clsLORVIVIO_INSR_RESULTGREEK_TB(){
    }
    
    #region PropertyChanged拡張
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Copies the handler to a local first, so the null check and the call use the same delegate
    /// even if a subscriber detaches in between.
    /// </summary>
    protected void RaisePropertyChangedEvent( string propertyName )
    {
        var handler = PropertyChanged;
        if( handler != null )
        {
            handler( this, new PropertyChangedEventArgs( propertyName ) );
        }
    }
    #endregion
    public static SqlConnection SqlConnection_ { get; set;}
    public static SqlTransaction SqlTransaction_ { get; set; }
    
    private string _CALC_DT;
    /// <summary>
    /// Each SelectFlag is set by its property setter and is never cleared here, so once a property
    /// has been assigned, even to null, that column stays a filter for every later Select or
    /// SelectOwn on this object.
    /// </summary>
    private bool _CALC_DTSelectFlag;
    public string CALC_DT{
      get { return _CALC_DT; }
      set { _CALC_DTSelectFlag = true;_CALC_DT = value; RaisePropertyChangedEvent("CALC_DT");}
    }
    private string _POLICY_ID;
    private bool _POLICY_IDSelectFlag;
    public string POLICY_ID{
      get { return _POLICY_ID; }
      set { _POLICY_IDSelectFlag = true;_POLICY_ID = value; RaisePropertyChangedEvent("POLICY_ID");}
    }
    private string _POLICY_TYP;
    private bool _POLICY_TYPSelectFlag;
    public string POLICY_TYP{
      get { return _POLICY_TYP; }
      set { _POLICY_TYPSelectFlag = true;_POLICY_TYP = value; RaisePropertyChangedEvent("POLICY_TYP");}
    }
    private string _OPTION_TYP;
    private bool _OPTION_TYPSelectFlag;
    public string OPTION_TYP{
      get { return _OPTION_TYP; }
      set { _OPTION_TYPSelectFlag = true;_OPTION_TYP = value; RaisePropertyChangedEvent("OPTION_TYP");}
    }
    private string _UNDERLYING_ID;
    private bool _UNDERLYING_IDSelectFlag;
    public string UNDERLYING_ID{
      get { return _UNDERLYING_ID; }
      set { _UNDERLYING_IDSelectFlag = true;_UNDERLYING_ID = value; RaisePropertyChangedEvent("UNDERLYING_ID");}
    }
    private string _SEQ;
    private bool _SEQSelectFlag;
    public string SEQ{
      get { return _SEQ; }
      set { _SEQSelectFlag = true;_SEQ = value; RaisePropertyChangedEvent("SEQ");}
    }
    private string _DELTA;
    private bool _DELTASelectFlag;
    public string DELTA{
      get { return _DELTA; }
      set { _DELTASelectFlag = true;_DELTA = value; RaisePropertyChangedEvent("DELTA");}
    }
    private string _GAMMA;
    private bool _GAMMASelectFlag;
    public string GAMMA{
      get { return _GAMMA; }
      set { _GAMMASelectFlag = true;_GAMMA = value; RaisePropertyChangedEvent("GAMMA");}
    }
    private string _VEGA;
    private bool _VEGASelectFlag;
    public string VEGA{
      get { return _VEGA; }
      set { _VEGASelectFlag = true;_VEGA = value; RaisePropertyChangedEvent("VEGA");}
    }
    private string _CALCPRICE;
    private bool _CALCPRICESelectFlag;
    public string CALCPRICE{
      get { return _CALCPRICE; }
      set { _CALCPRICESelectFlag = true;_CALCPRICE = value; RaisePropertyChangedEvent("CALCPRICE");}
    }
    // Values as last read from or written to the table; Update finds the stored row by them.
    private clsLORVIVIO_INSR_RESULTGREEK_TB _original;
    

    /// <summary>
    /// Returns the current value for a column name, which is how every @-parameter gets its value;
    /// an unknown name yields null.
    /// </summary>
    private string ParamValue(string name){
      switch(name){
        case "CALC_DT": return CALC_DT;
        case "POLICY_ID": return POLICY_ID;
        case "POLICY_TYP": return POLICY_TYP;
        case "OPTION_TYP": return OPTION_TYP;
        case "UNDERLYING_ID": return UNDERLYING_ID;
        case "SEQ": return SEQ;
        case "DELTA": return DELTA;
        case "GAMMA": return GAMMA;
        case "VEGA": return VEGA;
        case "CALCPRICE": return CALCPRICE;
        default: return null;
      }
    }
    
    #region Basic
    public string QuaryLog_{get;set;}
    /// <summary>
    /// Returns every row matching the flagged columns; with no property assigned, the WHERE reduces
    /// to 1=1 and the whole table comes back.
    /// </summary>
    public DataTable Select(){
      DataTable dt = new DataTable();
      try{
        string sql;
        sql  = @"SELECT CALC_DT,POLICY_ID,POLICY_TYP,OPTION_TYP,UNDERLYING_ID,SEQ,DELTA,GAMMA,VEGA,CALCPRICE FROM LORVIVIO_INSR_RESULTGREEK_TB ";
        // Starting from "WHERE 1=1" lets each flagged column append " AND ..." the same way, e.g.
        // setting POLICY_ID and SEQ gives "WHERE 1=1 AND POLICY_ID = @POLICY_ID AND SEQ = @SEQ".
        string flagSql = "WHERE 1=1";  
        if (_CALC_DTSelectFlag) {
          flagSql += " AND CALC_DT = @CALC_DT";
        }
        if (_POLICY_IDSelectFlag) {
          flagSql += " AND POLICY_ID = @POLICY_ID";
        }
        if (_POLICY_TYPSelectFlag) {
          flagSql += " AND POLICY_TYP = @POLICY_TYP";
        }
        if (_OPTION_TYPSelectFlag) {
          flagSql += " AND OPTION_TYP = @OPTION_TYP";
        }
        if (_UNDERLYING_IDSelectFlag) {
          flagSql += " AND UNDERLYING_ID = @UNDERLYING_ID";
        }
        if (_SEQSelectFlag) {
          flagSql += " AND SEQ = @SEQ";
        }
        if (_DELTASelectFlag) {
          flagSql += " AND DELTA = @DELTA";
        }
        if (_GAMMASelectFlag) {
          flagSql += " AND GAMMA = @GAMMA";
        }
        if (_VEGASelectFlag) {
          flagSql += " AND VEGA = @VEGA";
        }
        if (_CALCPRICESelectFlag) {
          flagSql += " AND CALCPRICE = @CALCPRICE";
        }
        var adapter = ConnectionManager.get_adapter(sql + flagSql);
        // The callback drops the first character of each parameter name, so "@SEQ" is looked up as
        // "SEQ".
        ConnectionManager.bind_parameters(adapter.SelectCommand, name => ParamValue(name.Substring(1)));
        adapter.Fill(dt);
        return dt;
      }catch (Exception e){
        // Callers receive a plain Exception carrying only the message text, not the original
        // exception type.
        throw new Exception(e.Message); 
      }
    }    

    /// <summary>
    /// Runs the same filtered query as Select, but loads the result into this object and returns
    /// the row count.
    /// </summary>
    public int SelectOwn(){
      DataTable dt = new DataTable();
      try{
        string sql;
        sql  = @"SELECT CALC_DT,POLICY_ID,POLICY_TYP,OPTION_TYP,UNDERLYING_ID,SEQ,DELTA,GAMMA,VEGA,CALCPRICE FROM LORVIVIO_INSR_RESULTGREEK_TB ";
        string flagSql = "WHERE 1=1";  
        if (_CALC_DTSelectFlag) {
          flagSql += " AND CALC_DT = @CALC_DT";
        }
        if (_POLICY_IDSelectFlag) {
          flagSql += " AND POLICY_ID = @POLICY_ID";
        }
        if (_POLICY_TYPSelectFlag) {
          flagSql += " AND POLICY_TYP = @POLICY_TYP";
        }
        if (_OPTION_TYPSelectFlag) {
          flagSql += " AND OPTION_TYP = @OPTION_TYP";
        }
        if (_UNDERLYING_IDSelectFlag) {
          flagSql += " AND UNDERLYING_ID = @UNDERLYING_ID";
        }
        if (_SEQSelectFlag) {
          flagSql += " AND SEQ = @SEQ";
        }
        if (_DELTASelectFlag) {
          flagSql += " AND DELTA = @DELTA";
        }
        if (_GAMMASelectFlag) {
          flagSql += " AND GAMMA = @GAMMA";
        }
        if (_VEGASelectFlag) {
          flagSql += " AND VEGA = @VEGA";
        }
        if (_CALCPRICESelectFlag) {
          flagSql += " AND CALCPRICE = @CALCPRICE";
        }
        var adapter = ConnectionManager.get_adapter(sql + flagSql);
        ConnectionManager.bind_parameters(adapter.SelectCommand, name => ParamValue(name.Substring(1)));
        adapter.Fill(dt);
        // With several matching rows each pass overwrites the fields, so the last row wins; with
        // none, the fields and the snapshot stay as they were.
        foreach(DataRow dr in dt.Select()){
        // Writing the backing fields directly raises no change events and leaves the filter flags
        // as they were.
        _CALC_DT =  Convert.ToString(dr[0]);
        _POLICY_ID =  Convert.ToString(dr[1]);
        _POLICY_TYP =  Convert.ToString(dr[2]);
        _OPTION_TYP =  Convert.ToString(dr[3]);
        _UNDERLYING_ID =  Convert.ToString(dr[4]);
        _SEQ =  Convert.ToString(dr[5]);
        _DELTA =  Convert.ToString(dr[6]);
        _GAMMA =  Convert.ToString(dr[7]);
        _VEGA =  Convert.ToString(dr[8]);
        _CALCPRICE =  Convert.ToString(dr[9]);
        // Snapshots the loaded row so a later Update can find it even after properties are
        // changed.
        _original = Clone();
        }
        return dt.Rows.Count;
      }catch (Exception e){
        throw new Exception(e.Message); 
      }
    }

    /// <summary>
    /// Writes all ten current values as a new row and returns true; failures surface as exceptions,
    /// never as false.
    /// </summary>
    public bool Insert(){
      try{
        string sql;
        sql  = "INSERT INTO LORVIVIO_INSR_RESULTGREEK_TB ";; 
        sql += "( "; 
        sql += @"CALC_DT,POLICY_ID,POLICY_TYP,OPTION_TYP,UNDERLYING_ID,SEQ,DELTA,GAMMA,VEGA,CALCPRICE";
        sql += " ) "; 
        sql += "VALUES"; 
        sql += " ( ";  
        sql += "@CALC_DT,@POLICY_ID,@POLICY_TYP,@OPTION_TYP,@UNDERLYING_ID,@SEQ,@DELTA,@GAMMA,@VEGA,@CALCPRICE";
        sql += " ) ";
        var command = ConnectionManager.get_dbcommand(sql);
        ConnectionManager.bind_parameters(command, name => ParamValue(name.Substring(1)));
        command.ExecuteNonQuery();
        // After a successful insert, the snapshot is the row just written, so an Update made right
        // after changes this row.
        _original = Clone();
        return true;
      }catch (Exception e){
        throw new Exception(e.Message); 
      }
    }  

    /// <summary>
    /// Splits the line and assigns fields by position, e.g. "a,b,c,d,e,f,g,h,i,j" with ',' puts "a"
    /// in CALC_DT and "j" in CALCPRICE. Fewer than ten fields throws on the missing index, and
    /// extra fields are ignored.
    /// </summary>
    public bool InsertFromText(string line , char delimiter){
      try{
        string[] cols = line.Split(delimiter);
        // Assigning through the properties sets all ten filter flags, so a later Select on this
        // object filters on every column.
        CALC_DT = cols[0];
        POLICY_ID = cols[1];
        POLICY_TYP = cols[2];
        OPTION_TYP = cols[3];
        UNDERLYING_ID = cols[4];
        SEQ = cols[5];
        DELTA = cols[6];
        GAMMA = cols[7];
        VEGA = cols[8];
        CALCPRICE = cols[9];
        Insert();
        return true;
      }catch (Exception e){
        throw new Exception(e.Message); 
      }
    }  
    

    /// <summary>
    /// Rewrites all ten columns of every row that equals the snapshot in all ten columns, and
    /// returns how many rows changed.
    /// </summary>
    public Int32 Update(){
      try{
        string sql;
        sql  = "UPDATE LORVIVIO_INSR_RESULTGREEK_TB SET ";; 
        sql +=  "CALC_DT = @CALC_DT" +  "," +  "POLICY_ID = @POLICY_ID" +  "," +  "POLICY_TYP = @POLICY_TYP" +  "," +  "OPTION_TYP = @OPTION_TYP" +  "," +  "UNDERLYING_ID = @UNDERLYING_ID" +  "," +  "SEQ = @SEQ" +  "," +  "DELTA = @DELTA" +  "," +  "GAMMA = @GAMMA" +  "," +  "VEGA = @VEGA" +  "," +  "CALCPRICE = @CALCPRICE"; 
        sql += " WHERE "; 
        sql += @"CALC_DT = @ORG_CALC_DT AND POLICY_ID = @ORG_POLICY_ID AND POLICY_TYP = @ORG_POLICY_TYP AND OPTION_TYP = @ORG_OPTION_TYP AND UNDERLYING_ID = @ORG_UNDERLYING_ID AND SEQ = @ORG_SEQ AND DELTA = @ORG_DELTA AND GAMMA = @ORG_GAMMA AND VEGA = @ORG_VEGA AND CALCPRICE = @ORG_CALCPRICE "; 
        // @ORG_ names take the values last read or written, or the current ones when none were.
        var original = _original ?? this;
        var command = ConnectionManager.get_dbcommand(sql);
        // "@ORG_" names drop five characters and read the snapshot, while other names read current
        // values. For example, after SelectOwn reads SEQ "1" and SEQ is then set to "2", @SEQ
        // binds "2" and @ORG_SEQ binds "1".
        ConnectionManager.bind_parameters(command, name => name.StartsWith("@ORG_") ? original.ParamValue(name.Substring(5)) : ParamValue(name.Substring(1)));
        int count = command.ExecuteNonQuery();
        // The snapshot moves forward only when a row changed, so a repeat after a zero count still
        // targets the same stored values.
        if (count > 0){
          _original = Clone();
        }
        return count;
      }catch (Exception e){
        throw new Exception(e.Message); 
      }
    }    

    /// <summary>
    /// Deletes every row equal to the current values in all ten columns, not the snapshot, so
    /// properties edited after a read select what gets removed. It returns true whether or not any
    /// row matched.
    /// </summary>
    public bool Delete(){
      try{
        string sql;
        sql  = "DELETE FROM LORVIVIO_INSR_RESULTGREEK_TB ";; 
        sql += " WHERE "; 
        sql += @"CALC_DT = @CALC_DT AND POLICY_ID = @POLICY_ID AND POLICY_TYP = @POLICY_TYP AND OPTION_TYP = @OPTION_TYP AND UNDERLYING_ID = @UNDERLYING_ID AND SEQ = @SEQ AND DELTA = @DELTA AND GAMMA = @GAMMA AND VEGA = @VEGA AND CALCPRICE = @CALCPRICE "; 
        var command = ConnectionManager.get_dbcommand(sql);
        ConnectionManager.bind_parameters(command, name => ParamValue(name.Substring(1)));
        command.ExecuteNonQuery();
        return true;
      }catch (Exception e){
        throw new Exception(e.Message); 
      }
    }    

    /// <summary>
    /// Removes every row but keeps the table, unlike TableDelete.
    /// </summary>
    public static void TableClear(){
      try{
        string sql;
        sql  = "DELETE FROM LORVIVIO_INSR_RESULTGREEK_TB ";; 
        var command = ConnectionManager.get_dbcommand(sql);
        command.ExecuteNonQuery();
      }catch (Exception e){
        throw new Exception(e.Message); 
      }
    }    
    
    /// <summary>
    /// Builds an object from a row by column position, so the row must have the SELECT column
    /// order. It sets no filter flags, raises no events and takes the snapshot as the read state.
    /// </summary>
    public static clsLORVIVIO_INSR_RESULTGREEK_TB Create(DataRow dr){
      try{
        clsLORVIVIO_INSR_RESULTGREEK_TB p = new clsLORVIVIO_INSR_RESULTGREEK_TB();
        p._CALC_DT =  Convert.ToString(dr[0]);
        p._POLICY_ID =  Convert.ToString(dr[1]);
        p._POLICY_TYP =  Convert.ToString(dr[2]);
        p._OPTION_TYP =  Convert.ToString(dr[3]);
        p._UNDERLYING_ID =  Convert.ToString(dr[4]);
        p._SEQ =  Convert.ToString(dr[5]);
        p._DELTA =  Convert.ToString(dr[6]);
        p._GAMMA =  Convert.ToString(dr[7]);
        p._VEGA =  Convert.ToString(dr[8]);
        p._CALCPRICE =  Convert.ToString(dr[9]);
        p._original = p.Clone();
        return p;
      }catch (Exception e){
        throw new Exception(e.Message); 
      }
    }    
    
    /// <summary>
    /// Copies only the ten values; the copy has no filter flags, no snapshot and no subscribers,
    /// which suits its use as a snapshot.
    /// </summary>
    public clsLORVIVIO_INSR_RESULTGREEK_TB Clone(){
      try{
        clsLORVIVIO_INSR_RESULTGREEK_TB p = new clsLORVIVIO_INSR_RESULTGREEK_TB();
        p._CALC_DT = _CALC_DT;
        p._POLICY_ID = _POLICY_ID;
        p._POLICY_TYP = _POLICY_TYP;
        p._OPTION_TYP = _OPTION_TYP;
        p._UNDERLYING_ID = _UNDERLYING_ID;
        p._SEQ = _SEQ;
        p._DELTA = _DELTA;
        p._GAMMA = _GAMMA;
        p._VEGA = _VEGA;
        p._CALCPRICE = _CALCPRICE;
        return p;
      }catch (Exception e){
        throw new Exception(e.Message); 
      }
    }    
    
    /// <summary>
    /// Creates the table with ten fixed-width NChar(10) columns and no key, so rows are told apart
    /// only by comparing every column.
    /// </summary>
    public static int TableCreate(){
      try{
        string sql;
        sql  = "CREATE TABLE LORVIVIO_INSR_RESULTGREEK_TB ( ";
        sql += @" CALC_DT NChar(10),  POLICY_ID NChar(10),  POLICY_TYP NChar(10),  OPTION_TYP NChar(10),  UNDERLYING_ID NChar(10),  SEQ NChar(10),  DELTA NChar(10),  GAMMA NChar(10),  VEGA NChar(10),  CALCPRICE NChar(10)";
        sql += " ) ";
        var command = ConnectionManager.get_dbcommand(sql);
        return  command.ExecuteNonQuery();
      }catch (Exception e){
        throw new Exception(e.Message); 
      }
    }    

    /// <summary>
    /// Same layout as TableCreate but uses Char(10) column types.
    /// </summary>
    public static int TableCreate_MariaDB(){
      try{
        string sql;
        sql  = "CREATE TABLE LORVIVIO_INSR_RESULTGREEK_TB ( ";
        sql += @" CALC_DT Char(10),  POLICY_ID Char(10),  POLICY_TYP Char(10),  OPTION_TYP Char(10),  UNDERLYING_ID Char(10),  SEQ Char(10),  DELTA Char(10),  GAMMA Char(10),  VEGA Char(10),  CALCPRICE Char(10)";
        sql += " ) ";
        var command = ConnectionManager.get_dbcommand(sql);
        return  command.ExecuteNonQuery();
      }catch (Exception e){
        throw new Exception(e.Message); 
      }
    }    
    
    /// <summary>
    /// Drops the table and all its rows; TableCreate must run again before any other method here
    /// can work.
    /// </summary>
    public static int TableDelete(){
      try{
        string sql;
        sql =  "DROP TABLE LORVIVIO_INSR_RESULTGREEK_TB";
        var command = ConnectionManager.get_dbcommand(sql);
        return command.ExecuteNonQuery();
      }catch (Exception e){
        throw new Exception(e.Message); 
      }
    }    
    #endregion
	}
}	
