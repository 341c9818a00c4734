using System;
using DatabaseLayer;

namespace DataFeeder
{
    public partial class DataBaseInfo
    {
        /// <summary>
        /// Opens the connection chosen by the last ConnectionManager.set_dbms_info_* call and says
        /// whether it is open. A connection that can't open gives false instead of throwing.
        /// </summary>
        public bool connect()
        {
            try
            {
                if (ConnectionManager.Connection_.State != System.Data.ConnectionState.Open)
                    ConnectionManager.Connection_.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public void close()
        {
            ConnectionManager.Connection_.Close();
        }
    }
}
