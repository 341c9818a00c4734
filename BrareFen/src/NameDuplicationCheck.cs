/*
 * Produces a name that is unique within a list, comparing case-insensitively by upper-casing both
 * sides.
 */
namespace BrareFen
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class NameDuplicationCheck
    {
        public static string NewName(List<string> names, string name)
        {
            if (NameContain(names, name) == false)
            {
                return name;
            }

            // Suffixes start at 1 and count up until nothing matches: with names Chart and chart1,
            // NewName(names, "CHART") tries CHART1 and then returns CHART2.
            int number = 1;
            string new_name = name + number.ToString();
            while (NameContain(names, new_name) == true)
            {
                ++number;
                new_name = name + number.ToString();
            }

            return new_name;
        }

        public static bool NameContain(List<string> names, string name)
        {
            List<string> upper_names = names.Select(n => n.ToUpper()).ToList();
            return upper_names.Contains(name.ToUpper());
        }
    }
}
