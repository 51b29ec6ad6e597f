/*
 * Estimates the moon's age, illumination, phase, ecliptic latitude and longitude and zodiac sign
 * for a calendar day, and searches that day for moonrise and moonset at an observer's location.
 * The search takes three low-accuracy moon positions half a day apart and steps through 24 hours,
 * interpolating right ascension and declination. For each hour it fits a quadratic to the
 * altitudes at the hour's start, midpoint and end, and records any horizon crossing in instance
 * fields. ApplyRiseSetTimes reads those fields right after the search to fill the DateRange
 * bounds. Calls on one instance share these fields, so they must not overlap.
 */
using System;

/// <summary>
///  Calculates the moon's phase, position and rise/set times.
/// </summary>
public sealed class AstronomicalCalculator
{
    /// <summary>
    /// Azimuths in degrees of the last rise and set that TestHour found.
    /// </summary>
    double riseAzimuth, setAzimuth;
    /// <summary>
    /// Whether any rise or set was found; both are reset at the start of each search.
    /// </summary>
    bool rising, setting;
    /// <summary>
    /// Holds the hour and the minute; the values stay from earlier calls when no rise is found.
    /// </summary>
    System.Double[] riseTime = new System.Double[2];
    /// <summary>
    /// Sidereal rotation per clock hour in radians: 15 degrees times 1.0027379 is about 15.041
    /// degrees, or 0.2625 rad.
    /// </summary>
    double radians_per_hour;
    System.Double[] setTime = new System.Double[2];
    /// <summary>
    /// Index 0 is the start of the hour being tested, 1 its midpoint and 2 its end.
    /// </summary>
    System.Double[] rightAscension = new System.Double[3];
    System.Double[] declination = new System.Double[3];
    /// <summary>
    /// Altitudes are stored as sin(altitude) minus the horizon term, so zero marks rise or set.
    /// </summary>
    System.Double[] altitude = new System.Double[3];
    /// <summary>
    /// Degrees-to-radians factor, pi/180.
    /// </summary>
    double ToRad = 0.017453292519943295;

    /// Constructs a new calculator
    public AstronomicalCalculator()
    {
        radians_per_hour = 15.0 * ToRad * 1.0027379;
    }

    /// <param name = "date"> Date to use </param>
    /// <param name = "observer"> Observer location </param>
    /// Get's the moon for the given date, including rise and set times
    public DateRange CalculateRiseSetTimes(System.DateTime date, GeoLocation observer)
    {
        // Sets RecordedAt, which ApplyRiseSetTimes uses as the day to search.
        DateRange m = ComputeMoonInfo(date);

        ApplyRiseSetTimes(m, observer);

        return m;
    }

