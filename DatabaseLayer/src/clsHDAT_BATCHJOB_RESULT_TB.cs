using System;
using System.Data;

namespace DatabaseLayer
{
    /// <summary>
    /// Table definition only: TableCreateManager builds and drops this table.
    /// </summary>
    public class clsHDAT_BATCHJOB_RESULT_TB
    {
        /// <summary>
        /// The statement has no existence check, so it throws when the table is already present.
        /// </summary>
        public static int TableCreate()
        {
            try
            {
                string sql = "CREATE TABLE HDAT_BATCHJOB_RESULT_TB (  BATCHJOB_ID NVarChar(22),  REF_DT NVarChar(8),  JOB_NM NVarChar(50),  RESULT_FLAG Int,  RESULT_MSG NVarChar(200),  CALCULATED_TIME NVarChar(17) ) ";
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
                string sql = "DROP TABLE HDAT_BATCHJOB_RESULT_TB";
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
