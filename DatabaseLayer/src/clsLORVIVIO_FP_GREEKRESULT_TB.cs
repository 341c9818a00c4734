using System;
using System.Data;

namespace DatabaseLayer
{
    /// <summary>
    /// Table definition only: TableCreateManager builds and drops this table.
    /// </summary>
    public class clsLORVIVIO_FP_GREEKRESULT_TB
    {
        /// <summary>
        /// The statement has no existence check, so it throws when the table is already present.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                string sql = "CREATE TABLE LORVIVIO_FP_GREEKRESULT_TB (  FP_GREEKRESULT_ID NVarChar(22),  CALC_DT NVarChar(8),  INSTRUMENT_ID NVarChar(12),  INSTRUMENT_TYP Int,  UNDERLYING_ID NVarChar(12),  UNDERLYING_VALUE Float,  SEQ Int,  DELTA Float,  GAMMA Float,  VEGA Float,  CALC_PRICE Float,  CALCULATED_FLAG Int,  CALCULATED_TIME NVarChar(17),  CALCULATE_TYP Int ) ";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Drops the table together with all its rows.
        /// </summary>
        public static int TableDelete()
        {
            try
            {
                string sql = "DROP TABLE LORVIVIO_FP_GREEKRESULT_TB";
                IDbCommand cmd = ConnectionManager.get_dbcommand(sql);
                return cmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
    }
}
