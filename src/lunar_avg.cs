using System;

/// <summary>
/// Converts dates between the Gregorian and the Islamic (hijri) calendar
/// </summary>
public sealed class HijriConverter
{
    /// Truncates a double towards zero
    private static double mod_discussed(double a)
    {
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

        double days_since_10_15_1582 = 0;

        // Julian day number, Gregorian calendar from 15 October 1582 on
        if (year > 1582 || (year == 1582 && month > 10) || (year == 1582 && month == 10 && day > 14))
        {
            days_since_10_15_1582 =
                    mod_discussed((1461.0 * (year + 4800 + mod_discussed((double)(month - 14) / 12))) / 4.0) +
                                         mod_discussed((367.0 * (month - 2 - 12 * mod_discussed((double)(month - 14) / 12))) / 12.0) -

                                         mod_discussed((3.0 * mod_discussed((year + 4900 + mod_discussed((double)(month - 14) / 12)) / 100)) / 4.0) +

                                         day - 32075;
        }
        else
        {
            days_since_10_15_1582 = 367.0 * year -
                                    mod_discussed((7.0 * (year + 5001 + mod_discussed((double)(month - 9) / 7))) / 4.0) +
                                    mod_discussed((double)(275 * month / 9)) + day + 1729777.0;
        }

        double second_gregorian_conversion =
                days_since_10_15_1582 - 1948440 + 10632;


        double cc = mod_discussed((second_gregorian_conversion - 1) / 10631);

        // calc -> FFF=RDAYS-10631*CC+354
        second_gregorian_conversion =
                second_gregorian_conversion - 10631 * cc + 354;

        // calc -> JJ=INT((10985-FFF)/5316)*INT(50*FFF/17719)+INT(FFF/5670)*INT(43*FFF/15238)
        double calc_diff_dates =
                mod_discussed((10985 - second_gregorian_conversion) / 5316) *

                mod_discussed(50 * second_gregorian_conversion / 17719) +

                mod_discussed(second_gregorian_conversion / 5670) *

                mod_discussed(43 * second_gregorian_conversion / 15238);

        // calc -> FFF=FFF-INT((30-JJ)/15)*INT(17719*JJ/50)-INT(JJ/16)*INT(15238*JJ/43)+29
        second_gregorian_conversion =
            second_gregorian_conversion -
            mod_discussed((30 - calc_diff_dates) / 15) * mod_discussed(17719 * calc_diff_dates / 50) -
            mod_discussed(calc_diff_dates / 16) * mod_discussed(15238 * calc_diff_dates / 43) + 29;

        // calc -> MM=INT(24*FFF/709)
        islamic_hijri.SetMonth((int)mod_discussed(24 * second_gregorian_conversion / 709));

        // calc -> DD=FFF-INT(709*MM/24)
        islamic_hijri.SetDay((int)(second_gregorian_conversion - mod_discussed(709 * islamic_hijri.GetMonth() / 24)));

        // calc -> YY=30*CC+JJ-30
        islamic_hijri.SetYear((int)(30 * cc + calc_diff_dates - 30));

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
            calc_jula_date = 0;

        calc_jula_date =
            mod_discussed((double)((11 * hijri_input.GetYear() + 3) / 30)) +
            354 * hijri_input.GetYear() +
            30 * hijri_input.GetMonth() -
                        mod_discussed((double)((hijri_input.GetMonth() - 1) / 2)) + (double)
            hijri_input.GetDay() + 1948440.0 - 385;

        double
                wtf_step_1,
                wtf_step_2,
                wtf_step_3,
                wtf_step_4;

        // Gregorian calendar from Julian day 2299161 on
        if (calc_jula_date > 2299160.0)
        {
            wtf_step_1 = calc_jula_date + 68569.0;
            wtf_step_2 = mod_discussed(4.0 * wtf_step_1 / 146097.0);

            wtf_step_1 = wtf_step_1 - mod_discussed((146097.0 * wtf_step_2 + 3) / 4.0);

            wtf_step_3 = mod_discussed(4000.0 * (wtf_step_1 + 1) / 1461001);
            wtf_step_1 = wtf_step_1 - mod_discussed(1461.0 * wtf_step_3 / 4.0) + 31;

            wtf_step_4 = mod_discussed(80.0 * wtf_step_1 / 2447.0);
            day = (int)(wtf_step_1 - mod_discussed(2447.0 * wtf_step_4 / 80.0));

            wtf_step_1 = mod_discussed(wtf_step_4 / 11.0);
            month = (int)(wtf_step_4 + 2 - 12 * wtf_step_1);

            year = (int)(100.0 * (wtf_step_2 - 49.0) + wtf_step_3 + wtf_step_1);
        }
        else
        {
            wtf_step_4 = calc_jula_date + 1402.0;
            double wtf_step_5 = mod_discussed((wtf_step_4 - 1) / 1461);

            wtf_step_1 = wtf_step_4 - 1461 * wtf_step_5;
            wtf_step_2 = mod_discussed((wtf_step_1 - 1) / 365) - mod_discussed(wtf_step_1 / 1461);

            wtf_step_3 = wtf_step_1 - 365 *
            wtf_step_2 + 30;

            wtf_step_4 = mod_discussed(80 * wtf_step_3 / 2447);
            day = (int)(wtf_step_3 - mod_discussed(2447 * wtf_step_4 / 80));

            wtf_step_3 = mod_discussed(wtf_step_4 / 11);
            month = (int)(wtf_step_4 + 2 - 12 * wtf_step_3);
            year = (int)(4 * wtf_step_5 + wtf_step_2 + wtf_step_3 - 4716);
        }

        return new DateTime(year, month, day);
    }
}
