using System;
using System.Data;

namespace DatabaseLayer
{
    /// <summary>
    /// Table definition only: TableCreateManager builds and drops this table.
    /// </summary>
    public class clsMAST_CF_VANILLA_FLOATING_TB
    {
        /// <summary>
        /// The statement has no existence check, so it throws when the table is already present.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                string sql = "CREATE TABLE MAST_CF_VANILLA_FLOATING_TB (  CASHFLOW_DT NChar(8),  LEG_ID NVarChar(14),  LEG_TYP Int,  NOTIONAL Float,  PAY_RECEIVE Int,  SEQ Int,  CALC_START_DT NChar(8),  CALC_END_DT NChar(8),  PAYMENT_DT NChar(8),  FIXING_DT NChar(8),  FIXING_INDEX_CD NVarChar(12),  FIXING_RATE Float,  GREARING Float,  SPREAD Float ) ";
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
                string sql = "DROP TABLE MAST_CF_VANILLA_FLOATING_TB";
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
