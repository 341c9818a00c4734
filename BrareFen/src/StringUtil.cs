/*
 * Helper that tests a string for any of several substrings.
 */
using System;
using System.Linq;

namespace BrareFen
{
    public class StringUtil
    {
        /// <summary>
        /// Null haystack or no needles gives false. Matching is case-sensitive: "BTC" searched for
        /// "btc" is false. A null needle throws.
        /// </summary>
        public static bool ContainsAny(string haystack, params string[] needles)
        {
            if (haystack == null) return false;

            foreach (var needle in needles)
            {
                if (haystack.Contains(needle))
                    return true;
            }

            return false;
        }
    }
}
