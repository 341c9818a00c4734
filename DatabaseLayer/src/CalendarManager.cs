/*
 * Moves dates onto business days for one country's calendar, counting Saturdays, Sundays and any
 * date the calendar table returns rows for as holidays. Instance methods use the country type
 * given to the constructor, and static methods take a country name. The adjust overloads roll a
 * date, which may first be shifted by a period such as "3M", past holidays. Each date checked in a
 * roll costs one table query, except weekends.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Globalization;

namespace DatabaseLayer
{
    /// <summary>
    /// Following and Preceding roll forward or back. The Modified forms switch direction when the
    /// roll leaves the month, and Unadjusted returns the date unchanged.
    /// </summary>
    public enum BusinessDayConv
    {
        Following,
        ModifiedFollowing,
        Preceding,
        ModifiedPreceding,
        Unadjusted,
    };

    public class CalendarManager
    {
        private DateTime        refDate_;
        private clsLORVIVIO_CALENDAR_TB.COUNTRY_TYP_Type countryType_;
        public BusinessDayConv  BusinessDayConvention_;

        public CalendarManager(DateTime refDate, clsLORVIVIO_CALENDAR_TB.COUNTRY_TYP_Type countryType)
        {
            refDate_ = refDate;
            countryType_ = countryType;
            BusinessDayConvention_ = BusinessDayConv.ModifiedFollowing;
        }

        public DateTime adjust(DateTime d)
        {
            return adjust(d, BusinessDayConv.ModifiedFollowing);
        }

        /// <summary>
        /// For example, ModifiedFollowing on Saturday the 30th, with Sunday the 31st, rolls into
        /// the next month, so the Preceding retry returns Friday the 29th if that day is not in the
        /// table.
        /// </summary>
        public DateTime adjust(DateTime d, BusinessDayConv c)
        {
            DateTime    d1 = d;

            if (c == BusinessDayConv.Unadjusted)
            {
                return d;
            }
         
            if (c == BusinessDayConv.Following ||
                c == BusinessDayConv.ModifiedFollowing)
            {
                while (isHoliday(d1))
                    d1 = d1.AddDays(1);

                // The retry starts again from the original date d, not from d1, which has already
                // moved.
                if (c == BusinessDayConv.ModifiedFollowing && d1.Month != d.Month)
                    return adjust(d, BusinessDayConv.Preceding);
            }
            else if (c == BusinessDayConv.Preceding ||
                     c == BusinessDayConv.ModifiedPreceding)
            {
                while (isHoliday(d1))
                    d1 = d1.AddDays(-1);

                if (c == BusinessDayConv.ModifiedPreceding)
                    if (d1.Month != d.Month)
                        return adjust(d, BusinessDayConv.Following);
            }

            return d1;
        }

        /// <summary>
        /// The period is a signed count followed by one unit letter, D, M or Y, as in "12M" or
        /// "-2D". Any other letter leaves the date unshifted, though it is still rolled.
        /// </summary>
        public DateTime adjust(DateTime d, string period,
                               BusinessDayConv c = BusinessDayConv.ModifiedFollowing)
        {
            if (c == BusinessDayConv.Unadjusted)
            {
                return d;
            }

            DateTime    d1 = d;
            int         interval =
                Convert.ToInt32(period.Substring(0, period.Length - 1));
            string      periodUnit = period != null ?
                period.Substring(period.Length - 1, 1) : "M";

            if (periodUnit == "D")
                d1 = d.AddDays(interval);
            else if (periodUnit == "M")
                d1 = d.AddMonths(interval);
            else if (periodUnit == "Y")
                d1 = d.AddYears(interval);

            // The retries below roll from this shifted date, so the month test compares against
            // the shifted month, not the month of d.
            DateTime    target = d1;

            if (c == BusinessDayConv.Following ||
                c == BusinessDayConv.ModifiedFollowing)
            {
                while (isHoliday(d1))
                    d1 = d1.AddDays(1);

                if (c == BusinessDayConv.ModifiedFollowing && d1.Month != target.Month)
                    return adjust(target, BusinessDayConv.Preceding);
            }
            else if (c == BusinessDayConv.Preceding ||
                     c == BusinessDayConv.ModifiedPreceding)
            {
                while (isHoliday(d1))
                    d1 = d1.AddDays(-1);

                if (c == BusinessDayConv.ModifiedPreceding)
                    if (d1.Month != target.Month)
                        return adjust(target, BusinessDayConv.Following);
            }

            return d1;
        }

        /// <summary>
        /// The result is always strictly earlier than d, even when d itself is a business day,
        /// because the search starts the day before.
        /// </summary>
        public DateTime preBusinessDay(DateTime d)
        {
            DateTime    d1 = d.AddDays(-1);

            while (isHoliday(d1))
                d1 = d1.AddDays(-1);

            return d1;
        }

        /// <summary>
        /// dateStr must be in yyyyMMdd form, or ParseExact throws. Weekends return before any
        /// query. Otherwise, any row that the table select returns for this country type and date
        /// marks a holiday.
        /// </summary>
        public bool isHoliday(string dateStr)
        {
            CultureInfo ci = new CultureInfo("en-US");
            DateTime    d =
                    DateTime.ParseExact(dateStr, "yyyyMMdd", ci);

            if (d.DayOfWeek == DayOfWeek.Saturday ||
                d.DayOfWeek == DayOfWeek.Sunday)
            {
                return true;
            }

            clsLORVIVIO_CALENDAR_TB tbl = new clsLORVIVIO_CALENDAR_TB();
            tbl.COUNTRY_TYP         = (int)countryType_;
            tbl.HOLIDAY_DT          = dateStr;
            int     count           = tbl.Select().Rows.Count;

            if (count <= 0)
                return false;

            return true;
        }

        public bool isHoliday(DateTime date)
        {
            return isHoliday(date.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// Works like the instance overload, but the table row is matched by country name instead
        /// of the stored country type.
        /// </summary>
        public static bool isHoliday(string country, string dateStr)
        {
            CultureInfo ci = new CultureInfo("en-US");
            DateTime d =
                    DateTime.ParseExact(dateStr, "yyyyMMdd", ci);

            if (d.DayOfWeek == DayOfWeek.Saturday ||
                d.DayOfWeek == DayOfWeek.Sunday)
            {
                return true;
            }

            clsLORVIVIO_CALENDAR_TB tbl = new clsLORVIVIO_CALENDAR_TB();
            tbl.COUNTRY_NM          = country;
            tbl.HOLIDAY_DT          = dateStr;
            int count               = tbl.Select().Rows.Count;

            if (count <= 0)
                return false;

            return true;
        }

        public static bool isHoliday(string country, DateTime date)
        {
            return isHoliday(country, date.ToString("yyyyMMdd"));
        }

        /// <summary>
        /// Because results are ANDed, this is true only when the date is a holiday in every listed
        /// country. An empty list returns true.
        /// </summary>
        public static bool isSomeHoliday(
            List<string> countrys, string dateStr)
        {
            bool    ret = true;

            foreach (var country in countrys)
            {
                ret &= isHoliday(country, dateStr);
            }

            return ret;
        }

        /// <summary>
        /// Returns the order-th dayOfWeek of the month. Each match is counted before d1 advances,
        /// so the final AddDays(-1) steps back onto the match. If order is zero or less, this gives
        /// the last day of the previous month.
        /// </summary>
        public static DateTime monthlyOptionMaturiry(
                    int year, int month, DayOfWeek dayOfWeek, int order)
        {
            DateTime    d1 = new DateTime(year, month, 1);
            int         count = 0;

            while (count < order)
            {
                if (d1.DayOfWeek == dayOfWeek)
                    count++;

                d1      = d1.AddDays(1);
            }

            return  d1.AddDays(-1);
        }
    }
}