    /// <param name = "moon"> Moon to use </param>
    /// <param name = "observer"> Observer location </param>
    /// Using the given moon and observer location, calculate the moon rise and set
    public void ApplyRiseSetTimes(DateRange moon, GeoLocation observer)
    {
        // Any exception ends the method silently, and the moon keeps whatever bounds it already
        // had.
        try
        {
            int
                    latitude_Degrees = observer.Latitude.Degrees,
                    longitude_Degrees = observer.Longitude.Degrees,
                    latitude_Minutes = observer.Latitude.Minutes,
                    longitude_Minutes = observer.Longitude.Minutes;

            bool
                    southern = observer.Latitude.IsNegative,
                    western = observer.Longitude.IsNegative;

            // check the coordinates are in range
            if (latitude_Degrees >= 0 && latitude_Degrees < 90 &&
                    latitude_Minutes >= 0 && latitude_Minutes < 60 &&
                    longitude_Degrees >= 0 && longitude_Degrees < 180 &&
                    longitude_Minutes >= 0 && longitude_Minutes < 60)
            {
                // Reached only when degrees and minutes are in range; otherwise the moon is left
                // untouched. The sign comes from IsNegative, so 33 degrees 45 minutes south
                // becomes -33.75.
                double geo_lat = latitude_Degrees + latitude_Minutes / 60.0;
                double geo_lon = longitude_Degrees + longitude_Minutes / 60.0;

                if (southern == true)
                    geo_lat = -geo_lat;

                if (western == true)
                    geo_lon = -geo_lon;

                // Fills riseTime, setTime, the azimuths, the rising and setting flags and
                // altitude, all of which the code below reads.
                FindRiseAndSet(moon.RecordedAt, geo_lat, geo_lon);

                try
                {
                    // clamp times past the end of the day
                    if (setTime[0] >= 24)
                    {
                        // An event late in hour 23 can produce hour 24, which DateTime rejects, so
                        // it is clamped to 23:59.
                        setTime[0] = 23;
                        setTime[1] = 59;
                    }

                    if (riseTime[0] >= 24)
                    {
                        riseTime[0] = 23;
                        riseTime[1] = 59;
                    }

                    // Bounds are built even when no event was found; the flag checks below then
                    // mark them invalid.
                    moon.LowerBound =
                            new DateBound(new System.DateTime(
                                                 moon.RecordedAt.Date.Year,
                                                 moon.RecordedAt.Date.Month,
                                                 moon.RecordedAt.Date.Day,
                                                 (int)riseTime[0],
                                                 (int)riseTime[1], 0),
                                         new Angle(riseAzimuth), true);

                    moon.UpperBound =
                            new DateBound(new System.DateTime(
                                                 moon.RecordedAt.Date.Year,
                                                 moon.RecordedAt.Date.Month,
                                                 moon.RecordedAt.Date.Day,
                                                 (int)setTime[0],
                                                 (int)setTime[1], 0),
                                         new Angle(setAzimuth), true);
                }
                catch
                {
                }

                // No crossing happened in any hour. altitude[2] is the value at the end of the
                // day, so a negative value means the moon stayed below the horizon all day and any
                // other value means it stayed above.
                if (!rising && !setting)
                {
                    if (altitude[2] < 0)
                    {
                        moon.LowerBound.Message = StringTable.Get(196000430);
                        moon.UpperBound.Message = StringTable.Get(196000430);
                        moon.LowerBound.IsValid = false;
                        moon.UpperBound.IsValid = false;
                    }
                    else
                    {
                        moon.LowerBound.Message = StringTable.Get(196000443);
                        moon.UpperBound.Message = StringTable.Get(196000443);
                        moon.LowerBound.IsValid = false;
                        moon.UpperBound.IsValid = false;
                    }
                }
                else if (!rising)
                {
                    // Only the missing event's bound is invalidated; both one-sided cases use the
                    // same message.
                    moon.LowerBound.IsValid = false;
                    moon.LowerBound.Message = StringTable.Get(196000434);
                }
                else if (!setting)
                {
                    moon.UpperBound.IsValid = false;
                    moon.UpperBound.Message = StringTable.Get(196000434);
                }
            }
        }
        catch (System.Exception)
        {
        }
    }

