using System;
using System.Data;

namespace DatabaseLayer
{
    /// <summary>
    /// Table definition only: TableCreateManager builds and drops this table.
    /// </summary>
    public class clsITEM_FP_TRADE_FEE_TB
    {
        /// <summary>
        /// The statement has no existence check, so it throws when the table is already present.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                string sql = "CREATE TABLE ITEM_FP_TRADE_FEE_TB (  FP_MASTER_TYP Int,  BROKER_CD NVarChar(12),  CURR NChar(3),  FEE_RATE Float,  MIN_FEE Float,  EFFECTIVE_DT NChar(8) ) ";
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
                string sql = "DROP TABLE ITEM_FP_TRADE_FEE_TB";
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
