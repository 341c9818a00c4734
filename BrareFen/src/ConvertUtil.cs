/*
 * Converts a Unix timestamp, counted in seconds, into a DateTime in the machine's local time zone.
 */
using System;

namespace BrareFen
{
    public class ConvertUtil
    {


        /// <summary>
        /// DateTime型に変換
        /// </summary>
        public static DateTime UnixTimeStampToDateTime(double unixTimeStamp)
        {
            // Unix timestamp is seconds past epoch
            System.DateTime dtDateTime = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            // The seconds are added to the UTC epoch first and only then converted, so 0 yields
            // the epoch instant expressed in local time.
            dtDateTime = dtDateTime.AddSeconds(unixTimeStamp).ToLocalTime();
            return dtDateTime;
        }
    }
}
