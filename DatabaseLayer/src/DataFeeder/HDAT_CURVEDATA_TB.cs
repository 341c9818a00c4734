/*
 * Holds one curve-data record as plain read-write properties, with no validation or logic of its
 * own.
 */
using System;
using System.Data.SqlClient;

namespace DataFeeder
{
    public partial class HDAT_CURVEDATA_TB
    {
        /// <summary>
        /// Sets nothing, so strings start null, numbers zero and COVE_TIMESTAMP DateTime.MinValue
        /// until assigned.
        /// </summary>
        public HDAT_CURVEDATA_TB() { }
        #region PROPERTIES DECLARATION
        public int RECORD_STATUS { get; set; }
        public int REC_ID { get; set; }
        public int DATA_PROVIDER_ID { get; set; }
        public string COVE_ID { get; set; }
        public DateTime COVE_TIMESTAMP { get; set; }
        public string COVE_ITEM { get; set; }
        public string COVE_VALUE { get; set; }
        public string COVE_EVENT { get; set; }
        public string COVE_POINTNAME { get; set; }
        #endregion
    }
}
