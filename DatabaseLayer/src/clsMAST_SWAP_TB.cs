using System;
using System.Data;

namespace DatabaseLayer
{
    /// <summary>
    /// Table definition only: TableCreateManager builds and drops this table.
    /// </summary>
    public class clsMAST_SWAP_TB
    {
        /// <summary>
        /// The statement has no existence check, so it throws when the table is already present.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                string sql = "CREATE TABLE MAST_SWAP_TB (  INSTRUMENT_ID NVarChar(12),  INSTRUMENT_TYP Int,  NOTIONAL Float,  CURR NChar(3),  EFFECTIVE_DT NChar(8),  MATURITY_DT NChar(8),  PAY_LEG_ID NVarChar(14),  REC_LEG_ID NVarChar(14) ) ";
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
                string sql = "DROP TABLE MAST_SWAP_TB";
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
