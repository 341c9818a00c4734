using System.Collections.Generic;

namespace BrareFen
{
    /// <summary>
    /// Reply shapes of the pool's miner API. Hash rates are in hashes per second, and unpaid is in
    /// wei.
    /// </summary>
    public class Ethermine_Json
    {
        public Ethermine_Json() { }

        /// <summary>
        /// Reply of /miner/:miner/dashboard. status is "OK" on success.
        /// </summary>
        public class getminerdashboard_API
        {
            public string status { get; set; }
            public Dashboard_Json data { get; set; }
        }

        public class Dashboard_Json
        {
            /// <summary>
            /// Past samples of the whole address, oldest first.
            /// </summary>
            public List<Statistics_Json> statistics { get; set; }
            public List<Worker_Json> workers { get; set; }
            public Statistics_Json currentStatistics { get; set; }
        }

        public class Statistics_Json
        {
            public long time { get; set; }
            public double reportedHashrate { get; set; }
            public double currentHashrate { get; set; }
            public double validShares { get; set; }
            public double invalidShares { get; set; }
            public double staleShares { get; set; }
            public double activeWorkers { get; set; }
            public double unpaid { get; set; }
        }

        public class Worker_Json
        {
            public string worker { get; set; }
            public long time { get; set; }
            public long lastSeen { get; set; }
            public double reportedHashrate { get; set; }
            public double currentHashrate { get; set; }
            public double validShares { get; set; }
            public double invalidShares { get; set; }
            public double staleShares { get; set; }
        }
    }
}
