using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.ComponentModel;

namespace DatabaseLayer
{
	/// <summary>
	/// Class clsMAST_LEGINFO_VANILLA_FLOATING_TB.
	/// </summary>
	public class clsMAST_LEGINFO_VANILLA_FLOATING_TB: INotifyPropertyChanged
	{
		public event PropertyChangedEventHandler PropertyChanged;
  		
		/// <summary>
		/// Only the property setters raise this. SelectOwn, Create and Clone write the fields
		/// directly and raise nothing.
		/// </summary>
		protected void RaisePropertyChangedEvent(string propertyName)
		{
			if(PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		#region "Connection"
		public static SqlConnection SqlConnection_ { get; set; }
		
		public static SqlTransaction SqlTransaction_ { get; set; }
		#endregion
		
		#region "Fields"
		private string _INSTRUMENT_ID;
		
		private bool _INSTRUMENT_IDSelectFlag;
		
		private int _LEG_TYP;
		
		private bool _LEG_TYPSelectFlag;
		
		private double _NOTIONAL;
		
		private bool _NOTIONALSelectFlag;
		
		private string _CURR;
		
		private bool _CURRSelectFlag;
		
		private string _EFFECTIVE_DT;
		
		private bool _EFFECTIVE_DTSelectFlag;
		
		private string _MATURITY_DT;
		
		private bool _MATURITY_DTSelectFlag;
		
		private string _LEG_TENOR;
		
		private bool _LEG_TENORSelectFlag;
		
		private string _FIXING_INDEX_CD;
		
		private bool _FIXING_INDEX_CDSelectFlag;
		
		private double _GREARING;
		
		private bool _GREARINGSelectFlag;
		
		private double _SPREAD;
		
		private bool _SPREADSelectFlag;
		
		private double _CAP;
		
		private bool _CAPSelectFlag;
		
		private double _FLOOR;
		
		private bool _FLOORSelectFlag;
		
		private int _INARREAR;
		
		private bool _INARREARSelectFlag;
		
		// Values last loaded or saved; Update finds the stored row by them.
		private clsMAST_LEGINFO_VANILLA_FLOATING_TB _original;
		#endregion

		#region "Properties"
		public string INSTRUMENT_ID
		{
			get
			{
				return _INSTRUMENT_ID;
			} 
			set
			{
  				// Any assignment, even of a default value, turns this field into a Select filter.
  				// Only the setters set the flags, and nothing shown clears them.
  				_INSTRUMENT_IDSelectFlag=true;
				_INSTRUMENT_ID=value; 
				RaisePropertyChangedEvent("INSTRUMENT_ID");
			} 
		}
		
		public int LEG_TYP
		{
			get
			{
				return _LEG_TYP;
			} 
			set
			{
  				_LEG_TYPSelectFlag=true;
				_LEG_TYP=value; 
				RaisePropertyChangedEvent("LEG_TYP");
			} 
		}
		
		public double NOTIONAL
		{
			get
			{
				return _NOTIONAL;
			} 
			set
			{
  				_NOTIONALSelectFlag=true;
				_NOTIONAL=value; 
				RaisePropertyChangedEvent("NOTIONAL");
			} 
		}
		
		public string CURR
		{
			get
			{
				return _CURR;
			} 
			set
			{
  				_CURRSelectFlag=true;
				_CURR=value; 
				RaisePropertyChangedEvent("CURR");
			} 
		}
		
		public string EFFECTIVE_DT
		{
			get
			{
				return _EFFECTIVE_DT;
			} 
			set
			{
  				_EFFECTIVE_DTSelectFlag=true;
				_EFFECTIVE_DT=value; 
				RaisePropertyChangedEvent("EFFECTIVE_DT");
			} 
		}
		
		public string MATURITY_DT
		{
			get
			{
				return _MATURITY_DT;
			} 
			set
			{
  				_MATURITY_DTSelectFlag=true;
				_MATURITY_DT=value; 
				RaisePropertyChangedEvent("MATURITY_DT");
			} 
		}
		
		public string LEG_TENOR
		{
			get
			{
				return _LEG_TENOR;
			} 
			set
			{
  				_LEG_TENORSelectFlag=true;
				_LEG_TENOR=value; 
				RaisePropertyChangedEvent("LEG_TENOR");
			} 
		}
		
		public string FIXING_INDEX_CD
		{
			get
			{
				return _FIXING_INDEX_CD;
			} 
			set
			{
  				_FIXING_INDEX_CDSelectFlag=true;
				_FIXING_INDEX_CD=value; 
				RaisePropertyChangedEvent("FIXING_INDEX_CD");
			} 
		}
		
		public double GREARING
		{
			get
			{
				return _GREARING;
			} 
			set
			{
  				_GREARINGSelectFlag=true;
				_GREARING=value; 
				RaisePropertyChangedEvent("GREARING");
			} 
		}
		
		public double SPREAD
		{
			get
			{
				return _SPREAD;
			} 
			set
			{
  				_SPREADSelectFlag=true;
				_SPREAD=value; 
				RaisePropertyChangedEvent("SPREAD");
			} 
		}
		
		public double CAP
		{
			get
			{
				return _CAP;
			} 
			set
			{
  				_CAPSelectFlag=true;
				_CAP=value; 
				RaisePropertyChangedEvent("CAP");
			} 
		}
		
		public double FLOOR
		{
			get
			{
				return _FLOOR;
			} 
			set
			{
  				_FLOORSelectFlag=true;
				_FLOOR=value; 
				RaisePropertyChangedEvent("FLOOR");
			} 
		}
		
		public int INARREAR
		{
			get
			{
				return _INARREAR;
			} 
			set
			{
  				_INARREARSelectFlag=true;
				_INARREAR=value; 
				RaisePropertyChangedEvent("INARREAR");
			} 
		}
		
  		public string QuaryLog_ { get; set;} //Quary Log
		#endregion
		
		#region "Methods"
		
		private static void AddParameter(IDbCommand dbCommand, string name, object value)
		{
			IDbDataParameter parameter=dbCommand.CreateParameter();
			parameter.ParameterName=name;
			// A null value is sent as an empty string, so a null string field is stored and
			// compared as '' rather than NULL.
			parameter.Value=value ?? string.Empty;
			dbCommand.Parameters.Add(parameter);
		}
		
		private void AddSelectParameters(IDbCommand dbCommand)
		{
			 // The flag tests must stay the same as the WHERE clauses in Select and SelectOwn, so
			 // that each @name in the query text has a parameter and no parameter is unused.
			 if(_INSTRUMENT_IDSelectFlag==true) AddParameter(dbCommand, "@INSTRUMENT_ID", _INSTRUMENT_ID);
			 if(_LEG_TYPSelectFlag==true) AddParameter(dbCommand, "@LEG_TYP", _LEG_TYP);
			 if(_NOTIONALSelectFlag==true) AddParameter(dbCommand, "@NOTIONAL", _NOTIONAL);
			 if(_CURRSelectFlag==true) AddParameter(dbCommand, "@CURR", _CURR);
			 if(_EFFECTIVE_DTSelectFlag==true) AddParameter(dbCommand, "@EFFECTIVE_DT", _EFFECTIVE_DT);
			 if(_MATURITY_DTSelectFlag==true) AddParameter(dbCommand, "@MATURITY_DT", _MATURITY_DT);
			 if(_LEG_TENORSelectFlag==true) AddParameter(dbCommand, "@LEG_TENOR", _LEG_TENOR);
			 if(_FIXING_INDEX_CDSelectFlag==true) AddParameter(dbCommand, "@FIXING_INDEX_CD", _FIXING_INDEX_CD);
			 if(_GREARINGSelectFlag==true) AddParameter(dbCommand, "@GREARING", _GREARING);
			 if(_SPREADSelectFlag==true) AddParameter(dbCommand, "@SPREAD", _SPREAD);
			 if(_CAPSelectFlag==true) AddParameter(dbCommand, "@CAP", _CAP);
			 if(_FLOORSelectFlag==true) AddParameter(dbCommand, "@FLOOR", _FLOOR);
			 if(_INARREARSelectFlag==true) AddParameter(dbCommand, "@INARREAR", _INARREAR);
		}
		
		private void AddFieldParameters(IDbCommand dbCommand)
		{
			 AddParameter(dbCommand, "@INSTRUMENT_ID", INSTRUMENT_ID);
			 AddParameter(dbCommand, "@LEG_TYP", LEG_TYP);
			 AddParameter(dbCommand, "@NOTIONAL", NOTIONAL);
			 AddParameter(dbCommand, "@CURR", CURR);
			 AddParameter(dbCommand, "@EFFECTIVE_DT", EFFECTIVE_DT);
			 AddParameter(dbCommand, "@MATURITY_DT", MATURITY_DT);
			 AddParameter(dbCommand, "@LEG_TENOR", LEG_TENOR);
			 AddParameter(dbCommand, "@FIXING_INDEX_CD", FIXING_INDEX_CD);
			 AddParameter(dbCommand, "@GREARING", GREARING);
			 AddParameter(dbCommand, "@SPREAD", SPREAD);
			 AddParameter(dbCommand, "@CAP", CAP);
			 AddParameter(dbCommand, "@FLOOR", FLOOR);
			 AddParameter(dbCommand, "@INARREAR", INARREAR);
		}
		
		public DataTable Select()
		{
			DataTable dataTable=new DataTable();
			try{
			string query= "SELECT INSTRUMENT_ID,LEG_TYP,"
						  +"NOTIONAL,CURR,EFFECTIVE_DT,"
						  +"MATURITY_DT,LEG_TENOR,FIXING_INDEX_CD,GREARING,"
						  +"SPREAD,CAP,FLOOR,INARREAR FROM MAST_LEGINFO_VANILLA_FLOATING_TB ";
			// With 1=1 every filter can begin with AND. When no flag is set, all rows are
			// returned.
			string where="WHERE 1=1";
			 if(_INSTRUMENT_IDSelectFlag==true)
			 {
			  where=where +" AND INSTRUMENT_ID = @INSTRUMENT_ID";
			  
			 }
			 
			 if(_LEG_TYPSelectFlag==true)
			 {
			  where=where +" AND LEG_TYP = @LEG_TYP";
			  
			 }
			 
			 if(_NOTIONALSelectFlag==true)
			 {
			  where=where +" AND NOTIONAL = @NOTIONAL";
			  
			 }
			 
			 if(_CURRSelectFlag==true)
			 {
			  where=where +" AND CURR = @CURR";
			  
			 }
			 
			 if(_EFFECTIVE_DTSelectFlag==true)
			 {
			  where=where +" AND EFFECTIVE_DT = @EFFECTIVE_DT";
			  
			 }
			 
			 if(_MATURITY_DTSelectFlag==true)
			 {
			  where=where +" AND MATURITY_DT = @MATURITY_DT";
			  
			 }
			 
			 if(_LEG_TENORSelectFlag==true)
			 {
			  where=where +" AND LEG_TENOR = @LEG_TENOR";
			  
			 }
			 
			 if(_FIXING_INDEX_CDSelectFlag==true)
			 {
			  where=where +" AND FIXING_INDEX_CD = @FIXING_INDEX_CD";
			  
			 }
			 
			 if(_GREARINGSelectFlag==true)
			 {
			  where=where +" AND GREARING = @GREARING";
			  
			 }
			 
			 if(_SPREADSelectFlag==true)
			 {
			  where=where +" AND SPREAD = @SPREAD";
			  
			 }
			 
			 if(_CAPSelectFlag==true)
			 {
			  where=where +" AND CAP = @CAP";
			  
			 }
			 
			 if(_FLOORSelectFlag==true)
			 {
			  where=where +" AND FLOOR = @FLOOR";
			  
			 }
			 
			 if(_INARREARSelectFlag==true)
			 {
			  where=where +" AND INARREAR = @INARREAR";
			  
			 }
			DbDataAdapter dataAdapter=ConnectionManager.get_adapter(query+where);
			AddSelectParameters(dataAdapter.SelectCommand);
			dataAdapter.Fill(dataTable);
			
			return dataTable;
			}catch(Exception Exc)
			{
				// Callers receive a plain Exception carrying only the message text; the original
				// exception type and stack are not kept.
				throw new Exception(Exc.Message);
			}
		}
		
		public int SelectOwn()
		{
			DataTable dataTable=new DataTable();
			int count;
			try{
			string query= "SELECT INSTRUMENT_ID,LEG_TYP,"
						  +"NOTIONAL,CURR,EFFECTIVE_DT,"
						  +"MATURITY_DT,LEG_TENOR,FIXING_INDEX_CD,GREARING,"
						  +"SPREAD,CAP,FLOOR,INARREAR FROM MAST_LEGINFO_VANILLA_FLOATING_TB ";
			string where="WHERE 1=1";
			 if(_INSTRUMENT_IDSelectFlag==true)
			 {
			  where=where +" AND INSTRUMENT_ID = @INSTRUMENT_ID";
			  
			 }
			 
			 if(_LEG_TYPSelectFlag==true)
			 {
			  where=where +" AND LEG_TYP = @LEG_TYP";
			  
			 }
			 
			 if(_NOTIONALSelectFlag==true)
			 {
			  where=where +" AND NOTIONAL = @NOTIONAL";
			  
			 }
			 
			 if(_CURRSelectFlag==true)
			 {
			  where=where +" AND CURR = @CURR";
			  
			 }
			 
			 if(_EFFECTIVE_DTSelectFlag==true)
			 {
			  where=where +" AND EFFECTIVE_DT = @EFFECTIVE_DT";
			  
			 }
			 
			 if(_MATURITY_DTSelectFlag==true)
			 {
			  where=where +" AND MATURITY_DT = @MATURITY_DT";
			  
			 }
			 
			 if(_LEG_TENORSelectFlag==true)
			 {
			  where=where +" AND LEG_TENOR = @LEG_TENOR";
			  
			 }
			 
			 if(_FIXING_INDEX_CDSelectFlag==true)
			 {
			  where=where +" AND FIXING_INDEX_CD = @FIXING_INDEX_CD";
			  
			 }
			 
			 if(_GREARINGSelectFlag==true)
			 {
			  where=where +" AND GREARING = @GREARING";
			  
			 }
			 
			 if(_SPREADSelectFlag==true)
			 {
			  where=where +" AND SPREAD = @SPREAD";
			  
			 }
			 
			 if(_CAPSelectFlag==true)
			 {
			  where=where +" AND CAP = @CAP";
			  
			 }
			 
			 if(_FLOORSelectFlag==true)
			 {
			  where=where +" AND FLOOR = @FLOOR";
			  
			 }
			 
			 if(_INARREARSelectFlag==true)
			 {
			  where=where +" AND INARREAR = @INARREAR";
			  
			 }
			DbDataAdapter dataAdapter=ConnectionManager.get_adapter(query+where);
			AddSelectParameters(dataAdapter.SelectCommand);
			dataAdapter.Fill(dataTable);
			// With several matching rows the fields end up holding the last row, and the returned
			// count tells the caller the match was not unique. With no rows, the fields and the
			// snapshot are left unchanged and the result is 0.
			foreach(DataRow dataRow in dataTable.Select())
			{
			 	// Backing fields are written directly, so loading neither raises PropertyChanged
			 	// nor adds filters. The indexes follow the column order of the SELECT list.
			 	_INSTRUMENT_ID=Convert.ToString(dataRow[0]);
			 	_LEG_TYP=Convert.ToInt32(dataRow[1]);
			 	_NOTIONAL=Convert.ToDouble(dataRow[2]);
			 	_CURR=Convert.ToString(dataRow[3]);
			 	_EFFECTIVE_DT=Convert.ToString(dataRow[4]);
			 	_MATURITY_DT=Convert.ToString(dataRow[5]);
			 	_LEG_TENOR=Convert.ToString(dataRow[6]);
			 	_FIXING_INDEX_CD=Convert.ToString(dataRow[7]);
			 	_GREARING=Convert.ToDouble(dataRow[8]);
			 	_SPREAD=Convert.ToDouble(dataRow[9]);
			 	_CAP=Convert.ToDouble(dataRow[10]);
			 	_FLOOR=Convert.ToDouble(dataRow[11]);
			 	_INARREAR=Convert.ToInt32(dataRow[12]);
			 	// The snapshot is what Update later uses to find this row.
			 	_original=Clone();
			}
			count=dataTable.Rows.Count;
			return count;
			}catch(Exception Exc)
			{
				throw new Exception(Exc.Message);
			}
		}
		
		public bool Insert()
		{
			try{
			string query="INSERT INTO MAST_LEGINFO_VANILLA_FLOATING_TB ( "
						  +"INSTRUMENT_ID,LEG_TYP,"
						  +"NOTIONAL,CURR,EFFECTIVE_DT,MATURITY_DT,"
						  +"LEG_TENOR,FIXING_INDEX_CD,GREARING,"
						  +"SPREAD,CAP,FLOOR,INARREAR"
			+" ) VALUES ( "
						  +"@INSTRUMENT_ID,@LEG_TYP,"
						  +"@NOTIONAL,@CURR,@EFFECTIVE_DT,@MATURITY_DT,"
						  +"@LEG_TENOR,@FIXING_INDEX_CD,@GREARING,"
						  +"@SPREAD,@CAP,@FLOOR,@INARREAR ) ";
						IDbCommand dbCommand=ConnectionManager.get_dbcommand(query);
			AddFieldParameters(dbCommand);
			dbCommand.ExecuteNonQuery();
			// The snapshot is taken after a successful insert, so a later Update finds the
			// inserted row.
			_original=Clone();
			return true;
			}catch(Exception Exc)
			{
				throw new Exception(Exc.Message);
			}
		}
		
		public bool InsertFromText(string line,char delimiter)
		{
			try
			{
			  // Fewer than 13 fields throws, and extra fields are ignored. The numbers are parsed
			  // with the current culture.
			  string[] fields=line.Split(delimiter);
			  
			  // Assigning through the properties sets every select flag, so a later Select on this
			  // object filters on all thirteen values.
			  INSTRUMENT_ID=fields[ 0 ];
						  
			  LEG_TYP=Convert.ToInt32(fields[ 1 ]);
						  
			  NOTIONAL=Convert.ToDouble(fields[ 2 ]);
						  
			  CURR=fields[ 3 ];
						  
			  EFFECTIVE_DT=fields[ 4 ];
						  
			  MATURITY_DT=fields[ 5 ];
						  
			  LEG_TENOR=fields[ 6 ];
						  
			  FIXING_INDEX_CD=fields[ 7 ];
						  
			  GREARING=Convert.ToDouble(fields[ 8 ]);
						  
			  SPREAD=Convert.ToDouble(fields[ 9 ]);
						  
			  CAP=Convert.ToDouble(fields[ 10 ]);
						  
			  FLOOR=Convert.ToDouble(fields[ 11 ]);
						  
			  INARREAR=Convert.ToInt32(fields[ 12 ]);
			
			// A failed insert surfaces as an exception, so reaching the next line means the row
			// was written.
			Insert();
			return true;
			}
			catch(Exception Exc) 
			{
				throw new Exception(Exc.Message);
			}
		}
		
		public int Update()
		{
			try{
			// Every column is rewritten from the current values, INSTRUMENT_ID included. The row
			// is found by all thirteen snapshot values, so a row changed elsewhere since loading
			// gives a result of zero.
			string query="UPDATE MAST_LEGINFO_VANILLA_FLOATING_TB SET "
						  +"INSTRUMENT_ID = @INSTRUMENT_ID,"
						  +"LEG_TYP = @LEG_TYP,"
						  +"NOTIONAL = @NOTIONAL,"
						  +"CURR = @CURR,"
						  +"EFFECTIVE_DT = @EFFECTIVE_DT,"
						  +"MATURITY_DT = @MATURITY_DT,"
						  +"LEG_TENOR = @LEG_TENOR,"
						  +"FIXING_INDEX_CD = @FIXING_INDEX_CD,"
						  +"GREARING = @GREARING,"
						  +"SPREAD = @SPREAD,"
						  +"CAP = @CAP,"
						  +"FLOOR = @FLOOR,"
						  +"INARREAR = @INARREAR"
			+" WHERE "
						  +"INSTRUMENT_ID = @ORG_INSTRUMENT_ID AND "
						  +"LEG_TYP = @ORG_LEG_TYP AND "
						  +"NOTIONAL = @ORG_NOTIONAL AND "
						  +"CURR = @ORG_CURR AND "
						  +"EFFECTIVE_DT = @ORG_EFFECTIVE_DT AND "
						  +"MATURITY_DT = @ORG_MATURITY_DT AND "
						  +"LEG_TENOR = @ORG_LEG_TENOR AND "
						  +"FIXING_INDEX_CD = @ORG_FIXING_INDEX_CD AND "
						  +"GREARING = @ORG_GREARING AND "
						  +"SPREAD = @ORG_SPREAD AND "
						  +"CAP = @ORG_CAP AND "
						  +"FLOOR = @ORG_FLOOR AND "
						  +"INARREAR = @ORG_INARREAR  "
						  ;
						IDbCommand dbCommand=ConnectionManager.get_dbcommand(query);
			AddFieldParameters(dbCommand);
			// If the object was never loaded or saved, the current values stand in for the
			// originals, so the statement only matches rows that already hold every current value.
			clsMAST_LEGINFO_VANILLA_FLOATING_TB org=_original ?? this;
			AddParameter(dbCommand, "@ORG_INSTRUMENT_ID", org.INSTRUMENT_ID);
			AddParameter(dbCommand, "@ORG_LEG_TYP", org.LEG_TYP);
			AddParameter(dbCommand, "@ORG_NOTIONAL", org.NOTIONAL);
			AddParameter(dbCommand, "@ORG_CURR", org.CURR);
			AddParameter(dbCommand, "@ORG_EFFECTIVE_DT", org.EFFECTIVE_DT);
			AddParameter(dbCommand, "@ORG_MATURITY_DT", org.MATURITY_DT);
			AddParameter(dbCommand, "@ORG_LEG_TENOR", org.LEG_TENOR);
			AddParameter(dbCommand, "@ORG_FIXING_INDEX_CD", org.FIXING_INDEX_CD);
			AddParameter(dbCommand, "@ORG_GREARING", org.GREARING);
			AddParameter(dbCommand, "@ORG_SPREAD", org.SPREAD);
			AddParameter(dbCommand, "@ORG_CAP", org.CAP);
			AddParameter(dbCommand, "@ORG_FLOOR", org.FLOOR);
			AddParameter(dbCommand, "@ORG_INARREAR", org.INARREAR);
			int recordAffected=dbCommand.ExecuteNonQuery();
			// The snapshot is refreshed only when a row changed. On zero rows the old snapshot
			// stays, so a retry still targets the same stored row. For example, after loading a
			// leg with SPREAD 0.5 and setting SPREAD to 0.75, the WHERE matches SPREAD = 0.5 and
			// the SET writes 0.75.
			if(recordAffected>0) _original=Clone();
			return recordAffected;
			}catch(Exception Exc)
			{
				throw new Exception(Exc.Message);
			}
		}
		
		/// <summary>
		/// Rows are matched by the current values, not the snapshot, so edits not yet saved change
		/// which row is removed. All duplicate rows holding these values are removed, and true is
		/// returned even when nothing matched.
		/// </summary>
		public bool Delete()
		{
			try
			{
			string query="DELETE FROM MAST_LEGINFO_VANILLA_FLOATING_TB"
						  +" WHERE "
						  +"INSTRUMENT_ID = @INSTRUMENT_ID AND "
						  +"LEG_TYP = @LEG_TYP AND "
						  +"NOTIONAL = @NOTIONAL AND "
						  +"CURR = @CURR AND "
						  +"EFFECTIVE_DT = @EFFECTIVE_DT AND "
						  +"MATURITY_DT = @MATURITY_DT AND "
						  +"LEG_TENOR = @LEG_TENOR AND "
						  +"FIXING_INDEX_CD = @FIXING_INDEX_CD AND "
						  +"GREARING = @GREARING AND "
						  +"SPREAD = @SPREAD AND "
						  +"CAP = @CAP AND "
						  +"FLOOR = @FLOOR AND "
						  +"INARREAR = @INARREAR  "
						  ;
						IDbCommand dbCommand=ConnectionManager.get_dbcommand(query);
			AddFieldParameters(dbCommand);
			dbCommand.ExecuteNonQuery();
			return true;
			}catch(Exception Exc)
			{
				throw new Exception(Exc.Message);
			}
		}
		
		/// <summary>
		/// This removes every row but keeps the table.
		/// </summary>
		public static void TableClear()
		{
			try
			{
			string query="DELETE FROM MAST_LEGINFO_VANILLA_FLOATING_TB ";
			IDbCommand dbCommand=ConnectionManager.get_dbcommand(query);
			dbCommand.ExecuteNonQuery();
			}catch(Exception Exc)
			{
				throw new Exception(Exc.Message);
			}
		}
		
		/// <summary>
		/// The row's columns must be in the same order as the SELECT list in Select.
		/// Convert.ToString turns DBNull into an empty string, while the numeric conversions throw
		/// on DBNull.
		/// </summary>
		public static clsMAST_LEGINFO_VANILLA_FLOATING_TB Create(DataRow dr)
		{
			try
			{
			clsMAST_LEGINFO_VANILLA_FLOATING_TB mAST_LEGINFO_VANILLA_FLOATING_TB=new clsMAST_LEGINFO_VANILLA_FLOATING_TB();
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._INSTRUMENT_ID=Convert.ToString(dr[0]);
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._LEG_TYP=Convert.ToInt32(dr[1]);
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._NOTIONAL=Convert.ToDouble(dr[2]);
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._CURR=Convert.ToString(dr[3]);
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._EFFECTIVE_DT=Convert.ToString(dr[4]);
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._MATURITY_DT=Convert.ToString(dr[5]);
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._LEG_TENOR=Convert.ToString(dr[6]);
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._FIXING_INDEX_CD=Convert.ToString(dr[7]);
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._GREARING=Convert.ToDouble(dr[8]);
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._SPREAD=Convert.ToDouble(dr[9]);
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._CAP=Convert.ToDouble(dr[10]);
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._FLOOR=Convert.ToDouble(dr[11]);
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._INARREAR=Convert.ToInt32(dr[12]);
			 	// The snapshot lets an object built from a table row be updated in place.
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._original=mAST_LEGINFO_VANILLA_FLOATING_TB.Clone();
			
			return mAST_LEGINFO_VANILLA_FLOATING_TB;
			}catch(Exception Exc)
			{
				throw new Exception(Exc.Message);
			}
		}
		
		/// <summary>
		/// Only the thirteen values are copied. The select flags, the snapshot and event
		/// subscribers are not, so a Select on the copy applies no filters.
		/// </summary>
		public clsMAST_LEGINFO_VANILLA_FLOATING_TB Clone()
		{
			try
			{
			clsMAST_LEGINFO_VANILLA_FLOATING_TB mAST_LEGINFO_VANILLA_FLOATING_TB=new clsMAST_LEGINFO_VANILLA_FLOATING_TB();
			
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._INSTRUMENT_ID=_INSTRUMENT_ID;
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._LEG_TYP=_LEG_TYP;
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._NOTIONAL=_NOTIONAL;
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._CURR=_CURR;
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._EFFECTIVE_DT=_EFFECTIVE_DT;
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._MATURITY_DT=_MATURITY_DT;
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._LEG_TENOR=_LEG_TENOR;
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._FIXING_INDEX_CD=_FIXING_INDEX_CD;
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._GREARING=_GREARING;
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._SPREAD=_SPREAD;
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._CAP=_CAP;
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._FLOOR=_FLOOR;
			 	mAST_LEGINFO_VANILLA_FLOATING_TB._INARREAR=_INARREAR;
			
			return mAST_LEGINFO_VANILLA_FLOATING_TB;
			}catch(Exception Exc)
			{
				throw new Exception(Exc.Message);
			}
		}
         /// <summary>
         /// No key or unique constraint is declared, so identical legs can coexist; Update and
         /// Delete then act on all of them. The date and tenor columns are fixed-width
         /// eight-character fields.
         /// </summary>
         public static int TableCreate()
        {
            try
            {

                // Prepare SQL Cmd for creating the table
                string VSQL = "CREATE TABLE MAST_LEGINFO_VANILLA_FLOATING_TB (";
                VSQL = VSQL + "  INSTRUMENT_ID NVarChar(14),";
                VSQL = VSQL + "  LEG_TYP Int,";
                VSQL = VSQL + "  NOTIONAL Float,";
                VSQL = VSQL + "  CURR NVarChar(4),";
                VSQL = VSQL + "  EFFECTIVE_DT NChar(8),";
                VSQL = VSQL + "  MATURITY_DT NChar(8),";
                VSQL = VSQL + "  LEG_TENOR NChar(8),";
                VSQL = VSQL + "  FIXING_INDEX_CD NVarChar(12),";
                VSQL = VSQL + "  GREARING Float,";
                VSQL = VSQL + "  SPREAD Float,";
                VSQL = VSQL + "  CAP Float,";
                VSQL = VSQL + "  FLOOR Float,";
                VSQL = VSQL + "  INARREAR Int ";
                VSQL = VSQL + ") ";
              


                // Set up to execute the CMD (network)
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(VSQL);

                // Execute the CMD and return the result
                return dbcmd.ExecuteNonQuery();

            }
            catch (Exception Exc)
            {
                // Wrap any error we got and pass it up the chain as a new exception
                throw new Exception(Exc.Message);
            }

        }
        
        /// <summary>
        /// This matches TableCreate except for Char in place of NChar on the three fixed-width
        /// columns.
        /// </summary>
        public static int TableCreate_MariaDB()
        {
            try
            {

                // Prepare SQL Cmd for creating the table
                string VSQL = "CREATE TABLE MAST_LEGINFO_VANILLA_FLOATING_TB (";
                VSQL = VSQL + "  INSTRUMENT_ID NVarChar(14),";
                VSQL = VSQL + "  LEG_TYP Int,";
                VSQL = VSQL + "  NOTIONAL Float,";
                VSQL = VSQL + "  CURR NVarChar(4),";
                VSQL = VSQL + "  EFFECTIVE_DT Char(8),";
                VSQL = VSQL + "  MATURITY_DT Char(8),";
                VSQL = VSQL + "  LEG_TENOR Char(8),";
                VSQL = VSQL + "  FIXING_INDEX_CD NVarChar(12),";
                VSQL = VSQL + "  GREARING Float,";
                VSQL = VSQL + "  SPREAD Float,";
                VSQL = VSQL + "  CAP Float,";
                VSQL = VSQL + "  FLOOR Float,";
                VSQL = VSQL + "  INARREAR Int ";
                VSQL = VSQL + ") ";

                // Set up to execute the CMD (network)
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(VSQL);
                
                // Execute the CMD and return the result
                return dbcmd.ExecuteNonQuery();

            }
            catch (Exception Exc)
            {
                // Wrap any error we got and pass it up the chain as a new exception
                throw new Exception(Exc.Message);
            }

        }
        /// <summary>
        /// This drops the table itself, so TableCreate must run again before any other method here.
        /// </summary>
        public static int TableDelete()
        {
            try
            {

                // Prepare SQL Cmd for dropping the table
                string VSQL = "DROP TABLE MAST_LEGINFO_VANILLA_FLOATING_TB";

                // Set up to execute the CMD (network)
                IDbCommand dbcmd = ConnectionManager.get_dbcommand(VSQL);

                // Execute the CMD and return the result
                return dbcmd.ExecuteNonQuery();

            }
            catch (Exception Exc)
            {
                // Wrap any error we got and pass it up the chain as a new exception
                throw new Exception(Exc.Message);
            }

        }

		/// <summary>
		/// This removes every leg with this instrument ID, whatever the other values. The object's
		/// own fields and snapshot play no part.
		/// </summary>
		public bool DeleteInst(string instID)
		{
			try
			{
				string query="DELETE FROM MAST_LEGINFO_VANILLA_FLOATING_TB"
							 +" WHERE "
							 +"INSTRUMENT_ID = @INSTRUMENT_ID "
							;
				IDbCommand dbCommand=ConnectionManager.get_dbcommand(query);
				AddParameter(dbCommand, "@INSTRUMENT_ID", instID);
				dbCommand.ExecuteNonQuery();
				return true;
			}
			catch(Exception Exc)
			{
				throw new Exception(Exc.Message);
			}
		}
		#endregion
	}
}