    /// <param name = "date"> Date to use </param>
    /// <returns> Returns the moon for the date </returns>
    /// Calculates the moon age, phase and position for a given date
    public DateRange ComputeMoonInfo(System.DateTime date)
    {
        // Only the year, month and day of the date are used; the time of day is ignored.
        DateRange moon = new DateRange();
        moon.RecordedAt = date;

        double
            year = date.Year,
            month = date.Month,
            day = date.Day,

            M_PI = 3.14159265358979323846;

        // convert year.month.day to Julian date

        double shiftedYear = year - Math.Floor((12 - month) / 10);
        // Makes March month 0 and moves January and February to months 10 and 11 of the previous
        // year. For January, floor(11/10) = 1 takes one off the year.
        double shiftedMonth = month + 9;

        if (shiftedMonth >= 12)
            shiftedMonth = shiftedMonth - 12;


        // k1 holds the days in whole shifted years, k2 the days in elapsed months since March, and
        // k3 the Gregorian century correction applied below.
        double k1 = Math.Floor(365.25 * (shiftedYear + 4712));
        double k2 = Math.Floor(30.6 * shiftedMonth + 0.5);
        double k3 = Math.Floor(Math.Floor((shiftedYear / 100) + 49) * .75) - 38;

        // Whole-day count; for example, 2000-01-06 gives 2451550 after the correction.
        double jd = k1 + k2 + day + 59;

        // gregorian calendar correction
        if (jd > 2299160.0)
            jd = jd - k3;

        // fraction of the synodic month since the last new moon
        double cycleFraction = (jd - 2451550.1) / 29.530588853;
        // Keeps only the fraction of the current cycle. For example, jd 2451580.1 gives 30/29.5306
        // = 1.0159, so the fraction is 0.0159 and the age is about 0.47 days.
        cycleFraction = cycleFraction - Math.Floor(cycleFraction);

        if (cycleFraction < 0)
            ++cycleFraction;

        // convert to the days since the last new moon
        double lastnewmoon = cycleFraction * 29.53;

        moon.Age = lastnewmoon;

        // 50 * (1 - cos(phase angle)) runs from 0 at new moon to 100 at half the cycle. At that
        // point 100 + 0.5 goes to Convert.ToInt16, which rounds ties to even, giving 100.
        moon.Illumination =
                Convert.ToInt16(0.5 + 50 * (1 - Math.Cos((lastnewmoon * 360 / 29.530588853) * M_PI / 180)));

        // Each bin is about 3.69 days wide, a quarter of a quarter-cycle apart (1.84566 =
        // 29.5306/16). The first bin is shifted half a bin, so NEW covers both ends of the cycle.
        if (lastnewmoon < 1.84566)
            moon.Phase = MoonPhase.NEW;
        else if (lastnewmoon < 5.53699)
            moon.Phase = MoonPhase.WAXING_CRESCENT;
        else if (lastnewmoon < 9.22831)
            moon.Phase = MoonPhase.FIRST_QUARTER;
        else if (lastnewmoon < 12.91963)
            moon.Phase = MoonPhase.WAXING_GIBBOUS;
        else if (lastnewmoon < 16.61096)
            moon.Phase = MoonPhase.FULL;
        else if (lastnewmoon < 20.30228)
            moon.Phase = MoonPhase.WANING_GIBBOUS;
        else if (lastnewmoon < 23.99361)
            moon.Phase = MoonPhase.LAST_QUARTER;
        else if (lastnewmoon < 27.68493)
            moon.Phase = MoonPhase.WANING_CRESCENT;
        else
            moon.Phase = MoonPhase.NEW;

        // Reuses the variable as the synodic phase angle in radians for the longitude terms below.
        lastnewmoon = cycleFraction * 2 * M_PI;

        // lunar anomalistic period = 27.55454988 days
        cycleFraction = (jd - 2451562.2) / 27.55454988;
        cycleFraction = cycleFraction - Math.Floor(cycleFraction);

        if (cycleFraction < 0)
            ++cycleFraction;

        double anomaly = 2 * M_PI * cycleFraction;

        // draconic period
        cycleFraction = (jd - 2451565.2) / 27.212220817;
        cycleFraction = cycleFraction - Math.Floor(cycleFraction);

        if (cycleFraction < 0)
            ++cycleFraction;

        double nodalPhase = 2 * Math.PI * cycleFraction;

        // Ecliptic latitude in degrees, swinging between -5.1 and 5.1 with the draconic phase.
        double moonLatitude = 5.1 * Math.Sin(nodalPhase);

        // sidereal period
        cycleFraction = (jd - 2451555.8) / 27.321582241;
        cycleFraction = cycleFraction - Math.Floor(cycleFraction);

        if (cycleFraction < 0)
            ++cycleFraction;

        // Longitude in degrees: the mean sidereal position plus corrections of at most 8.3
        // degrees. The result can therefore fall slightly below 0 or above 360.
        double moonLongitude = 360 * cycleFraction +
                       6.3 * Math.Sin(anomaly) +
                       1.3 * Math.Sin(2 * lastnewmoon - anomaly) +
                       0.7 * Math.Sin(2 * lastnewmoon);

        moon.Latitude = new Declination(moonLatitude);
        moon.Longitude = new SignedCoordinate(moonLongitude);

        // Values under 33.18 and from 348.58 up, including any pushed below 0 or past 360, all map
        // to Pisces.
        if (moonLongitude < 33.18)
            moon.Sign = ZodiacSign.Pisces;
        else if (moonLongitude < 51.16)
            moon.Sign = ZodiacSign.Aries;
        else if (moonLongitude < 93.44)
            moon.Sign = ZodiacSign.Taurus;
        else if (moonLongitude < 119.48)
            moon.Sign = ZodiacSign.Gemini;
        else if (moonLongitude < 135.30)
            moon.Sign = ZodiacSign.Cancer;
        else if (moonLongitude < 173.34)
            moon.Sign = ZodiacSign.Leo;
        else if (moonLongitude < 224.17)
            moon.Sign = ZodiacSign.Virgo;
        else if (moonLongitude < 242.57)
            moon.Sign = ZodiacSign.Libra;
        else if (moonLongitude < 271.26)
            moon.Sign = ZodiacSign.Scorpio;
        else if (moonLongitude < 302.49)
            moon.Sign = ZodiacSign.Sagittarius;
        else if (moonLongitude < 311.72)
            moon.Sign = ZodiacSign.Capricorn;
        else if (moonLongitude < 348.58)
            moon.Sign = ZodiacSign.Aquarius;
        else
            moon.Sign = ZodiacSign.Pisces;

        return moon;
    }

