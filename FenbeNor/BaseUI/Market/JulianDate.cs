using System;

namespace FenbeNor.BaseUI.Market
{
    /// <summary>
    /// Julian Day numbers as the charts use them: the whole part counts days, the fraction is the
    /// time of day, and the day starts at noon (2000-01-01 12:00:00 is 2451545).
    /// </summary>
    public static class JulianDate
    {
        public static double JD(DateTime date)
        {
            // January and February count as months 13 and 14 of the year before.
            int month = date.Month > 2 ? date.Month : date.Month + 12;
            int year = date.Month > 2 ? date.Year : date.Year - 1;
            double day = date.Day + date.Hour / 24.0 + date.Minute / 1440.0 + (date.Second + date.Millisecond / 1000.0) / 86400.0;
            // Dates before the Gregorian reform (1582-10-15) are in the Julian calendar.
            bool julianCalendar = date < new DateTime(1582, 10, 15);
            int b = julianCalendar ? 0 : 2 - year / 100 + year / 100 / 4;
            return (int)(365.25 * (year + 4716)) + (int)(30.6001 * (month + 1)) + day + b - 1524.5;
        }
    }
}
