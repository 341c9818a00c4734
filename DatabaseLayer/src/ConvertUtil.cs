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
    }
}