    // Returns the local UTC offset in hours for the given date
    private double GetUtcOffsetHours(System.DateTime datetime)
    {
          // Uses the machine's current time zone rules at midnight of the date, including daylight
          // saving, and not the observer's location.
          return TimeZone.CurrentTimeZone.GetUtcOffset(datetime.Date).TotalHours;
    }

    // p1,p2,p3 input  3 consecutive values of an arbitrary function  @f(x)
    // x        input  interpolation value in the range [0,1]
    private double Interpolate(double p1, double p2, double p3, double x)
    {
        // Quadratic through equally spaced points: x = 0 returns p1, x = 0.5 returns p2 and x = 1
        // returns p3.
        double firstDifference = p2 - p1;
        double secondDifference = p3 - p2 - firstDifference;
        return p1 + x * (2.0 * firstDifference + secondDifference * (2.0 * x - 1.0));
    }

    // Julian date of the given day at 0h
    private double GetDateUTCJulian(System.DateTime datetime)
    {
        int
                year = datetime.Year,
                month = datetime.Month;

        // Whole years from 1583 on are treated as Gregorian, unlike the 1582 cutover in the other
        // calculations.
        bool gregorian = year >= 1583;

        // January and February count as months 13 and 14 of the previous year.
        if (month == 1 || month == 2)
        {
            --year;
            month += 12;
        }

        double
                century = Math.Floor((double)year / 100),
                GCorrected;

        if (gregorian)
            GCorrected = 2.0 - century + Math.Floor(century / 4);
        else
            GCorrected = 0;

        // The result ends in .5 because it is midnight. For 2000-01-01: 2452653 + 428 + 1 - 13 -
        // 1524.5 = 2451544.5.
        return Math.Floor(365.25 * (year + 4716)) +
               Math.Floor(30.6001 * (month + 1)) +
               datetime.Day + GCorrected - 1524.5;
    }

    // Returns the local sidereal time in radians
    private double LocalSiderealTime(double longitude, double julian_day, double zoneDays)
    {
        // Works in seconds: a base value, 8640184.813 s per 36525 days of the day count, 86636.6 s
        // per day of zone shift, and the longitude as a fraction of a turn times 86400. For
        // example, longitude 0.25 adds 21600 s, a quarter day or 90 degrees.
        double
                siderealTime =
                        24110.5 +
                        8640184.813 *
                        julian_day /
                        36525.0 +
                        86636.6 * zoneDays +
                        86400.0 * longitude;


        // Converts to days and keeps the fraction, which is then scaled to radians.
        siderealTime = siderealTime / 86400.0;

        siderealTime =
                siderealTime -
                Math.Floor(siderealTime);


        return siderealTime * 360.0 * ToRad;
    }

