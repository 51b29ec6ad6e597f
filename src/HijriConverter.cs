/*
 * Converts between a Gregorian DateTime and a hijri year, month and day held in a VersionNumber,
 * going through a Julian day number both ways. ToHijriDate builds the Julian day with the
 * Gregorian formula from 15 October 1582 and the Julian formula before it. It then splits the day
 * count into 10631-day cycles, a year within the cycle, a month and a day. ToGregorianDate builds
 * the Julian day from the hijri parts and unpacks it with Gregorian or Julian arithmetic. Both
 * directions depend on Truncate to imitate integer division on doubles.
 */
using System;

/// <summary>
/// Converts dates between the Gregorian and the Islamic (hijri) calendar
/// </summary>
public sealed class HijriConverter
{
    /// Truncates a double towards zero
    private static double Truncate(double a)
    {
        // The 1e-7 nudge absorbs floating error, so a quotient computed as 2.9999999 still
        // truncates to 3. Negative values round up towards zero: Truncate(-1.2) is
        // Ceiling(-1.2000001), which is -1.
        if (a < -0.0000001)
            return Math.Ceiling(a - 0.0000001);

        return Math.Floor(a + 0.0000001);
    }

    /// <param name="gregorian_input"> Gregorian date to convert </param>
    public static VersionNumber ToHijriDate(System.DateTime gregorian_input)
    {
        VersionNumber islamic_hijri = new VersionNumber();

        int
                day = gregorian_input.Day,
                month = gregorian_input.Month,
                year = gregorian_input.Year;

        double julian_day = 0;

        // Julian day number, Gregorian calendar from 15 October 1582 on
        if (year > 1582 || (year == 1582 && month > 10) || (year == 1582 && month == 10 && day > 14))
        {
            // Truncate((month - 14) / 12) is -1 for January and February and 0 otherwise. For
            // example, -13/12 truncates to -1, so those two months count as the 13th and 14th
            // months of the previous year.
            julian_day =
                    Truncate((1461.0 * (year + 4800 + Truncate((double)(month - 14) / 12))) / 4.0) +
                                         Truncate((367.0 * (month - 2 - 12 * Truncate((double)(month - 14) / 12))) / 12.0) -

                                         Truncate((3.0 * Truncate((year + 4900 + Truncate((double)(month - 14) / 12)) / 100)) / 4.0) +

                                         day - 32075;
        }
        else
        {
            // Julian-calendar formula, used for dates up to 14 October 1582.
            julian_day = 367.0 * year -
                                    Truncate((7.0 * (year + 5001 + Truncate((double)(month - 9) / 7))) / 4.0) +
                                    Truncate(275 * month / 9) + day + 1729777.0;
        }

        // The count is shifted so that cc starts one cycle ahead. The year formula at the end
        // subtracts those 30 years again.
        double days =
                julian_day - 1948440 + 10632;


        // cc counts whole 10631-day cycles; each cycle adds 30 years to the result.
        double cc = Truncate((days - 1) / 10631);

        // calc -> FFF=RDAYS-10631*CC+354
        days =
                days - 10631 * cc + 354;

        // calc -> JJ=INT((10985-FFF)/5316)*INT(50*FFF/17719)+INT(FFF/5670)*INT(43*FFF/15238)
        double year_in_cycle =
                Truncate((10985 - days) / 5316) *

                Truncate(50 * days / 17719) +

                Truncate(days / 5670) *

                Truncate(43 * days / 15238);

        // calc -> FFF=FFF-INT((30-JJ)/15)*INT(17719*JJ/50)-INT(JJ/16)*INT(15238*JJ/43)+29
        days =
            days -
            Truncate((30 - year_in_cycle) / 15) * Truncate(17719 * year_in_cycle / 50) -
            Truncate(year_in_cycle / 16) * Truncate(15238 * year_in_cycle / 43) + 29;

        // calc -> MM=INT(24*FFF/709)
        islamic_hijri.SetMonth((int)Truncate(24 * days / 709));

        // calc -> DD=FFF-INT(709*MM/24)
        islamic_hijri.SetDay((int)(days - Truncate(709 * islamic_hijri.GetMonth() / 24)));

        // calc -> YY=30*CC+JJ-30
        islamic_hijri.SetYear((int)(30 * cc + year_in_cycle - 30));

        return islamic_hijri;
    }

    /// <param name="hijri_input"> Islamic date to convert </param>
    public static DateTime ToGregorianDate(VersionNumber hijri_input)
    {
        int
            year = 0,
            month = 0,
            day = 0;

        double
            julian_day = 0;

        // Each year contributes 354 days plus Truncate((11y+3)/30) extra days. Each month adds 30
        // days less one for every second month, so month 3 adds 90 - 1 = 89.
        julian_day =
            Truncate((11 * hijri_input.GetYear() + 3) / 30) +
            354 * hijri_input.GetYear() +
            30 * hijri_input.GetMonth() -
                        Truncate((hijri_input.GetMonth() - 1) / 2) +
            hijri_input.GetDay() + 1948440.0 - 385;

        double
                l,
                n,
                i,
                j;

        // Gregorian calendar from Julian day 2299161 on
        if (julian_day > 2299160.0)
        {
            // Gregorian unpacking: n counts 400-year blocks, i counts years, and j is a
            // March-based month index that is turned into day, month and year.
            l = julian_day + 68569.0;
            n = Truncate(4.0 * l / 146097.0);

            l = l - Truncate((146097.0 * n + 3) / 4.0);

            i = Truncate(4000.0 * (l + 1) / 1461001);
            l = l - Truncate(1461.0 * i / 4.0) + 31;

            j = Truncate(80.0 * l / 2447.0);
            day = (int)(l - Truncate(2447.0 * j / 80.0));

            l = Truncate(j / 11.0);
            month = (int)(j + 2 - 12 * l);

            year = (int)(100.0 * (n - 49.0) + i + l);
        }
        else
        {
            // Julian-calendar unpacking, used for day numbers up to 2299160.
            j = julian_day + 1402.0;
            double k = Truncate((j - 1) / 1461);

            l = j - 1461 * k;
            n = Truncate((l - 1) / 365) - Truncate(l / 1461);

            i = l - 365 *
            n + 30;

            j = Truncate(80 * i / 2447);
            day = (int)(i - Truncate(2447 * j / 80));

            i = Truncate(j / 11);
            month = (int)(j + 2 - 12 * i);
            year = (int)(4 * k + n + i - 4716);
        }

        // DateTime throws ArgumentOutOfRangeException when the computed year, month or day is out
        // of range.
        return new DateTime(year, month, day);
    }
}
