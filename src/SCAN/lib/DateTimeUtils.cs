/*
 * Checks whether a string is a day-month-year date with a one- or two-digit day and month, a
 * two-to-four-digit year and "-" or "/" separators; it does not check that the date exists in the
 * calendar.
 */
using System;
using System.Text.RegularExpressions;

namespace SCAN.lib
{
    class DateTimeUtils
    {
        public static bool validate(string date)
        {
            String pattern = @"^(0[1-9]|[1-2][0-9]|3[0-1]|[1-9])([\-/](0[1-9]|1[0-2]|[1-9])([\-/](\d{2,4})))$";
            Match m = Regex.Match(date, pattern, RegexOptions.IgnoreCase);
            return m.Success;
        }
    }
}
