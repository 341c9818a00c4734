/*
 * Maps rows of the HDAT_MARKETDATA_TB table (a date text, an index code and three numbers LAST,
 * LOW, HIGH) to an object and runs that table's SQL through commands and adapters obtained from
 * ConnectionManager. Each property setter marks its column as chosen, and Select and SelectOwn
 * turn exactly the chosen columns into equality filters with bound parameters. SelectOwn, Create,
 * Insert and a successful Update store a copy of the values in _original, which Update then uses
 * to find the stored row while SET writes the current values. Static members create, clear, drop
 * and seed the table, and the seed feeds comma-separated lines through InsertFromText. Every
 * method catches any exception and rethrows a plain Exception carrying only the message, so
 * callers cannot catch by the original exception type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Globalization;

namespace DatabaseLayer
{
	/// <summary>
	/// An instance is bound to a stored row only after SelectOwn, Create, Insert or a successful
	/// Update has filled _original. A freshly constructed object has none, so Update then matches
	/// on the object's own current values.
	/// </summary>
	public class clsHDAT_MARKETDATA_TB : INotifyPropertyChanged
	{
		#region "  Property  "

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Only the property setters call this. SelectOwn, Create and Clone write the backing
		/// fields directly, so they raise no event and set no select flag.
		/// </summary>
		protected void RaisePropertyChangedEvent(string propertyName)
		{
			if (this.PropertyChanged != null)
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        public static SqlConnection SqlConnection_ { get; set; }

        public static SqlTransaction SqlTransaction_ { get; set; }


		private string _REF_DT;
		/// <summary>
		/// Each ...SelectFlag turns true on the first assignment through its property, and no code
		/// here sets it back to false. A column assigned once therefore stays a filter in Select
		/// and SelectOwn for the rest of the object's life, even if it is assigned null.
		/// </summary>
		private bool _REF_DTSelectFlag;

		private string _INDEX_CD;
		private bool _INDEX_CDSelectFlag;

		private double _LAST;
		private bool _LASTSelectFlag;

		private double _LOW;
		private bool _LOWSelectFlag;

		private double _HIGH;
		private bool _HIGHSelectFlag;

		// Values as last read from or written to the table; Update finds the stored row by them.
		private clsHDAT_MARKETDATA_TB _original;


		/// <summary>
		/// Holds the date as eight-character yyyyMMdd text: SelectMaxDate parses it with that
		/// format, SelectDates builds its bounds with it, and TableCreate sizes the column to eight
		/// characters.
		/// </summary>
		public string REF_DT
		{
			get { return _REF_DT; }
			set
			{
				_REF_DTSelectFlag = true;
				_REF_DT = value;
				RaisePropertyChangedEvent("REF_DT");
			}
		}

		/// <summary>
		/// Codes may be up to twelve characters, the width TableCreate gives the column.
		/// </summary>
		public string INDEX_CD
		{
			get { return _INDEX_CD; }
			set
			{
				_INDEX_CDSelectFlag = true;
				_INDEX_CD = value;
				RaisePropertyChangedEvent("INDEX_CD");
			}
		}

		/// <summary>
		/// LAST, LOW and HIGH become equality conditions in Select, Update and Delete, so a filter
		/// only finds a row whose stored float equals the value exactly.
		/// </summary>
		public double LAST
		{
			get { return _LAST; }
			set
			{
				_LASTSelectFlag = true;
				_LAST = value;
				RaisePropertyChangedEvent("LAST");
			}
		}

		public double LOW
		{
			get { return _LOW; }
			set
			{
				_LOWSelectFlag = true;
				_LOW = value;
				RaisePropertyChangedEvent("LOW");
			}
		}

		public double HIGH
		{
			get { return _HIGH; }
			set
			{
				_HIGHSelectFlag = true;
				_HIGH = value;
				RaisePropertyChangedEvent("HIGH");
			}
		}



        /// <summary>
    /// SQL 쿼리 로그.  디버깅용
    /// </summary>
        public string QuaryLog_ { get; set; }

		#endregion
		#region  "  Method  "

		/// <summary>
		/// A null value is bound as an empty string, so a null property filters on or writes ''
		/// rather than SQL NULL. The name must carry the @ prefix used by the placeholders in each
		/// query text.
		/// </summary>
		private static void AddParameter(IDbCommand cmd, string name, object value)
		{
			var parameter = cmd.CreateParameter();
			parameter.ParameterName = name;
			parameter.Value = value ?? string.Empty;
			cmd.Parameters.Add(parameter);
		}

		private void AddSelectParameters(IDbCommand cmd)
		{
			if (_REF_DTSelectFlag)
			{
				AddParameter(cmd, "@REF_DT", _REF_DT);
			}
			if (_INDEX_CDSelectFlag)
			{
				AddParameter(cmd, "@INDEX_CD", _INDEX_CD);
			}
			if (_LASTSelectFlag)
			{
				AddParameter(cmd, "@LAST", _LAST);
			}
			if (_LOWSelectFlag)
			{
				AddParameter(cmd, "@LOW", _LOW);
			}
			if (_HIGHSelectFlag)
			{
				AddParameter(cmd, "@HIGH", _HIGH);
			}
		}

		/// <summary>
		/// Binds all five columns whatever the flags say, reading through the getters. Insert,
		/// Update and Delete use it, since their statements name all five placeholders.
		/// </summary>
		private void AddAllParameters(IDbCommand cmd)
		{
			AddParameter(cmd, "@REF_DT", this.REF_DT);
			AddParameter(cmd, "@INDEX_CD", this.INDEX_CD);
			AddParameter(cmd, "@LAST", this.LAST);
			AddParameter(cmd, "@LOW", this.LOW);
			AddParameter(cmd, "@HIGH", this.HIGH);
		}

		/// <summary>
		/// Returns every matching row as a new DataTable and leaves the object's fields untouched.
		/// With no flags set, the text is just WHERE 1=1 and the whole table comes back.
		/// </summary>
		public System.Data.DataTable Select()
		{
			DataTable dt = new DataTable();
			try
			{
				string selectQuery = "SELECT REF_DT,INDEX_CD,LAST,LOW,HIGH FROM HDAT_MARKETDATA_TB ";
				// Starting from 1=1 lets each flagged column be appended with AND without tracking
				// whether it is the first condition. Example: INDEX_CD and LAST set gives WHERE
				// 1=1 AND INDEX_CD = @INDEX_CD AND LAST = @LAST.
				string whereString = "WHERE 1=1";

				if (_REF_DTSelectFlag)
				{
					whereString = whereString + " AND REF_DT = @REF_DT";
				}
				if (_INDEX_CDSelectFlag)
				{
					whereString = whereString + " AND INDEX_CD = @INDEX_CD";
				}
				if (_LASTSelectFlag)
				{
					whereString = whereString + " AND LAST = @LAST";
				}
				if (_LOWSelectFlag)
				{
					whereString = whereString + " AND LOW = @LOW";
				}
				if (_HIGHSelectFlag)
				{
					whereString = whereString + " AND HIGH = @HIGH";
				}

				// The full query text is passed when the adapter is obtained, and parameters are
				// then added to its SelectCommand before Fill runs it.
				var da = ConnectionManager.get_adapter(selectQuery + whereString);
				AddSelectParameters(da.SelectCommand);
				da.Fill(dt);
				return dt;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// 레코드가 하나만 리턴 되리라 '가정'한 상태로 개체 자신의 각 property(필드)에 값을 설정한다(세팅=일종의 개체화).즉 개체화 가능.
		/// 리턴값은 '실제로' 리턴된 레코드의 개수
		/// </summary>
		/// <returns></returns>
		public int SelectOwn()
		{
			// Builds the same filtered query as Select but copies the result into this object
			// instead of returning it.
			DataTable dt = new DataTable();
			try
			{

				string selectQuery = "SELECT REF_DT,INDEX_CD,LAST,LOW,HIGH FROM HDAT_MARKETDATA_TB ";
				string whereString = "WHERE 1=1";

				if (_REF_DTSelectFlag)
				{
					whereString = whereString + " AND REF_DT = @REF_DT";
				}
				if (_INDEX_CDSelectFlag)
				{
					whereString = whereString + " AND INDEX_CD = @INDEX_CD";
				}
				if (_LASTSelectFlag)
				{
					whereString = whereString + " AND LAST = @LAST";
				}
				if (_LOWSelectFlag)
				{
					whereString = whereString + " AND LOW = @LOW";
				}
				if (_HIGHSelectFlag)
				{
					whereString = whereString + " AND HIGH = @HIGH";
				}

				var da = ConnectionManager.get_adapter(selectQuery + whereString);
				AddSelectParameters(da.SelectCommand);
				da.Fill(dt);
				foreach (DataRow row in dt.Select())
				{
					_REF_DT = Convert.ToString(row[0]);
					_INDEX_CD = Convert.ToString(row[1]);
					_LAST = Convert.ToDouble(row[2]);
					_LOW = Convert.ToDouble(row[3]);
					_HIGH = Convert.ToDouble(row[4]);
					// Clone copies only the five values, so _original carries no flags and no
					// _original of its own.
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
		/// Returns true whenever the statement runs without an exception; a failure reaches the
		/// caller only as the rethrown Exception.
		/// </summary>
		public bool Insert()
		{
			try
			{

				string selectQuery = "INSERT INTO HDAT_MARKETDATA_TB ( REF_DT,INDEX_CD,LAST,LOW,HIGH ) VALUES ( @REF_DT,@INDEX_CD,@LAST,@LOW,@HIGH ) ";

				var cmd = ConnectionManager.get_dbcommand(selectQuery);
				AddAllParameters(cmd);
				cmd.ExecuteNonQuery();
				// Storing _original here makes a later Update on this same object look for the row
				// just inserted.
				_original = Clone();

				return true;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// "1234;2451;13.351;....." 같은 라인(문자열)을 delimiter를 구분자로 파싱한후
		/// 각 필드 오브젝트 값을 설정하고 Insert
		/// </summary>
		/// <param name="line"></param>
		/// <param name="delimiter"></param>
		/// <returns></returns>
		public bool InsertFromText(string line, char delimiter)
		{
			try
			{
				// Fields are taken by position as REF_DT, INDEX_CD, LAST, LOW, HIGH. Fewer than
				// five fields throws an index error, extra fields are ignored, and no trimming is
				// done, so spaces stay part of the codes. Example: "A,B,1.5,1,2" gives REF_DT "A",
				// INDEX_CD "B", LAST 1.5, LOW 1, HIGH 2.
				var arr = line.Split(delimiter);
				// Assigning through the setters sets all five select flags, so a later Select on
				// this same object filters on all five values.
				REF_DT = arr[0];
				INDEX_CD = arr[1];
				// Parsed with the invariant culture, so the '.' in a value such as 1930.4 is read as
				// a decimal point whatever the current culture.
				LAST = Convert.ToDouble(arr[2], CultureInfo.InvariantCulture);
				LOW = Convert.ToDouble(arr[3], CultureInfo.InvariantCulture);
				HIGH = Convert.ToDouble(arr[4], CultureInfo.InvariantCulture);
				// Insert's return value is ignored; success here means only that no exception was
				// thrown.
				Insert();
				return true;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		/// <summary>
		/// Writes this object's current values over the row found by the recorded original values
		/// and returns the affected row count.
		/// </summary>
		public int Update()
		{
			try
			{

				string updateQuery = "UPDATE HDAT_MARKETDATA_TB SET REF_DT = @REF_DT,INDEX_CD = @INDEX_CD,LAST = @LAST,LOW = @LOW,HIGH = @HIGH WHERE REF_DT = @ORG_REF_DT AND INDEX_CD = @ORG_INDEX_CD AND LAST = @ORG_LAST AND LOW = @ORG_LOW AND HIGH = @ORG_HIGH  ";
		
				var cmd = ConnectionManager.get_dbcommand(updateQuery);
				AddAllParameters(cmd);
				// With no recorded original, the WHERE uses the current values, so only a row
				// already equal to them is matched and rewritten unchanged. Example: SelectOwn
				// reads LAST 100, LAST is set to 110, and Update runs SET LAST = 110 WHERE LAST =
				// 100.
				var original = _original ?? this;
				AddParameter(cmd, "@ORG_REF_DT", original._REF_DT);
				AddParameter(cmd, "@ORG_INDEX_CD", original._INDEX_CD);
				AddParameter(cmd, "@ORG_LAST", original._LAST);
				AddParameter(cmd, "@ORG_LOW", original._LOW);
				AddParameter(cmd, "@ORG_HIGH", original._HIGH);
				// Returns the number of rows the database reports as affected. SET takes the five
				// values of this instance, WHERE the values last read or written, or the current
				// ones when none were.
				int count = cmd.ExecuteNonQuery();
				// On a count of 0, _original is kept so a retry still looks for the old values.
				// Because the table has no key, several identical rows can all match, giving a
				// count above 1, and all of them are rewritten.
				if (count > 0)
				{
					_original = Clone();
				}
				return count;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Matches on the current five values, not on _original, so if a property has changed since
		/// the row was read, this targets rows equal to the changed values. It returns true even
		/// when no row matched, and it leaves _original in place.
		/// </summary>
		public bool Delete()
		{
			try
			{
				
				string deleteQuery = "DELETE FROM HDAT_MARKETDATA_TB WHERE REF_DT = @REF_DT AND INDEX_CD = @INDEX_CD AND LAST = @LAST AND LOW = @LOW AND HIGH = @HIGH  ";

				var cmd = ConnectionManager.get_dbcommand(deleteQuery);
				AddAllParameters(cmd);
				cmd.ExecuteNonQuery();

				return true;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Removes every row but keeps the table, unlike TableDelete, which drops it.
		/// </summary>
		public static void TableClear()
		{
			try
			{

				string deleteQuery = "DELETE FROM HDAT_MARKETDATA_TB ";

				var cmd = ConnectionManager.get_dbcommand(deleteQuery);
				cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Reads the columns by position 0 to 4, so the DataRow must have Select's column order, as
		/// the rows returned by Select do. The select flags stay false, so using the result as a
		/// Select filter returns the whole table. _original is set, so Update on the result targets
		/// this row. A NULL numeric column throws here as it does in SelectOwn.
		/// </summary>
		public static clsHDAT_MARKETDATA_TB Create(DataRow dr)
		{
			try
			{
				var result = new clsHDAT_MARKETDATA_TB();
				result._REF_DT = Convert.ToString(dr[0]);
				result._INDEX_CD = Convert.ToString(dr[1]);
				result._LAST = Convert.ToDouble(dr[2]);
				result._LOW = Convert.ToDouble(dr[3]);
				result._HIGH = Convert.ToDouble(dr[4]);
				result._original = result.Clone();
				return result;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// MemberwiseClone 이용하지 않고 뽑아낸다. 새로 만들기 때문에 속도는 느림
		/// Select 후 리턴값에서 DataRow를 가져와 연속으로 쓸때 활용.
		/// SqlConnection 발행후 연속 처리할 <code>for(int i....)</code> 문 진입전 개체 준비용
		/// </summary>
		/// <returns></returns>
		public clsHDAT_MARKETDATA_TB Clone()
		{
			// The copy gets no event handlers, no select flags and no _original; only the five
			// values are carried over.
			try
			{
				var result = new clsHDAT_MARKETDATA_TB();
				result._REF_DT = this._REF_DT;
				result._INDEX_CD = this._INDEX_CD;
				result._LAST = this._LAST;
				result._LOW = this._LOW;
				result._HIGH = this._HIGH;
				return result;
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// for initial setup
		/// </summary>
		/// <returns></returns>
		public static int TableCreate()
		{
			// The table has no key or unique constraint, so duplicate rows can be inserted, which
			// is why Update and Delete may affect more than one row.
			try
			{

				string createQuery = "CREATE TABLE HDAT_MARKETDATA_TB (  REF_DT NVarChar(8),  INDEX_CD NVarChar(12),  LAST Float,  LOW Float,  HIGH Float ) ";

				var cmd = ConnectionManager.get_dbcommand(createQuery);
				return cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}
		/// <summary>
		/// for initial setup
		/// </summary>
		/// <returns></returns>
		public static int TableCreate_MariaDB()
		{
			// Runs the same CREATE TABLE text as TableCreate.
			try
			{

				string createQuery = "CREATE TABLE HDAT_MARKETDATA_TB (  REF_DT NVarChar(8),  INDEX_CD NVarChar(12),  LAST Float,  LOW Float,  HIGH Float ) ";

				var cmd = ConnectionManager.get_dbcommand(createQuery);
				return cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Drops the table and its data; TableCreate must run again before any other method here
		/// can work.
		/// </summary>
		public static int TableDelete()
		{
			try
			{
				string deleteQuery = "DROP TABLE HDAT_MARKETDATA_TB";

				var cmd = ConnectionManager.get_dbcommand(deleteQuery);
				return cmd.ExecuteNonQuery();
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

        /// <summary>
        /// MAX over the text column gives the latest date because zero-padded yyyyMMdd strings sort
        /// in date order. On an empty table MAX returns one NULL row, Convert.ToString turns it
        /// into an empty string, and ParseExact then throws.
        /// </summary>
        public DateTime SelectMaxDate()
        {
            DataTable dt = new DataTable();
            try
            {
                string selectQuery = "SELECT MAX(REF_DT) FROM HDAT_MARKETDATA_TB ";

                var da = ConnectionManager.get_adapter(selectQuery);
                da.Fill(dt);

                // Parsing with a fixed culture reads the eight digits as a Gregorian date whatever
                // the current culture.
                var oldDateTime = new System.Globalization.CultureInfo("en-US");
                var resultTemp = "";

                foreach (DataRow row in dt.Select())
                {
                    resultTemp = Convert.ToString(row[0]);
                }

                var result = DateTime.ParseExact(resultTemp, "yyyyMMdd", oldDateTime);

                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Removes every row with this code across all dates and ignores the other fields and the
        /// select flags. A null code is bound as '' by AddParameter.
        /// </summary>
        public bool DeleteIndex()
        {
            try
            {

                string deleteQuery = "DELETE FROM HDAT_MARKETDATA_TB WHERE INDEX_CD = @INDEX_CD ";

                var cmd = ConnectionManager.get_dbcommand(deleteQuery);
                AddParameter(cmd, "@INDEX_CD", this.INDEX_CD);
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Removes every row for this date across all codes and ignores the other fields and the
        /// select flags.
        /// </summary>
        public bool DeleteDate()
        {
            try
            {

                string deleteQuery = "DELETE FROM HDAT_MARKETDATA_TB WHERE REF_DT = @REF_DT ";

                var cmd = ConnectionManager.get_dbcommand(deleteQuery);
                AddParameter(cmd, "@REF_DT", this.REF_DT);
                cmd.ExecuteNonQuery();

                return true;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Returns the same maximum as raw text without parsing, so an empty table yields an empty
        /// string instead of an exception.
        /// </summary>
        public string SelectMaxDateSelect()
        {
            DataTable dt = new DataTable();
            try
            {
                string selectQuery = "SELECT MAX(REF_DT) FROM HDAT_MARKETDATA_TB ";

                var da = ConnectionManager.get_adapter(selectQuery);
                da.Fill(dt);
                
                var result = "";

                foreach (DataRow row in dt.Select())
                {
                    result =Convert.ToString(row[0]);
                }
                
                return result;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Uses today's local date as the reference date.
        /// </summary>
        public DataTable SelectIndexListSelect()
        {
            return SelectIndexListSelect(DateTime.Now);
        }
        public DataTable SelectIndexListSelect(DateTime refDate)
        {
            return SelectIndexListSelect(refDate.ToString("yyyyMMdd"));
        }
        /// <summary>
        /// GROUP BY returns each code present on that date once. The argument is bound as given and
        /// is not checked to be in yyyyMMdd form.
        /// </summary>
        public DataTable SelectIndexListSelect(string yyyyMMdd)
        {
            DataTable dt = new DataTable();
            try
            {
                string selectQuery = "SELECT INDEX_CD FROM HDAT_MARKETDATA_TB ";
                string whereString = "WHERE REF_DT = @REF_DT GROUP BY INDEX_CD ";

                var da = ConnectionManager.get_adapter(selectQuery + whereString);
                AddParameter(da.SelectCommand, "@REF_DT", yyyyMMdd);
                da.Fill(dt);

                return dt;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public DataTable SelectDates(string index_cd)
        {
            // The two fixed bounds are far enough apart to act as no date limit, so every stored
            // date for the code is returned.
            return SelectDates(index_cd, new DateTime(1901, 1, 1), new DateTime(2099, 12, 31));
        }
        /// <summary>
        /// The range test compares strings, which matches date order only because both the column
        /// and the bounds are eight-digit yyyyMMdd text. Both ends are inclusive, GROUP BY gives
        /// each date once, and with no ORDER BY the row order is not fixed.
        /// </summary>
        public DataTable SelectDates(string index_cd,DateTime startDate, DateTime endDate)
        {
            DataTable dt = new DataTable();
            try
            {
                string selectQuery = "SELECT REF_DT FROM HDAT_MARKETDATA_TB ";
                string whereString = "WHERE REF_DT >= @START_DT "+
                                        "AND REF_DT <= @END_DT "+
                                        "AND INDEX_CD=@INDEX_CD " +
                                        "GROUP BY REF_DT ";

                var da = ConnectionManager.get_adapter(selectQuery + whereString);
                AddParameter(da.SelectCommand, "@START_DT", startDate.ToString("yyyyMMdd"));
                AddParameter(da.SelectCommand, "@END_DT", endDate.ToString("yyyyMMdd"));
                AddParameter(da.SelectCommand, "@INDEX_CD", index_cd);
                da.Fill(dt); 

                return dt;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Inserts the sample lines as they are and does not clear the table first, so calling it
        /// twice stores each line twice. If one line fails, the rethrown exception stops the loop,
        /// and lines already inserted are not removed by this method.
        /// </summary>
        public static void TableInitialize()
        {
            #region Sample Source

            var list = new List<string>() {
"20151214,KR7094170008,10600,10000,10100",
"20151214,KR7094190006,2900,2800,2820",
"20151214,KR7094360005,10200,9000,9180",
"20151214,KR7094480001,4780,4470,4780",
"20151214,KR7094820008,4630,4530,4600",
"20151214,KR7094840006,19800,18300,19800",
"20151214,KR7094850005,9210,8910,9210",
"20151214,KR7094860004,670,628,635",
"20151214,KR7094940004,10250,9250,10200",
"20151214,KR7094970001,2475,2125,2475",
"20151214,KR7095190005,4900,4600,4815",
"20151214,KR7095270005,18350,15700,18350",
"20151214,KR7095300000,6230,5510,5670",
"20151214,KR7095340006,26650,24800,25300",
"20151214,KR7095500005,5010,4865,5010",
"20151214,KR7095610002,14300,13400,13750",
"20151214,KR7095660007,15450,14550,15100",
"20151214,KR7095700001,80500,77200,80000",
"20151214,KR7095910006,7670,7250,7560",
"20151214,KR7096040001,0,0,0",
"20151214,KR7096240007,12300,11550,12050",
"20151214,KR7096350004,2170,1970,2025",
"20151214,KR7096530001,34850,34100,34800",
"20151214,KR7096610001,6700,6430,6690",
"20151214,KR7096630009,1235,1170,1200",
"20151214,KR7096640008,5380,4960,5360",
"20151214,KR7096690003,12800,10950,11400",
"20151214,KR7096870001,3235,3065,3235",
"20151214,KR7097520001,25000,24150,24400",
"20151214,KR7097780001,2700,2275,2645",
"20151214,KR7097800007,3550,3110,3270",
"20151214,KR7097870000,19950,19150,19700",
"20151214,KR7098120009,6880,6550,6870",
"20151214,KR7098460009,33850,32700,33800",
"20151214,KR7098660004,4600,4015,4170",
"20151214,KR7099190001,31300,29900,30800",
"20151214,KR7099220006,1595,1215,1255",
"20151214,KR7099320004,20350,19850,20100",
"20151214,KR7099410003,3295,2900,3065",
"20151214,KR7099440000,4250,4000,4250",
"20151214,KR7099520009,2265,2010,2225",
"20151214,KR7099660003,2230,2130,2225",
"20151214,KR7099830002,1790,1670,1750",
"20151214,KR7100030006,12800,12000,12650",
"20151214,KR7100090000,4485,4250,4425",
"20151214,KR7100120005,38950,37550,38100",
"20151214,KR7100130004,4675,4315,4390",
"20151214,KR7100660000,3465,3185,3300",
"20151214,KR7100700004,5140,4790,5100",
"20151214,KR7101000008,3955,3745,3870",
"20151214,KR7101160000,2085,1900,2085",
"20151214,KR7101170009,3900,3835,3870",
"20151214,KR7101240000,10250,9800,9990",
"20151214,KR7101330009,7800,7460,7630",
"20151214,KR7101390003,3600,3465,3600",
"20151214,KR7101400000,3600,3150,3220",
"20151214,KR7101490001,6920,6350,6920",
"20151214,KR7101670008,3825,3650,3720",
"20151214,KR7101680007,4290,3980,4190",
"20151214,KR7101730000,14100,13100,13800",
"20151214,KR7101930006,5200,5050,5140",
"20151214,KR7102120003,5950,5570,5730",
"20151214,KR7102210002,6690,6490,6690",
"20151214,KR7102710001,18400,17200,18100",
"20151214,KR7102940004,202900,193100,200800",
"20151214,KR7103230009,3990,3865,3940",
"20151214,KR7104040001,5730,5300,5610",
"20151214,KR7104200001,12700,12200,12300",
"20151214,KR7104460001,5200,4000,4000",
"20151214,KR7104480009,2075,2005,2045",
"20151214,KR7104540000,14450,13700,14250",
"20151214,KR7104830005,59200,57900,58700",
"20151214,KR7105330005,5200,4955,5200",
"20151214,KR7105550008,7990,7410,7520",
"20151214,KR7105740005,5600,5460,5590",
"20151214,KR7106080005,4280,4150,4200",
"20151214,KR7106190002,13900,13450,13850",
"20151214,KR7106240005,2780,2680,2725",
"20151214,KR7106520000,20450,16100,16850",
"20151214,KR7108230004,28850,26850,28650",
"20151214,KR7108320003,35400,34150,34600",
"20151214,KR7108380007,11900,11600,11600",
"20151214,KR7108790007,22350,21300,22300",
"20151214,KR7108860008,4030,3795,4000",
"20151214,KR7109080002,5980,5700,5940",
"20151214,KR7109740001,9490,8550,9480",
"20151214,KR7109820001,3320,3155,3310",
"20151214,KR7109860007,9180,9080,9180",
"20151214,KR7109960005,5740,5370,5580",
"20151214,KR7111610002,0,0,0",
"20151214,KR7111820007,11200,9790,11200",
"20151214,KR7111870002,7890,7600,7850",
"20151214,KR7112040001,34300,32550,34000",
"20151214,KR7112240007,3340,3030,3065",
"20151214,KR7113810006,1535,1445,1525",
"20151214,KR7114120009,15700,14800,15600",
"20151214,KR7114190002,2880,2690,2830",
"20151214,KR7114450000,3960,3830,3835",
"20151214,KR7114570005,22950,22250,22750",
"20151214,KR7114630007,5150,4970,5020",
"20151214,KR7114810005,25000,24000,24950",
"20151214,KR7115160004,17000,16250,16700",
"20151214,KR7115310005,25700,24800,25650",
"20151214,KR7115440000,4310,4120,4280",
"20151214,KR7115450009,12100,11450,12100",
"20151214,KR7115480006,5610,5270,5610",
"20151214,KR7115500001,3755,3615,3695",
"20151214,KR7115530008,20750,16100,16750",
"20151214,KR7115570004,7800,7420,7700",
"20151214,KR7115610008,6300,5700,6200",
"20151214,KR7115960007,35600,34300,34600",
"20151214,KR7117670000,7310,5450,5520",
"20151214,KR7119500007,3545,3230,3230",
"20151214,KR7119610004,38000,36850,38000",
"20151214,KR7119830008,8650,7140,8420",
"20151214,KR7119850006,7950,7730,7940",
"20151214,KR7119860005,10550,10100,10450",
"20151214,KR7120240007,11850,11400,11700",
"20151214,KR7121440002,6570,6280,6570",
"20151214,KR7121600001,22600,21300,22050",
"20151214,KR7121800007,17500,15750,16100",
"20151214,KR7121850002,3480,2980,3480",
"20151214,KR7121890008,8490,6800,7050",
"20151214,KR7122350002,4590,4395,4480",
"20151214,KR7122450000,9160,8970,9020",
"20151214,KR7122690001,7400,6580,7310",
"20151214,KR7122800006,19300,18000,19000",
"20151214,KR7122870009,41950,41000,41750",
"20151214,KR7122990005,16300,15300,16200",
"20151214,KR7123040008,4815,4550,4815",
"20151214,KR7123100000,19550,18700,19200",
"20151214,KR7123260002,11000,10450,10800",
"20151214,KR7123330003,29700,28000,29700",
"20151214,KR7123410003,4360,4225,4250",
"20151214,KR7123420002,11900,11050,11250",
"20151214,KR7123570004,7210,6880,7210",
"20151214,KR7123750002,5610,5350,5610",
"20151214,KR7123840001,1600,1490,1600",
"20151214,KR7123860009,15000,14500,14700",
"20151214,KR7124500000,12600,11200,12550",
"20151214,KR7126600006,16200,15200,15650",
"20151214,KR7126640002,1510,1455,1500",
"20151214,KR7126700004,8250,7810,7900",
"20151214,KR7126870005,9500,8980,9110",
"20151214,KR7126880004,5970,5730,5970",
"20151214,KR7127120004,11800,11400,11550",
"20151214,KR7127160000,4260,4080,4260",
"20151214,KR7127710002,2985,2800,2870",
"20151214,KR7128660008,2105,2035,2080",
"20151214,KR7130500002,5070,4475,4975",
"20151214,KR7130580004,5410,5210,5350",
"20151214,KR7130740004,3370,3180,3370",
"20151214,KR7130960008,83500,80900,83300",
"20151214,KR7131030009,10400,9940,10300",
"20151214,KR7131090003,4990,4855,4925",
"20151214,KR7131100000,2515,2320,2500",
"20151214,KR7131180002,2440,2350,2415",
"20151214,KR7131220006,8800,8370,8800",
"20151214,KR7131290009,11050,10650,10750",
"20151214,KR7131370009,2380,2235,2320",
"20151214,KR7131390007,10200,9140,9520",
"20151214,KR7131400004,1340,1270,1325",
"20151214,KR7131760001,7800,7490,7750",
"20151214,KR7131970006,9060,8450,8920",
"20151214,KR7134060003,5970,5520,5820",
"20151214,KR7134580000,4010,3900,4010",
"20151214,KR7134780006,5350,4820,4905",
"20151214,KR7136480001,4180,4000,4180",
"20151214,KR7136510005,6140,5610,5910",
"20151214,KR7136540002,9920,9370,9920",
"20151214,KR7137400008,10600,9930,10150",
"20151214,KR7137940003,9640,8720,8950",
"20151214,KR7137950002,3190,2995,3190",
"20151214,KR7138070008,17700,16750,17700",
"20151214,KR7138080007,11150,10400,11100",
"20151214,KR7138360003,14100,12950,14050",
"20151214,KR7138610001,11700,9910,10800",
"20151214,KR7138690003,18900,17350,18900",
"20151214,KR7139050009,2625,2480,2600",
"20151214,KR7139670004,5610,5480,5550",
"20151214,KR7140410002,24600,23150,24600",
"20151214,KR7140520008,4505,4180,4450",
"20151214,KR7141000000,19150,18150,18300",
"20151214,KR7141020008,7140,6600,7120",
"20151214,KR7141070003,2350,2200,2260",
"20151214,KR7141080002,22500,21250,21600",
"20151214,KR7142280007,13900,12800,13750",
"20151214,KR7143160000,16950,16300,16600",
"20151214,KR7143240000,19200,18150,18700",
"20151214,KR7143540003,10950,10300,10750",
"20151214,KR7147830004,4650,4405,4600",
"20151214,KR7149940009,4845,4490,4650",
"20151214,KR7149950008,6500,6200,6490",
"20151214,KR7149980005,14150,13500,14000",
"20151214,KR7150840007,12900,11700,12700",
"20151214,KR7150900009,8710,8330,8360",
"20151214,KR7151860004,2985,2850,2985",
"20151214,KR7151910007,8090,7880,7920",
"20151214,KR7153460001,5900,5530,5900",
"20151214,KR7153490008,1710,1600,1710",
"20151214,KR7154040000,7460,7150,7460",
"20151214,KR7155650005,3125,2955,3125",
"20151214,KR7155960008,3620,3400,3485",
"20151214,KR7158310003,7150,6310,6800",
"20151214,KR7158380006,3405,3285,3340",
"20151214,KR7159580000,9780,9240,9780",
"20151214,KR7159910009,1780,1600,1770",
"20151214,KR7160550000,11350,10850,11050",
"20151214,KR7160600003,13250,12450,13100",
"20151214,KR7160980009,10150,9860,10150",
"20151214,KR7161570007,8960,7850,8940",
"20151214,KR7166480004,19650,18800,19500",
"20151214,KR7168330009,20750,20200,20450",
"20151214,KR7170030001,5570,5450,5550",
"20151214,KR7170790000,7680,7360,7550",
"20151214,KR7170920003,13950,13050,13950",
"20151214,KR7171010002,3000,2710,3000",
"20151214,KR7171120009,14150,13200,14150",
"20151214,KR7173940008,20600,19900,20550",
"20151214,KR7175140003,15550,15100,15100",
"20151214,KR7177350006,9000,8600,8830",
"20151214,KR7177830007,6200,5910,6200",
"20151214,KR7178780003,13900,13250,13900",
"20151214,KR7178920005,11000,10600,11000",
"20151214,KR7180400004,29700,28950,29700",
"20151214,KR7182360008,2050,1850,2020",
"20151214,KR7182400002,34250,32500,33250",
"20151214,KR7182690008,4100,3700,4035",
"20151214,KR7184230001,3550,3250,3485",
"20151214,KR7185490000,12850,11800,12450",
"20151214,KR7187220009,16300,15600,15800",
"20151214,KR7187270004,4865,4700,4865",
"20151214,KR7187420005,18200,16850,18200",
"20151214,KR7187790001,1870,1720,1785",
"20151214,KR7189690001,7430,7100,7430",
"20151214,KR7189860000,7040,6740,7040",
"20151214,KR7189980006,34900,33200,33500",
"20151214,KR7190510008,54800,50500,50500",
"20151214,KR7191420009,25050,24000,25050",
"20151214,KR7192080000,50300,48350,48500",
"20151214,KR7192250009,3160,2990,3155",
"20151214,KR7192390003,6330,5980,6250",
"20151214,KR7192410009,10600,9630,9800",
"20151214,KR7192440006,57600,54300,57100",
"20151214,KR7193250008,12200,11500,11950",
"20151214,KR7194480000,27450,26500,27450",
"20151214,KR7194510004,12950,11700,12200",
"20151214,KR7194610002,2475,2375,2405",
"20151214,KR7195990007,5980,5650,5860",
"20151214,KR7196170005,33850,32450,32750",
"20151214,KR7196450001,6200,5450,6120",
"20151214,KR7196490007,10150,9240,9490",
"20151214,KR7196700009,6040,5530,6040",
"20151214,KR7197210008,3850,3615,3800",
"20151214,KR7198440000,2025,2005,2025",
"20151214,KR7200130003,64900,63200,63800",
"20151214,KR7200230001,9400,8260,8300",
"20151214,KR7200470003,1850,1755,1850",
"20151214,KR7200670008,57900,54300,57600",
"20151214,KR7200710002,11900,11000,11850",
"20151214,KR7200780005,32200,30200,30200",
"20151214,KR7203650007,2000,1995,2000",
"20151214,KR7203690003,3690,3450,3690",
"20151214,KR7204440002,2050,2005,2030",
"20151214,KR7204620009,1930,1865,1930",
"20151214,KR7204630008,2790,2400,2600",
"20151214,KR7204650006,2010,1995,2000",
"20151214,KR7204760003,2015,1960,2015",
"20151214,KR7204840003,2000,1975,2000",
"20151214,KR7205100001,4445,4170,4285",
"20151214,KR7205470008,2065,1990,1990",
"20151214,KR7205500002,1815,1750,1810",
"20151214,KR7206400004,2230,2085,2230",
"20151214,KR7206640005,3200,2985,3170",
"20151214,KR7206660003,1995,1995,1995",
"20151214,KR7207720004,2080,2015,2075",
"20151214,KR7207760000,5900,5570,5650",
"20151214,KR7207930009,2000,1995,1995",
"20151214,KR7208140004,2010,1980,2010",
"20151214,KR7208350009,2025,1995,1995",
"20151214,KR7208370007,2020,1995,2000",
"20151214,KR7208640003,1900,1850,1880",
"20151214,KR7208710004,3000,2470,2480",
"20151214,KR7208870006,2005,1990,2005",
"20151214,KR7212560007,9350,9110,9350",
"20151214,KR7213090004,12350,11700,12300",
"20151214,KR7213420003,28450,26950,28100",
"20151214,KR7214150005,2000,1990,2000",
"20151214,KR7214180002,32950,31500,32950",
"20151214,KR7214270001,2030,2005,2030",
"20151214,KR7214310005,9470,8900,9470",
"20151214,KR7214370009,88600,82000,87100",
"20151214,KR7214430001,56500,52500,55200",
"20151214,KR7214450009,67400,65200,67300",
"20151214,KR7214680001,2005,1980,2000",
"20151214,KR7214870008,7290,7010,7290",
"20151214,KR7215000001,91000,86600,91000",
"20151214,KR7215090002,2005,1995,2000",
"20151214,KR7215100009,2010,1995,2000",
"20151214,KR7215200007,62300,60500,61900",
"20151214,KR7215360009,27800,25200,26500",
"20151214,KR7215380007,2000,1990,1995",
"20151214,KR7215480005,2040,2000,2000",
"20151214,KR7215580002,2085,2005,2005",
"20151214,KR7215750001,2050,1995,2050",
"20151214,KR7215790007,2010,2000,2010",
"20151214,KR7217190008,4570,4375,4500",
"20151214,KR7217270008,2000,1985,1985",
"20151214,KR7217500008,2000,1995,2000",
"20151214,KR7217600006,1995,1990,1990",
"20151214,KR7217620004,2005,1995,2000",
"20151214,KR7217810001,2005,1990,1990",
"20151214,KR7217820000,24800,20550,21500",
"20151214,KR7218150001,2000,1985,1985",
"20151214,KR7218410009,0,0,0",
"20151214,KR7218710002,2000,1990,1990",
"20151214,KR7219130002,5430,4900,5300",
"20151214,KR7219550001,1990,1985,1985",
"20151214,KR7219580008,1995,1975,1995",
"20151214,KR7219860004,1995,1990,1995",
"20151214,KR7219960002,1995,1990,1995",
"20151214,KR7220260004,2040,2000,2025",
"20151214,KR7220630008,1995,1980,1995",
"20151214,KR7221200009,2005,1990,1990",
"20151214,KR7221840002,15700,14750,15500",
"20151214,KR7221950009,2005,1905,2005",
"20151214,KR7221980006,13400,12800,12800",
"20151214,KR7222080004,2005,1990,2005",
"20151214,KR7222390007,2000,1985,2000",
"20151214,KR7222420002,2075,2000,2075",
"20151214,KR7222800005,5990,5690,5980",
"20151214,KR7222810004,1960,1880,1960",
"20151214,KR7223040007,2005,1995,2005",
"20151214,KR7224110007,8950,8220,8950",
"20151214,KR7225430008,1990,1990,1990",
"20151214,KR7225440007,1995,1990,1995",
"20151214,KR7225570001,2005,2000,2000",
"20151214,KR7225590009,2015,2005,2005",
"20151214,KR7225650001,20950,19950,20550",
"20151214,KR7226340008,1985,1975,1985",
"20151214,KR7226360006,2000,1990,2000",
"20151214,KR7226440006,2000,1995,2000",
"20151214,KR7226850006,2000,1985,1985",
"20151214,KR7227950003,1990,1950,1990",
"20151214,KR8392070007,3575,3450,3540",
"20151214,KR8840090003,7300,7050,7220",
"20151214,KRA019592138,241,200,239",
"20151214,KRA043102136,1280,1015,1280",
"20151214,KRA043202159,1250,1170,1200",
"20151214,KRA052292133,1915,1810,1900",
"20151214,KYG210AT1036,2075,1970,2040",
"20151214,KYG2114A1094,3235,3015,3185",
"20151214,KYG3931T1076,3340,3150,3160",
"20151214,USU652221081,11500,10500,10700",
"20151214,KOSPI,1930.4,1919.22,1926.36",
"20151214,KOSPI200,238.49,236.94,237.55",
"20151214,KOSDAQ,642.98,630.37,642.98",
            };
            #endregion 
            // One object is reused for all lines. Each InsertFromText call overwrites all five
            // values, so nothing from the previous line carries over into the next insert.
            var obj = new clsHDAT_MARKETDATA_TB();
            foreach (var line in list)
            {
                obj.InsertFromText(line, ',');
            }

        }

        #endregion
	}

}