    // Low accuracy moon position: right ascension, declination (radians) and distance (earth radii)
    private void MoonPosition(double days, double[] position)
    {
        // Each argument is in revolutions and grows linearly with the day count; the fractional
        // part is taken below and then converted to radians.
        double
                meanLongitude = 0.606434 + 0.03660110129 * days,
                meanAnomaly = 0.374897 + 0.03629164709 * days,
                latitudeArgument = 0.259091 + 0.0367481952 * days,
                elongation = 0.827362 + 0.03386319198 * days,
                node = 0.347343 - 0.00014709391 * days,
                sunAnomaly = 0.993126 + 0.0027377785 * days;

        meanLongitude = meanLongitude - Math.Floor(meanLongitude);
        meanAnomaly = meanAnomaly - Math.Floor(meanAnomaly);
        latitudeArgument = latitudeArgument - Math.Floor(latitudeArgument);
        elongation = elongation - Math.Floor(elongation);
        node = node - Math.Floor(node);
        sunAnomaly = sunAnomaly - Math.Floor(sunAnomaly);

        meanLongitude = meanLongitude * 2 * Math.PI;
        meanAnomaly = meanAnomaly * 2 * Math.PI;
        latitudeArgument = latitudeArgument * 2 * Math.PI;
        elongation = elongation * 2 * Math.PI;
        node = node * 2 * Math.PI;
        sunAnomaly = sunAnomaly * 2 * Math.PI;

        double v = 0.39558 * Math.Sin(latitudeArgument + node);
        v += 0.082 * Math.Sin(latitudeArgument);
        v += 0.03257 * Math.Sin(meanAnomaly - latitudeArgument - node);
        v += 0.01092 * Math.Sin(meanAnomaly + latitudeArgument + node);
        v += 0.00666 * Math.Sin(meanAnomaly - latitudeArgument);
        v -= 0.00644 * Math.Sin(meanAnomaly + latitudeArgument - 2 * elongation + node);
        v -= 0.00331 * Math.Sin(latitudeArgument - 2 * elongation + node);
        v -= 0.00304 * Math.Sin(latitudeArgument - 2 * elongation);
        v -= 0.0024 * Math.Sin(meanAnomaly - latitudeArgument - 2 * elongation - node);
        v += 0.00226 * Math.Sin(meanAnomaly + latitudeArgument);
        v -= 0.00108 * Math.Sin(meanAnomaly + latitudeArgument - 2 * elongation);
        v -= 0.00079 * Math.Sin(latitudeArgument - node);
        v += 0.00078 * Math.Sin(latitudeArgument + 2 * elongation + node);

        double u = 1 - 0.10828 * Math.Cos(meanAnomaly);
        u -= 0.0188 * Math.Cos(meanAnomaly - 2 * elongation);
        u -= 0.01479 * Math.Cos(2 * elongation);
        u += 0.00181 * Math.Cos(2 * meanAnomaly - 2 * elongation);
        u -= 0.00147 * Math.Cos(2 * meanAnomaly);
        u -= 0.00105 * Math.Cos(2 * elongation - sunAnomaly);
        u -= 0.00075 * Math.Cos(meanAnomaly - 2 * elongation + sunAnomaly);

        double w = 0.10478 * Math.Sin(meanAnomaly);
        w -= 0.04105 * Math.Sin(2 * latitudeArgument + 2 * node);
        w -= 0.0213 * Math.Sin(meanAnomaly - 2 * elongation);
        w -= 0.01779 * Math.Sin(2 * latitudeArgument + node);
        w += 0.01774 * Math.Sin(node);
        w += 0.00987 * Math.Sin(2 * elongation);
        w -= 0.00338 * Math.Sin(meanAnomaly - 2 * latitudeArgument - 2 * node);
        w -= 0.00309 * Math.Sin(sunAnomaly);
        w -= 0.0019 * Math.Sin(2 * latitudeArgument);
        w -= 0.00144 * Math.Sin(meanAnomaly + node);
        w -= 0.00144 * Math.Sin(meanAnomaly - 2 * latitudeArgument - node);
        w -= 0.00113 * Math.Sin(meanAnomaly + 2 * latitudeArgument + 2 * node);
        w -= 0.00094 * Math.Sin(meanAnomaly - 2 * elongation + sunAnomaly);
        w -= 0.00092 * Math.Sin(2 * meanAnomaly - 2 * elongation);

        // atan(s / sqrt(1 - s*s)) equals asin(s), so right ascension is the mean longitude plus an
        // angular correction.
        double s = w / Math.Sqrt(u - v * v);
        position[0] = meanLongitude + Math.Atan(s / Math.Sqrt(1 - s * s));

        s = v / Math.Sqrt(u);
        // Declination in radians, asin(v / sqrt(u)).
        position[1] = Math.Atan(s / Math.Sqrt(1 - s * s));

        // Distance in earth radii; TestHour uses it in the horizon term.
        position[2] = 60.40974 * Math.Sqrt(u);
    }

