using System;
using System.Web;

namespace DatabaseLayer
{
    public class ConvertUtil
    {
        /// <summary>
        /// Matching ignores case. Any other text gives false.
        /// </summary>
        public static bool ToBool(string str)
        {
            string s = str.ToUpper();

            if (s == "T" || s == "TRUE" || s == "USE" || s == "USING")
                return true;

            return false;
        }

        /// <summary>
        /// Escapes the pattern characters of a value for LIKE ... ESCAPE '!', so that LIKE matches
        /// the whole value literally. Text columns are matched this way, since SQL Server cannot
        /// compare Text with "="; SQLite's LIKE ignores ASCII case. Null gives an empty string.
        /// </summary>
        public static string EscapeLike(string value)
        {
            return (value ?? string.Empty).Replace("!", "!!").Replace("%", "!%").Replace("_", "!_").Replace("[", "![");
        }
    }
}
