/*
 * Holds one process-wide SQL Server connection and an optional transaction as static members that
 * any caller can share.
 */
using System.Data.SqlClient;

namespace DatabaseLayer
{
    public class DataBaseConnection
    {
        public static SqlConnection SqlConnection_ = new SqlConnection(@"Data Source=203.0.113.244;Initial Catalog=HedgeTestSystem;Persist Security Info=True;User ID=sa;Password=<password>");

        public static SqlTransaction SqlTransaction_ { get; set; }
    }
}
