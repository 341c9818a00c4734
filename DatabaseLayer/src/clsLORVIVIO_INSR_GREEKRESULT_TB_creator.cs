/*
 * Creates and drops the LORVIVIO_INSR_GREEKRESULT_TB table by sending DDL text through
 * ConnectionManager.get_dbcommand. The columns are declared in the same order as the SELECT list
 * and the INSERT list in the data file.
 */
using System;
using System.Data;

namespace DatabaseLayer
{
    public partial class clsLORVIVIO_INSR_GREEKRESULT_TB
    {
        public static int TableCreate()
        {
            try
            {
                // No primary key or unique constraint is declared, so identical rows can coexist.
                // Update and Delete match on all fifteen values, so they affect every identical
                // row together.
                string cmdText = "CREATE TABLE LORVIVIO_INSR_GREEKRESULT_TB (" +
                    "  CALC_DT NVarChar(8)," +
                "  POLICY_ID BigInt," +
                "  POLICY_TYP Int," +
                "  REVISION_TYP Int," +
                "  OPTION_TYP Int," +
                "  UNDERLYING_ID NVarChar(12)," +
                "  UNDERLYING_VALUE Float," +
                "  SEQ Int," +
                "  DELTA Float," +
                "  GAMMA Float," +
                "  VEGA Float," +
                "  CALC_PRICE Float," +
                "  CALCULATED_FLAG Int," +
                "  CALCULATED_TIME NVarChar(8)," +
                "  CALCULATE_TYP Int" +
                ") ";
                IDbCommand dbCommand = ConnectionManager.get_dbcommand(cmdText);
                // Returns whatever ExecuteNonQuery reports. For a CREATE TABLE statement this is
                // not a count of rows.
                return dbCommand.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                // Callers receive a plain Exception that carries only the message, for example
                // when the table already exists. The original exception type and stack trace are
                // not kept.
                throw new Exception(err.Message);
            }
        }

        public static int TableCreate_MariaDB()
        {
            try
            {
                // Builds the same statement text as TableCreate, column for column.
                string cmdText = "CREATE TABLE LORVIVIO_INSR_GREEKRESULT_TB (" +
                    "  CALC_DT NVarChar(8)," +
                "  POLICY_ID BigInt," +
                "  POLICY_TYP Int," +
                "  REVISION_TYP Int," +
                "  OPTION_TYP Int," +
                "  UNDERLYING_ID NVarChar(12)," +
                "  UNDERLYING_VALUE Float," +
                "  SEQ Int," +
                "  DELTA Float," +
                "  GAMMA Float," +
                "  VEGA Float," +
                "  CALC_PRICE Float," +
                "  CALCULATED_FLAG Int," +
                "  CALCULATED_TIME NVarChar(8)," +
                "  CALCULATE_TYP Int" +
                ") ";
                IDbCommand dbCommand = ConnectionManager.get_dbcommand(cmdText);
                return dbCommand.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }

        public static int TableDelete()
        {
            try
            {
                // DROP TABLE removes the table together with all its rows. If the table does not
                // exist, the database error reaches the caller as a plain Exception.
                string cmdText = "DROP TABLE LORVIVIO_INSR_GREEKRESULT_TB";
                IDbCommand dbCommand = ConnectionManager.get_dbcommand(cmdText);
                return dbCommand.ExecuteNonQuery();
            }
            catch (Exception err)
            {
                throw new Exception(err.Message);
            }
        }
    }
}