    // Searches the day at the given location for moon rise and set
    private void FindRiseAndSet(System.DateTime datetime, double lat, double lon)
    {
        int step;
        double siderealTime;

        // Hours to add to local time to get UT, rounded to a whole hour. A +5.5 offset gives
        // floor(-5.0) = -5, so half-hour offsets lose their half hour.
        double zone = Math.Floor(-GetUtcOffsetHours(datetime) + .5);
        // Days from Julian day 2451545.0 to 0h of the date.
        double daysSinceJ2000 = GetDateUTCJulian(datetime) - 2451545.0;

        double[][] positions = new double[3][];

        // calculate for start, mid & end
        for (step = 0; step < 3; step++)
        {
            positions[step] = new double[3];
            // initialise
            for (int coordinate = 0; coordinate < 3; coordinate++)
                positions[step][coordinate] = 0;
        }

        // LocalSiderealTime expects a fraction of a turn, so 90 becomes 0.25; western longitudes
        // stay negative.
        lon = lon / 360;

        double zoneDays = zone / 24;

        siderealTime = LocalSiderealTime(lon, daysSinceJ2000, zoneDays);

        // Local midnight expressed in UT days, so the three positions fall at local 0h, 12h and
        // 24h.
        double positionDay = daysSinceJ2000 + zoneDays;

        for (step = 0; step < 3; step++)
        {
            MoonPosition(positionDay, positions[step]);
            positionDay = positionDay + 0.5;
        }

        const double Pi = 3.14159265358979323846;

        // Unwraps right ascension so it keeps increasing across 2 pi. Otherwise interpolating from
        // 6.2 to 0.1 would sweep backwards; 0.1 + 2 pi is 6.383.
        if (positions[1][0] <= positions[0][0])
            positions[1][0] = positions[1][0] + 2.0 * Pi;

        if (positions[2][0] <= positions[1][0])
            positions[2][0] = positions[2][0] + 2.0 * Pi;

        // Seeds the start of hour 0; each later hour starts where the previous one ended.
        rightAscension[0] = positions[0][0];
        declination[0] = positions[0][1];

        // Only the flags are reset; the time arrays keep earlier values.
        rising = false;
        setting = false;

        // eval 24 hours
        for (step = 0; step < 24; step++)
        {
            // End of the hour as a fraction of the day; step 5 gives 6/24 = 0.25.
            double fraction = (step + 1.0) / 24.0;
            rightAscension[2] = Interpolate(positions[0][0], positions[1][0], positions[2][0], fraction);
            declination[2] = Interpolate(positions[0][1], positions[1][1], positions[2][1], fraction);
            // The midday distance, positions[1][2], is used for the horizon term in every hour.
            altitude[2] = TestHour(step, zone, siderealTime, lat, positions[1][2]);
            // Moves the end values to the start slots for the next hour, so TestHour can reuse
            // altitude[0] without recomputing it.
            rightAscension[0] = rightAscension[2];
            declination[0] = declination[2];

            altitude[0] = altitude[2];
        }
    }

    // Returns the sign of a number
    private int Sign(double value)
    {
        if (value > 0)
            return 1;
        else if (value < 0)
            return -1;

        return 0;
    }

