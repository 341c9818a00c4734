/*
 * Reads and writes LORVIVIO_INSR_GREEKRESULT_TB rows for this object through commands and adapters
 * obtained from ConnectionManager. Select and SelectOwn build a WHERE clause from the select flags
 * set by property setters; SelectOwn also copies the result back into the fields. Insert, Update
 * and Delete bind all fifteen current values through AddFieldParameters and AddParameter, which
 * turns null into an empty string. SelectOwn, Create, Insert and a successful Update store a Clone
 * in _original, and Update finds the stored row by that snapshot, or by the current values when no
 * snapshot exists. Every public method rethrows failures as a plain Exception that carries only
 * the message.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DatabaseLayer
{
    public partial class clsLORVIVIO_INSR_GREEKRESULT_TB
    {
        // Values last loaded or saved; Update finds the stored row by them.
        private clsLORVIVIO_INSR_GREEKRESULT_TB _original;

        /// <kor>
        /// 테이블 자료 조회
        /// </kor>
        /// <returns>자료집</returns>
        public System.Data.DataTable Select()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            
            try
            {
                string cmdText = "SELECT CALC_DT,POLICY_ID,POLICY_TYP,REVISION_TYP,OPTION_TYP,UNDERLYING_ID,UNDERLYING_VALUE,SEQ,DELTA,GAMMA,VEGA,CALC_PRICE,CALCULATED_FLAG,CALCULATED_TIME,CALCULATE_TYP FROM LORVIVIO_INSR_GREEKRESULT_TB ";
                // Starting from "WHERE 1=1" lets each condition be appended with " AND" without
                // tracking which one comes first. With no flag set, the query returns every row.
                string whereText = "WHERE 1=1";
                // Each flag contributes one distinct name, so Add never meets a duplicate key.
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                // Only properties assigned through their setters add a condition. For example,
                // setting POLICY_ID = 7 and SEQ = 2 gives "WHERE 1=1 AND POLICY_ID = @POLICY_ID
                // AND SEQ = @SEQ", bound to 7 and 2.
                if(_CALC_DTSelectFlag)
                {
                    whereText += " AND CALC_DT = @CALC_DT";
                    parameters.Add("@CALC_DT", _CALC_DT);
                }
                if(_POLICY_IDSelectFlag)
                {
                    whereText += " AND POLICY_ID = @POLICY_ID";
                    parameters.Add("@POLICY_ID", _POLICY_ID);
                }
                if(_POLICY_TYPSelectFlag)
                {
                    whereText += " AND POLICY_TYP = @POLICY_TYP";
                    parameters.Add("@POLICY_TYP", _POLICY_TYP);
                }
                if(_REVISION_TYPSelectFlag)
                {
                    whereText += " AND REVISION_TYP = @REVISION_TYP";
                    parameters.Add("@REVISION_TYP", _REVISION_TYP);
                }
                if(_OPTION_TYPSelectFlag)
                {
                    whereText += " AND OPTION_TYP = @OPTION_TYP";
                    parameters.Add("@OPTION_TYP", _OPTION_TYP);
                }
                if(_UNDERLYING_IDSelectFlag)
                {
                    whereText += " AND UNDERLYING_ID = @UNDERLYING_ID";
                    parameters.Add("@UNDERLYING_ID", _UNDERLYING_ID);
                }
                if(_UNDERLYING_VALUESelectFlag)
                {
                    // This compares Float values for exact equality, so a double that differs in
                    // its last bits from the stored value selects nothing.
                    whereText += " AND UNDERLYING_VALUE = @UNDERLYING_VALUE";
                    parameters.Add("@UNDERLYING_VALUE", _UNDERLYING_VALUE);
                }
                if(_SEQSelectFlag)
                {
                    whereText += " AND SEQ = @SEQ";
                    parameters.Add("@SEQ", _SEQ);
                }
                if(_DELTASelectFlag)
                {
                    whereText += " AND DELTA = @DELTA";
                    parameters.Add("@DELTA", _DELTA);
                }
                if(_GAMMASelectFlag)
                {
                    whereText += " AND GAMMA = @GAMMA";
                    parameters.Add("@GAMMA", _GAMMA);
                }
                if(_VEGASelectFlag)
                {
                    whereText += " AND VEGA = @VEGA";
                    parameters.Add("@VEGA", _VEGA);
                }
                if(_CALC_PRICESelectFlag)
                {
                    whereText += " AND CALC_PRICE = @CALC_PRICE";
                    parameters.Add("@CALC_PRICE", _CALC_PRICE);
                }
                if(_CALCULATED_FLAGSelectFlag)
                {
                    whereText += " AND CALCULATED_FLAG = @CALCULATED_FLAG";
                    parameters.Add("@CALCULATED_FLAG", _CALCULATED_FLAG);
                }
                if(_CALCULATED_TIMESelectFlag)
                {
                    // A null CALCULATED_TIME is bound as an empty string by AddParameter, so this
                    // condition matches rows holding '' and never rows whose column is NULL.
                    whereText += " AND CALCULATED_TIME = @CALCULATED_TIME";
                    parameters.Add("@CALCULATED_TIME", _CALCULATED_TIME);
                }
                if(_CALCULATE_TYPSelectFlag)
                {
                    whereText += " AND CALCULATE_TYP = @CALCULATE_TYP";
                    parameters.Add("@CALCULATE_TYP", _CALCULATE_TYP);
                }
                // The statement text joins the fixed column list with the assembled conditions.
                // The values travel only as parameters, never inside the text.
                System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(cmdText + whereText);
                // The cast reaches the adapter's SelectCommand as an IDbCommand. Its parameters
                // must be attached before Fill runs the query.
                AddParameters(((IDbDataAdapter)adapter).SelectCommand, parameters);
                adapter.Fill(dt);

                // The returned table has one column per SELECT entry, in the same order that
                // Create(DataRow) reads by index.
                return dt;
            } 
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <kor>
        /// 테이블 자료 조회(자신에 담기)
        /// </kor>
        /// <returns>자료개수</returns>
        public int SelectOwn()
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            try
            {
                string cmdText = "SELECT CALC_DT,POLICY_ID,POLICY_TYP,REVISION_TYP,OPTION_TYP,UNDERLYING_ID,UNDERLYING_VALUE,SEQ,DELTA,GAMMA,VEGA,CALC_PRICE,CALCULATED_FLAG,CALCULATED_TIME,CALCULATE_TYP FROM LORVIVIO_INSR_GREEKRESULT_TB ";
                // Filtering works exactly as in Select; only the handling of the result differs.
                string whereText = "WHERE 1=1";
                Dictionary<string, object> parameters = new Dictionary<string, object>();
                if(_CALC_DTSelectFlag)
                {
                    whereText += " AND CALC_DT = @CALC_DT";
                    parameters.Add("@CALC_DT", _CALC_DT);
                }
                if(_POLICY_IDSelectFlag)
                {
                    whereText += " AND POLICY_ID = @POLICY_ID";
                    parameters.Add("@POLICY_ID", _POLICY_ID);
                }
                if(_POLICY_TYPSelectFlag)
                {
                    whereText += " AND POLICY_TYP = @POLICY_TYP";
                    parameters.Add("@POLICY_TYP", _POLICY_TYP);
                }
                if(_REVISION_TYPSelectFlag)
                {
                    whereText += " AND REVISION_TYP = @REVISION_TYP";
                    parameters.Add("@REVISION_TYP", _REVISION_TYP);
                }
                if(_OPTION_TYPSelectFlag)
                {
                    whereText += " AND OPTION_TYP = @OPTION_TYP";
                    parameters.Add("@OPTION_TYP", _OPTION_TYP);
                }
                if(_UNDERLYING_IDSelectFlag)
                {
                    whereText += " AND UNDERLYING_ID = @UNDERLYING_ID";
                    parameters.Add("@UNDERLYING_ID", _UNDERLYING_ID);
                }
                if(_UNDERLYING_VALUESelectFlag)
                {
                    whereText += " AND UNDERLYING_VALUE = @UNDERLYING_VALUE";
                    parameters.Add("@UNDERLYING_VALUE", _UNDERLYING_VALUE);
                }
                if(_SEQSelectFlag)
                {
                    whereText += " AND SEQ = @SEQ";
                    parameters.Add("@SEQ", _SEQ);
                }
                if(_DELTASelectFlag)
                {
                    whereText += " AND DELTA = @DELTA";
                    parameters.Add("@DELTA", _DELTA);
                }
                if(_GAMMASelectFlag)
                {
                    whereText += " AND GAMMA = @GAMMA";
                    parameters.Add("@GAMMA", _GAMMA);
                }
                if(_VEGASelectFlag)
                {
                    whereText += " AND VEGA = @VEGA";
                    parameters.Add("@VEGA", _VEGA);
                }
                if(_CALC_PRICESelectFlag)
                {
                    whereText += " AND CALC_PRICE = @CALC_PRICE";
                    parameters.Add("@CALC_PRICE", _CALC_PRICE);
                }
                if(_CALCULATED_FLAGSelectFlag)
                {
                    whereText += " AND CALCULATED_FLAG = @CALCULATED_FLAG";
                    parameters.Add("@CALCULATED_FLAG", _CALCULATED_FLAG);
                }
                if(_CALCULATED_TIMESelectFlag)
                {
                    whereText += " AND CALCULATED_TIME = @CALCULATED_TIME";
                    parameters.Add("@CALCULATED_TIME", _CALCULATED_TIME);
                }
                if(_CALCULATE_TYPSelectFlag)
                {
                    whereText += " AND CALCULATE_TYP = @CALCULATE_TYP";
                    parameters.Add("@CALCULATE_TYP", _CALCULATE_TYP);
                }
                System.Data.Common.DbDataAdapter adapter = ConnectionManager.get_adapter(cmdText + whereText);
                AddParameters(((IDbDataAdapter)adapter).SelectCommand, parameters);
                adapter.Fill(dt);

                // Each row overwrites the fields, so with several matches the object ends up
                // holding the last row, and _original matches that row. Writing the private fields
                // directly leaves the select flags as they were and raises no PropertyChanged.
                foreach (DataRow dr in dt.Select())
                {
                    // Indexes 0 to 14 follow the SELECT list order, so changing that list requires
                    // changing these indexes. Convert.ToString turns a NULL column into an empty
                    // string, while the numeric conversions throw on NULL, which surfaces as a
                    // plain Exception.
                    _CALC_DT = Convert.ToString(dr[0]);
                    _POLICY_ID = Convert.ToInt64(dr[1]);
                    _POLICY_TYP = Convert.ToInt32(dr[2]);
                    _REVISION_TYP = Convert.ToInt32(dr[3]);
                    _OPTION_TYP = Convert.ToInt32(dr[4]);
                    _UNDERLYING_ID = Convert.ToString(dr[5]);
                    _UNDERLYING_VALUE = Convert.ToDouble(dr[6]);
                    _SEQ = Convert.ToInt32(dr[7]);
                    _DELTA = Convert.ToDouble(dr[8]);
                    _GAMMA = Convert.ToDouble(dr[9]);
                    _VEGA = Convert.ToDouble(dr[10]);
                    _CALC_PRICE = Convert.ToDouble(dr[11]);
                    _CALCULATED_FLAG = Convert.ToInt32(dr[12]);
                    _CALCULATED_TIME = Convert.ToString(dr[13]);
                    _CALCULATE_TYP = Convert.ToInt32(dr[14]);
                    _original = Clone();
                }
                // When the count is 0, the fields keep their earlier values and _original is not
                // replaced.
                return dt.Rows.Count;
            } 
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <kor>
        /// 자신의 자료 테이블에 추가
        /// </kor>
        public bool Insert()
        {
            try
            {
                // The column list and the placeholder list must stay aligned with each other and
                // with the names bound in AddFieldParameters.
                string cmdText = "INSERT INTO LORVIVIO_INSR_GREEKRESULT_TB (" +
                    " CALC_DT,POLICY_ID,POLICY_TYP,REVISION_TYP,OPTION_TYP,UNDERLYING_ID,UNDERLYING_VALUE,SEQ,DELTA,GAMMA,VEGA,CALC_PRICE,CALCULATED_FLAG,CALCULATED_TIME,CALCULATE_TYP" +
                    " ) VALUES ( " +
                    " @CALC_DT,@POLICY_ID,@POLICY_TYP,@REVISION_TYP,@OPTION_TYP,@UNDERLYING_ID,@UNDERLYING_VALUE,@SEQ,@DELTA,@GAMMA,@VEGA,@CALC_PRICE,@CALCULATED_FLAG,@CALCULATED_TIME,@CALCULATE_TYP" +
                    " ) ";
               
                IDbCommand dbCommand = ConnectionManager.get_dbcommand(cmdText);
                // Binds the current values; any null string property is stored as an empty string,
                // not as NULL.
                AddFieldParameters(dbCommand);
                dbCommand.ExecuteNonQuery();
                // The snapshot is taken only after the insert succeeds, so a later Update finds
                // the new row by these exact values. On failure the exception skips this line and
                // the earlier snapshot remains.
                _original = Clone();
                // Success returns true; a failure throws instead of returning false.
                return true;
            } 
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <kor>
        /// 구분문자로 구분된 한개의 자료를 자신의 테이블에 삽입다		
        /// </kor>
        public bool InsertFromText (string line, char delimiter)
        {
            try
            {
                // The line must hold at least fifteen fields in column order. Fewer fields make
                // the indexing below throw, which surfaces as a plain Exception, and any extra
                // fields are ignored. For example, "A,7,1,0,2,U1,100.5,3,0.4,0.01,0.2,9.8,1,T,0"
                // split on ',' sets CALC_DT "A", POLICY_ID 7 and SEQ 3.
                string[] worlds = line.Split(delimiter);
                // Assigning through the setters sets all fifteen select flags and raises
                // PropertyChanged each time, so a later Select on this object filters on every
                // value.
                CALC_DT = worlds[0];
                // An empty or non-numeric field makes the conversion throw. Fields assigned before
                // that point have already replaced the object's values and flags.
                POLICY_ID = Convert.ToInt64(worlds[1]);
                POLICY_TYP = Convert.ToInt32(worlds[2]);
                REVISION_TYP = Convert.ToInt32(worlds[3]);
                OPTION_TYP = Convert.ToInt32(worlds[4]);
                UNDERLYING_ID = worlds[5];
                UNDERLYING_VALUE = Convert.ToDouble(worlds[6]);
                SEQ = Convert.ToInt32(worlds[7]);
                DELTA = Convert.ToDouble(worlds[8]);
                GAMMA = Convert.ToDouble(worlds[9]);
                VEGA = Convert.ToDouble(worlds[10]);
                CALC_PRICE = Convert.ToDouble(worlds[11]);
                CALCULATED_FLAG = Convert.ToInt32(worlds[12]);
                CALCULATED_TIME = worlds[13];
                CALCULATE_TYP = Convert.ToInt32(worlds[14]);
                // Insert's result is not checked here because Insert reports failure only by
                // throwing.
                Insert();
                return true;
            } 
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <summary>
        /// Returns the row count reported by ExecuteNonQuery. It is 0 when no row equals all
        /// fifteen values last loaded or saved, or the current values when there are none.
        /// </summary>
        public int Update()
        {
            try
            {
                // SET writes all fifteen current values. WHERE requires a row equal to all fifteen
                // snapshot values, so identical rows are all updated together.
                string cmdText = "UPDATE LORVIVIO_INSR_GREEKRESULT_TB SET CALC_DT = @CALC_DT,POLICY_ID = @POLICY_ID,POLICY_TYP = @POLICY_TYP,REVISION_TYP = @REVISION_TYP,OPTION_TYP = @OPTION_TYP,UNDERLYING_ID = @UNDERLYING_ID,UNDERLYING_VALUE = @UNDERLYING_VALUE,SEQ = @SEQ,DELTA = @DELTA,GAMMA = @GAMMA,VEGA = @VEGA,CALC_PRICE = @CALC_PRICE,CALCULATED_FLAG = @CALCULATED_FLAG,CALCULATED_TIME = @CALCULATED_TIME,CALCULATE_TYP = @CALCULATE_TYP WHERE CALC_DT = @ORG_CALC_DT AND POLICY_ID = @ORG_POLICY_ID AND POLICY_TYP = @ORG_POLICY_TYP AND REVISION_TYP = @ORG_REVISION_TYP AND OPTION_TYP = @ORG_OPTION_TYP AND UNDERLYING_ID = @ORG_UNDERLYING_ID AND UNDERLYING_VALUE = @ORG_UNDERLYING_VALUE AND SEQ = @ORG_SEQ AND DELTA = @ORG_DELTA AND GAMMA = @ORG_GAMMA AND VEGA = @ORG_VEGA AND CALC_PRICE = @ORG_CALC_PRICE AND CALCULATED_FLAG = @ORG_CALCULATED_FLAG AND CALCULATED_TIME = @ORG_CALCULATED_TIME AND CALCULATE_TYP = @ORG_CALCULATE_TYP  ";
                
                IDbCommand dbCommand = ConnectionManager.get_dbcommand(cmdText);
                // Adds @CALC_DT through @CALCULATE_TYP for the SET part; the @ORG_ names below
                // feed the WHERE part.
                AddFieldParameters(dbCommand);
                // Without a snapshot, the object's own values serve as the key. The update can
                // then only rewrite a row to the values it already holds.
                clsLORVIVIO_INSR_GREEKRESULT_TB org = _original ?? this;
                AddParameter(dbCommand, "@ORG_CALC_DT", org.CALC_DT);
                AddParameter(dbCommand, "@ORG_POLICY_ID", org.POLICY_ID);
                AddParameter(dbCommand, "@ORG_POLICY_TYP", org.POLICY_TYP);
                AddParameter(dbCommand, "@ORG_REVISION_TYP", org.REVISION_TYP);
                AddParameter(dbCommand, "@ORG_OPTION_TYP", org.OPTION_TYP);
                // A null snapshot string is bound as an empty string, so a stored row with NULL in
                // this column is never matched.
                AddParameter(dbCommand, "@ORG_UNDERLYING_ID", org.UNDERLYING_ID);
                AddParameter(dbCommand, "@ORG_UNDERLYING_VALUE", org.UNDERLYING_VALUE);
                AddParameter(dbCommand, "@ORG_SEQ", org.SEQ);
                AddParameter(dbCommand, "@ORG_DELTA", org.DELTA);
                AddParameter(dbCommand, "@ORG_GAMMA", org.GAMMA);
                AddParameter(dbCommand, "@ORG_VEGA", org.VEGA);
                AddParameter(dbCommand, "@ORG_CALC_PRICE", org.CALC_PRICE);
                AddParameter(dbCommand, "@ORG_CALCULATED_FLAG", org.CALCULATED_FLAG);
                AddParameter(dbCommand, "@ORG_CALCULATED_TIME", org.CALCULATED_TIME);
                AddParameter(dbCommand, "@ORG_CALCULATE_TYP", org.CALCULATE_TYP);
                // For example, after SelectOwn loads SEQ 3 and the caller sets SEQ = 4, @ORG_SEQ
                // is 3 and @SEQ is 4, so that row changes to 4.
                int count = dbCommand.ExecuteNonQuery();
                // The snapshot advances only when a row actually changed. When nothing matched, it
                // keeps the old key so the row can still be found later.
                if(count > 0)
                {
                    _original = Clone();
                }
                return count;
            } 
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <kor>
        /// 테이블 자료 삭제
        /// </kor>
        public bool Delete()
        {
            try
            {
                // Delete matches on the current values, not on _original. Once a property has been
                // changed after loading, the statement matches no row, and every identical row is
                // removed together.
                string cmdText = "DELETE FROM LORVIVIO_INSR_GREEKRESULT_TB WHERE CALC_DT = @CALC_DT AND POLICY_ID = @POLICY_ID AND POLICY_TYP = @POLICY_TYP AND REVISION_TYP = @REVISION_TYP AND OPTION_TYP = @OPTION_TYP AND UNDERLYING_ID = @UNDERLYING_ID AND UNDERLYING_VALUE = @UNDERLYING_VALUE AND SEQ = @SEQ AND DELTA = @DELTA AND GAMMA = @GAMMA AND VEGA = @VEGA AND CALC_PRICE = @CALC_PRICE AND CALCULATED_FLAG = @CALCULATED_FLAG AND CALCULATED_TIME = @CALCULATED_TIME AND CALCULATE_TYP = @CALCULATE_TYP  ";
                
                IDbCommand dbCommand = ConnectionManager.get_dbcommand(cmdText);
                AddFieldParameters(dbCommand);
                // The affected row count is not inspected, so true comes back whether or not any
                // row was deleted. _original is left as it was.
                dbCommand.ExecuteNonQuery();
                return true;
            } 
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        public static void TableClear()
        {
            try
            {
                // Removes every row but keeps the table, unlike TableDelete, which drops it.
                string cmdText = "DELETE FROM LORVIVIO_INSR_GREEKRESULT_TB ";
                IDbCommand dbCommand = ConnectionManager.get_dbcommand(cmdText);
                dbCommand.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        /// <kor>
        /// DataRow에서 객체클래스 생성
        /// </kor>
        /// <returns>객체클래스</returns>
        public static clsLORVIVIO_INSR_GREEKRESULT_TB Create(DataRow dr)
        {
            try
            {
                // The DataRow is expected to have Select's column order, since the fields are read
                // by index from 0 to 14.
                clsLORVIVIO_INSR_GREEKRESULT_TB item = new clsLORVIVIO_INSR_GREEKRESULT_TB();
                // The fields are written directly, so the new item has every select flag false and
                // raises no PropertyChanged.
                item._CALC_DT = Convert.ToString(dr[0]);
                item._POLICY_ID = Convert.ToInt64(dr[1]);
                item._POLICY_TYP = Convert.ToInt32(dr[2]);
                item._REVISION_TYP = Convert.ToInt32(dr[3]);
                item._OPTION_TYP = Convert.ToInt32(dr[4]);
                item._UNDERLYING_ID = Convert.ToString(dr[5]);
                item._UNDERLYING_VALUE = Convert.ToDouble(dr[6]);
                item._SEQ = Convert.ToInt32(dr[7]);
                item._DELTA = Convert.ToDouble(dr[8]);
                item._GAMMA = Convert.ToDouble(dr[9]);
                item._VEGA = Convert.ToDouble(dr[10]);
                item._CALC_PRICE = Convert.ToDouble(dr[11]);
                item._CALCULATED_FLAG = Convert.ToInt32(dr[12]);
                item._CALCULATED_TIME = Convert.ToString(dr[13]);
                item._CALCULATE_TYP = Convert.ToInt32(dr[14]);
                // Storing the snapshot lets Update on this item find the row it came from even
                // after its properties are changed.
                item._original = item.Clone();
                return item;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        public clsLORVIVIO_INSR_GREEKRESULT_TB Clone()
        {
            try
            {
                // Copies only the fifteen values. Select flags, _original and event subscribers
                // are not carried over, so the copy's own _original is null.
                clsLORVIVIO_INSR_GREEKRESULT_TB item = new clsLORVIVIO_INSR_GREEKRESULT_TB();
                item._CALC_DT = _CALC_DT;
                item._POLICY_ID = _POLICY_ID;
                item._POLICY_TYP = _POLICY_TYP;
                item._REVISION_TYP = _REVISION_TYP;
                item._OPTION_TYP = _OPTION_TYP;
                item._UNDERLYING_ID = _UNDERLYING_ID;
                item._UNDERLYING_VALUE = _UNDERLYING_VALUE;
                item._SEQ = _SEQ;
                item._DELTA = _DELTA;
                item._GAMMA = _GAMMA;
                item._VEGA = _VEGA;
                item._CALC_PRICE = _CALC_PRICE;
                item._CALCULATED_FLAG = _CALCULATED_FLAG;
                item._CALCULATED_TIME = _CALCULATED_TIME;
                item._CALCULATE_TYP = _CALCULATE_TYP;
                return item;
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        } 

        /// <kor>
        /// 모든 필드값을 명령 파라미터로 추가
        /// </kor>
        private void AddFieldParameters(IDbCommand dbCommand)
        {
            // Reads the values through the public getters. The names bound here are the
            // placeholders used by Insert, Update and Delete.
            AddParameter(dbCommand, "@CALC_DT", CALC_DT);
            AddParameter(dbCommand, "@POLICY_ID", POLICY_ID);
            AddParameter(dbCommand, "@POLICY_TYP", POLICY_TYP);
            AddParameter(dbCommand, "@REVISION_TYP", REVISION_TYP);
            AddParameter(dbCommand, "@OPTION_TYP", OPTION_TYP);
            AddParameter(dbCommand, "@UNDERLYING_ID", UNDERLYING_ID);
            AddParameter(dbCommand, "@UNDERLYING_VALUE", UNDERLYING_VALUE);
            AddParameter(dbCommand, "@SEQ", SEQ);
            AddParameter(dbCommand, "@DELTA", DELTA);
            AddParameter(dbCommand, "@GAMMA", GAMMA);
            AddParameter(dbCommand, "@VEGA", VEGA);
            AddParameter(dbCommand, "@CALC_PRICE", CALC_PRICE);
            AddParameter(dbCommand, "@CALCULATED_FLAG", CALCULATED_FLAG);
            AddParameter(dbCommand, "@CALCULATED_TIME", CALCULATED_TIME);
            AddParameter(dbCommand, "@CALCULATE_TYP", CALCULATE_TYP);
        }

        /// <kor>
        /// 조건값을 명령 파라미터로 추가
        /// </kor>
        private static void AddParameters(IDbCommand dbCommand, Dictionary<string, object> parameters)
        {
            // Binds each collected condition value under its own name; an empty dictionary adds no
            // parameters.
            foreach (KeyValuePair<string, object> pair in parameters)
            {
                AddParameter(dbCommand, pair.Key, pair.Value);
            }
        }

        /// <kor>
        /// 명령 파라미터 추가
        /// </kor>
        private static void AddParameter(IDbCommand dbCommand, string name, object value)
        {
            // The command creates the parameter, so it is of the provider type that command
            // expects.
            IDbDataParameter parameter = dbCommand.CreateParameter();
            parameter.ParameterName = name;
            // Only the string fields can be null here. Replacing null with an empty string means
            // NULL is never sent, and the parameter's type is inferred from the boxed value.
            parameter.Value = value ?? string.Empty;
            dbCommand.Parameters.Add(parameter);
        }
    }
}
