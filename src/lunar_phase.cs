using System;

/// <summary>
///  Calculates the moon's phase, position and rise/set times.
/// </summary>
public sealed class AstronomicalCalculator
{
    double riseAzimuth, setAzimuth;
    bool rising, rising_small;
    System.Double[] tA = new System.Double[2];
    double radians_per_hour;
    System.Double[] lastT = new System.Double[2];
    System.Double[] piRise = new System.Double[3];
    System.Double[] dRise = new System.Double[3];
    System.Double[] AR = new System.Double[3];
    double ToRad = 0.017453292519943295;

    /// Constructs a new calculator
    public AstronomicalCalculator()
    {
        radians_per_hour = 15.0 * ToRad * 1.0027379;
    }

    /// <param name = "getdate"> Date to use </param>
    /// <param name = "obselev"> Observer location </param>
    /// Get's the moon for the given date, including rise and set times
    public DateRange CalculateRiseSetTimes(System.DateTime getdate, GeoLocation obselev)
    {
        DateRange m = ComputeMoonInfo(getdate);

        ApplyRiseSetTimes(m, obselev);

        return m;
    }

    /// <param name = "moon"> Moon to use </param>
    /// <param name = "obselev"> Observer location </param>
    /// Using the given moon and observer location, calculate the moon rise and set
    public void ApplyRiseSetTimes(DateRange moon, GeoLocation obselev)
    {
        try
        {
            int
                    latitude_Degrees = obselev.Latitude.Degrees,
                    longitude_Degrees = obselev.Longitude.Degrees,
                    latitude_Minutes = obselev.Latitude.Minutes,
                    longitude_Minutes = obselev.Longitude.Minutes;

            bool
                    Lati_NW = obselev.Latitude.IsNegative,
                    Long_NW = obselev.Longitude.IsNegative;

            // check the coordinates are in range
            if (latitude_Degrees >= 0 && latitude_Degrees < 90 &&
                    latitude_Minutes >= 0 && latitude_Minutes < 60 &&
                    longitude_Degrees >= 0 && longitude_Degrees < 180 &&
                    longitude_Minutes >= 0 && longitude_Minutes < 60)
            {
                double geo_lat = latitude_Degrees + latitude_Minutes / (double)60;
                double geo_lon = longitude_Degrees + longitude_Minutes / (double)60;

                if (Lati_NW == true)
                    geo_lat = -geo_lat;

                if (Long_NW == true)
                    geo_lon = -geo_lon;

                GeoPosition(moon.RecordedAt, geo_lat, geo_lon);

                try
                {
                    // clamp times past the end of the day
                    if (lastT[0] >= 24)
                    {
                        lastT[0] = 23;
                        lastT[1] = 59;
                    }

                    if (tA[0] >= 24)
                    {
                        tA[0] = 23;
                        tA[1] = 59;
                    }

                    moon.LowerBound =
                            new DateBound(new System.DateTime(
                                                 moon.RecordedAt.Date.Year,
                                                 moon.RecordedAt.Date.Month,
                                                 moon.RecordedAt.Date.Day,
                                                 (int)tA[0],
                                                 (int)tA[1], 0),
                                         new Angle(riseAzimuth), true);

                    moon.UpperBound =
                            new DateBound(new System.DateTime(
                                                 moon.RecordedAt.Date.Year,
                                                 moon.RecordedAt.Date.Month,
                                                 moon.RecordedAt.Date.Day,
                                                 (int)lastT[0],
                                                 (int)lastT[1], 0),
                                         new Angle(setAzimuth), true);
                }
                catch
                {
                }

                if (!rising && !rising_small)
                {
                    if (AR[2] < 0)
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
                    moon.LowerBound.IsValid = false;
                    moon.LowerBound.Message = StringTable.Get(196000434);
                }
                else if (!rising_small)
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

    /// <param name = "getdate"> Date to use </param>
    /// <returns> Returns the moon for the date </returns>
    /// Calculates the moon age, phase and position for a given date
    public DateRange ComputeMoonInfo(System.DateTime getdate)
    {
        DateRange newmoon = new DateRange();
        newmoon.RecordedAt = getdate;

        double
            year = getdate.Year,
            month = getdate.Month,
            day = getdate.Day,

            M_PI = 3.14159265358979323846;

        // convert year.month.day to Julian date

        double month_number = year - Math.Floor((12 - month) / 10);
        double month2 = month + 9;

        if (month2 >= 12)
            month2 = month2 - 12;


        double k1 = Math.Floor(365.25 * (month_number + 4712));
        double k2 = Math.Floor(30.6 * month2 + 0.5);
        double k3 = Math.Floor(Math.Floor((month_number / 100) + 49) * .75) - 38;

        double jd = k1 + k2 + day + 59;

        // gregorian calendar correction
        if (jd > 2299160.0)
            jd = jd - k3;

        // fraction of the synodic month since the last new moon
        double fractional_year = (jd - 2451550.1) / 29.530588853;
        fractional_year = fractional_year - Math.Floor(fractional_year);

        if (fractional_year < 0)
            ++fractional_year;

        // convert to the days since the last new moon
        double lastnewmoon = fractional_year * 29.53;

        newmoon.Weight = lastnewmoon;

        newmoon.Count =
                Convert.ToInt16(0.5 + 50 * (1 - Math.Cos((lastnewmoon * 360 / 29.530588853) * M_PI / 180)));

        if (lastnewmoon < 1.84566)
            newmoon.Label = MoonPhase.NEW;
        else if (lastnewmoon < 5.53699)
            newmoon.Label = MoonPhase.WAXING_CRESCENT;
        else if (lastnewmoon < 9.22831)
            newmoon.Label = MoonPhase.FIRST_QUARTER;
        else if (lastnewmoon < 12.91963)
            newmoon.Label = MoonPhase.WAXING_GIBBOUS;
        else if (lastnewmoon < 16.61096)
            newmoon.Label = MoonPhase.FULL;
        else if (lastnewmoon < 20.30228)
            newmoon.Label = MoonPhase.WANING_GIBBOUS;
        else if (lastnewmoon < 23.99361)
            newmoon.Label = MoonPhase.LAST_QUARTER;
        else if (lastnewmoon < 27.68493)
            newmoon.Label = MoonPhase.WANING_CRESCENT;
        else
            newmoon.Label = MoonPhase.NEW;

        lastnewmoon = fractional_year * 2 * M_PI;

        // lunar anomalistic period = 27.55454988 days
        fractional_year = (jd - 2451562.2) / 27.55454988;
        fractional_year = fractional_year - Math.Floor(fractional_year);

        if (fractional_year < 0)
            ++fractional_year;

        double kepoch = 2 * M_PI * fractional_year;

        // draconic period
        fractional_year = (jd - 2451565.2) / 27.212220817;
        fractional_year = fractional_year - Math.Floor(fractional_year);

        if (fractional_year < 0)
            ++fractional_year;

        double fMoon = 2 * Math.PI * fractional_year;

        double moonLatitude = 5.1 * Math.Sin(fMoon);

        // sidereal period
        fractional_year = (jd - 2451555.8) / 27.321582241;
        fractional_year = fractional_year - Math.Floor(fractional_year);

        if (fractional_year < 0)
            ++fractional_year;

        double fractionalYearPlus = fractional_year;

        double total = 360 * fractionalYearPlus +
                       6.3 * Math.Sin(kepoch) +
                       1.3 * Math.Sin(2 * lastnewmoon - kepoch) +
                       0.7 * Math.Sin(2 * lastnewmoon);

        newmoon.Origin = new Declination(moonLatitude);
        newmoon.Marker = new SignedCoordinate(total);

        if (total < 33.18)
            newmoon.Tag = ZodiacSign.PISCES;
        else if (total < 51.16)
            newmoon.Tag = ZodiacSign.ARIES;
        else if (total < 93.44)
            newmoon.Tag = ZodiacSign.TAURUS;
        else if (total < 119.48)
            newmoon.Tag = ZodiacSign.GEMINI;
        else if (total < 135.30)
            newmoon.Tag = ZodiacSign.CANCER;
        else if (total < 173.34)
            newmoon.Tag = ZodiacSign.LEO;
        else if (total < 224.17)
            newmoon.Tag = ZodiacSign.VIRGO;
        else if (total < 242.57)
            newmoon.Tag = ZodiacSign.LIBRA;
        else if (total < 271.26)
            newmoon.Tag = ZodiacSign.SCORPIO;
        else if (total < 302.49)
            newmoon.Tag = ZodiacSign.SAGITTARIUS;
        else if (total < 311.72)
            newmoon.Tag = ZodiacSign.CAPRICORN;
        else if (total < 348.58)
            newmoon.Tag = ZodiacSign.AQUARIUS;
        else
            newmoon.Tag = ZodiacSign.PISCES;

        return newmoon;
    }

    // Returns the local UTC offset in hours for the given date
    private double GetDateSomething(System.DateTime datetime)
    {
          System.DateTime datetime2 = datetime.Date;
          return TimeZone.CurrentTimeZone.GetUtcOffset(datetime2).TotalHours;
    }

    // p1,p2,p3 input  3 consecutive values of an arbitrary function  @f(x)
    // x        input  interpolation value in the range [0,1]
    private double Interpolate(double p1, double p2, double p3, double x)
    {
        double AddAr = p2 - p1;
        double DecAr = p3 - p2 - AddAr;
        return p1 + x * (2.0 * AddAr + DecAr * (2.0 * x - 1.0));
    }

    // Julian date of the given day at 0h
    private double GetDateUTCJulian(System.DateTime datetime)
    {
        int
                year = datetime.Year,
                month = datetime.Month;

        bool valid = year >= 1583;

        if (month == 1 || month == 2)
        {
            --year;
            month += 12;
        }

        double
                century = Math.Floor((double)year / 100),
                GCorrected;

        if (valid)
            GCorrected = 2.0 - century + Math.Floor(century / 4);
        else
            GCorrected = 0;

        return Math.Floor(365.25 * (year + 4716)) +
               Math.Floor(30.6001 * (month + 1)) +
               (double)datetime.Day + GCorrected - 1524.5;
    }

    // Returns the sidereal time in radians
    private double GMTSidereal(double timeofday, double julian_day, double calculatedJulian)
    {
        double
                MaybeNormalizedGMTSideDate =
                        24110.5 +
                        8640184.813 *
                        julian_day /
                        36525.0 +
                        86636.6 * calculatedJulian +
                        86400.0 * timeofday;


        MaybeNormalizedGMTSideDate = MaybeNormalizedGMTSideDate / 86400.0;

        MaybeNormalizedGMTSideDate =
                MaybeNormalizedGMTSideDate -
                Math.Floor(MaybeNormalizedGMTSideDate);


        return MaybeNormalizedGMTSideDate * 360.0 * ToRad;
    }

    // Low accuracy moon position: right ascension, declination (radians) and distance (earth radii)
    private void EclipticPosition(double days, double[] position)
    {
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

        double s = w / Math.Sqrt(u - v * v);
        position[0] = meanLongitude + Math.Atan(s / Math.Sqrt(1 - s * s));

        s = v / Math.Sqrt(u);
        position[1] = Math.Atan(s / Math.Sqrt(1 - s * s));

        position[2] = 60.40974 * Math.Sqrt(u);
    }

    // Searches the day at the given location for moon rise and set
    private void GeoPosition(System.DateTime datetime, double lat, double lon)
    {
        int mmddStep;
        double calculatedJulian_WTFDivident;

        double AMStepAM_PHTimes360 = Math.Floor(-GetDateSomething(datetime) + .5);
        double TestAM_PHJulian = GetDateUTCJulian(datetime) - 2451545.0;

        double[][] CoSe = new double[3][];

        // calculate for start, mid & end
        for (mmddStep = 0; mmddStep < 3; mmddStep++)
        {
            CoSe[mmddStep] = new double[3];
            // initialise
            for (int stepstep = 0; stepstep < 3; stepstep++)
                CoSe[mmddStep][stepstep] = 0;
        }

        lon = lon / 360;

        double tmpc = AMStepAM_PHTimes360 / 24;

        calculatedJulian_WTFDivident = GMTSidereal(lon, TestAM_PHJulian, tmpc);

        double argSet = TestAM_PHJulian + tmpc;

        for (mmddStep = 0; mmddStep < 3; mmddStep++)
        {
            EclipticPosition(argSet, CoSe[mmddStep]);
            argSet = argSet + 0.5;
        }

        const double Pi = 3.14159265358979323846;

        if (CoSe[1][0] <= CoSe[0][0])
            CoSe[1][0] = CoSe[1][0] + 2.0 * Pi;

        if (CoSe[2][0] <= CoSe[1][0])
            CoSe[2][0] = CoSe[2][0] + 2.0 * Pi;

        piRise[0] = CoSe[0][0];
        dRise[0] = CoSe[0][1];

        rising = false;
        rising_small = false;

        // eval 24 hours
        for (mmddStep = 0; mmddStep < 24; mmddStep++)
        {
            double TESTC = (mmddStep + 1.0) / 24.0;
            piRise[2] = Interpolate(CoSe[0][0], CoSe[1][0], CoSe[2][0], TESTC);
            dRise[2] = Interpolate(CoSe[0][1], CoSe[1][1], CoSe[2][1], TESTC);
            AR[2] = HPoint(mmddStep, AMStepAM_PHTimes360, calculatedJulian_WTFDivident, lat, CoSe[1][2]);
            piRise[0] = piRise[2];
            dRise[0] = dRise[2];

            AR[0] = AR[2];
        }
    }

    // Returns the sign of a number
    private int Sign(double getNumAsDouble)
    {
        if (getNumAsDouble > 0)
            return 1;
        else if (getNumAsDouble < 0)
            return -1;

        return 0;
    }

    // Tests one hour for a moon rise or set and returns the altitude at its end
    private double HPoint(int compInt, double inputdataPart1, double delta, double latitude, double distance)
    {
        double[] PU_TP = new double[3];

        if (piRise[2] < piRise[0])
            piRise[2] += 2.0 * 3.14159265358979323846;

        // radians
        PU_TP[0] = delta - piRise[0] + compInt * radians_per_hour;

        PU_TP[2] = delta - piRise[2] + compInt * radians_per_hour + radians_per_hour;
        PU_TP[1] = (PU_TP[2] + PU_TP[0]) / 2;
        dRise[1] = (dRise[2] + dRise[0]) / 2;

        double
            sinA = Math.Sin(ToRad * latitude),
            cosA = Math.Cos(ToRad * latitude),
            dAh = Math.Cos(ToRad * (90.567 - 41.685 / distance));

        if (compInt <= 0)
            AR[0] = sinA * Math.Sin(dRise[0]) + cosA * Math.Cos(dRise[0]) * Math.Cos(PU_TP[0]) - dAh;

        {
            AR[2] = sinA * Math.Sin(dRise[2]) + cosA * Math.Cos(dRise[2]) * Math.Cos(PU_TP[2]) - dAh;

            if (Sign(AR[0]) != Sign(AR[2])) // if is near rise/set
            {
                AR[1] = sinA * Math.Sin(dRise[1]) + cosA * Math.Cos(dRise[1]) * Math.Cos(PU_TP[1]) - dAh;

                double
                    IndoZ = 2.0 * AR[2] - 4.0 * AR[1] + 2.0 * AR[0],
                    MonkeyDual = 4.0 * AR[1] - 3.0 * AR[0] - AR[2],
                    RockySandyVarient = MonkeyDual * MonkeyDual - 4.0 * IndoZ * AR[0];

                if (RockySandyVarient < 0)
                    return AR[2];

                RockySandyVarient = Math.Sqrt(RockySandyVarient);

                double TryVar = (-MonkeyDual + RockySandyVarient) / (2 * IndoZ);

                if (TryVar > 1 || TryVar < 0)
                {
                    TryVar = (-MonkeyDual - RockySandyVarient) / (2 * IndoZ);
                }

                double
                    hrdouble = compInt + TryVar + .008333333333333333,
                    msJunk = Math.Floor(hrdouble),
                    msFour = Math.Floor((hrdouble - msJunk) * 60);

                double
                    onemafoo = PU_TP[0] + TryVar * (PU_TP[2] - PU_TP[0]),
                    sinAzo = -Math.Cos(dRise[1]) * Math.Sin(onemafoo),
                    cosAzo = cosA * Math.Sin(dRise[1]) - sinA * Math.Cos(dRise[1]) * Math.Cos(onemafoo);

                double hrsecone = (Math.Atan2(sinAzo, cosAzo) / ToRad);

                if (hrsecone < 0)
                    hrsecone += 360.0;

                if (AR[0] < 0 && AR[2] > 0)
                {
                    // moon rises
                    tA[0] = msJunk;
                    tA[1] = msFour;
                    riseAzimuth = hrsecone;
                    rising = true;
                }

                if (AR[0] > 0 && AR[2] < 0)
                {
                    // moon sets
                    lastT[0] = msJunk;
                    lastT[1] = msFour;
                    setAzimuth = hrsecone;
                    rising_small = true;
                }
            }
        }

        return AR[2];
    }
}