    // Tests one hour for a moon rise or set and returns the altitude at its end
    private double TestHour(int hour, double zone, double siderealTime, double latitude, double distance)
    {
        double[] hourAngle = new double[3];

        // Keeps the end right ascension at or above the start within the hour.
        if (rightAscension[2] < rightAscension[0])
            rightAscension[2] += 2.0 * Math.PI;

        // radians
        hourAngle[0] = siderealTime - rightAscension[0] + hour * radians_per_hour;

        // The end of the hour adds one more hour of sidereal rotation.
        hourAngle[2] = siderealTime - rightAscension[2] + hour * radians_per_hour + radians_per_hour;
        // The midpoint hour angle and declination are plain averages of the start and end values.
        hourAngle[1] = (hourAngle[2] + hourAngle[0]) / 2;
        declination[1] = (declination[2] + declination[0]) / 2;

        // With distance 60, the horizon term is cos(89.872 degrees), about 0.0022.
        double
            sinLatitude = Math.Sin(ToRad * latitude),
            cosLatitude = Math.Cos(ToRad * latitude),
            horizonCorrection = Math.Cos(ToRad * (90.567 - 41.685 / distance));

        // The start altitude is computed only for the first hour; the braced block below runs for
        // every hour.
        if (hour <= 0)
            altitude[0] = sinLatitude * Math.Sin(declination[0]) + cosLatitude * Math.Cos(declination[0]) * Math.Cos(hourAngle[0]) - horizonCorrection;

        {
            altitude[2] = sinLatitude * Math.Sin(declination[2]) + cosLatitude * Math.Cos(declination[2]) * Math.Cos(hourAngle[2]) - horizonCorrection;

            // A sign change means the horizon was crossed within the hour. An exact zero also
            // counts, because Sign returns 0 for it.
            if (Sign(altitude[0]) != Sign(altitude[2])) // if is near rise/set
            {
                altitude[1] = sinLatitude * Math.Sin(declination[1]) + cosLatitude * Math.Cos(declination[1]) * Math.Cos(hourAngle[1]) - horizonCorrection;

                // Fits f(t) = A t^2 + B t + a0 through the altitudes at t = 0, 0.5 and 1; at t = 1
                // this gives A + B + a0 = a2.
                double
                    quadraticTerm = 2.0 * altitude[2] - 4.0 * altitude[1] + 2.0 * altitude[0],
                    linearTerm = 4.0 * altitude[1] - 3.0 * altitude[0] - altitude[2],
                    discriminant = linearTerm * linearTerm - 4.0 * quadraticTerm * altitude[0];

                // No real root, so nothing is recorded for this hour.
                if (discriminant < 0)
                    return altitude[2];

                discriminant = Math.Sqrt(discriminant);

                // Tries the + root first and falls back to the - root when it lies outside [0,1];
                // the fallback is not rechecked.
                double root = (-linearTerm + discriminant) / (2 * quadraticTerm);

                if (root > 1 || root < 0)
                {
                    root = (-linearTerm - discriminant) / (2 * quadraticTerm);
                }

                // Adds half a minute so that flooring rounds to the nearest minute. For hour 7 and
                // root 0.4958, 7.5041 gives 7:30.
                double
                    time = hour + root + .008333333333333333,
                    eventHour = Math.Floor(time),
                    eventMinute = Math.Floor((time - eventHour) * 60);

                // Azimuth uses the hour angle interpolated to the event and the midpoint
                // declination.
                double
                    eventHourAngle = hourAngle[0] + root * (hourAngle[2] - hourAngle[0]),
                    sinAzo = -Math.Cos(declination[1]) * Math.Sin(eventHourAngle),
                    cosAzo = cosLatitude * Math.Sin(declination[1]) - sinLatitude * Math.Cos(declination[1]) * Math.Cos(eventHourAngle);

                double azimuth = (Math.Atan2(sinAzo, cosAzo) / ToRad);

                // Atan2 returns -180 to 180 degrees; this wraps the value to 0 to 360.
                if (azimuth < 0)
                    azimuth += 360.0;

                // Altitude moving from below to above zero is a rise. A later rise in the same day
                // overwrites an earlier one, and sets work the same way.
                if (altitude[0] < 0 && altitude[2] > 0)
                {
                    // moon rises
                    riseTime[0] = eventHour;
                    riseTime[1] = eventMinute;
                    riseAzimuth = azimuth;
                    rising = true;
                }

                if (altitude[0] > 0 && altitude[2] < 0)
                {
                    // moon sets
                    setTime[0] = eventHour;
                    setTime[1] = eventMinute;
                    setAzimuth = azimuth;
                    setting = true;
                }
            }
        }

        // Returns the end altitude, which FindRiseAndSet stores and carries into the next hour as
        // the start.
        return altitude[2];
    }
}
