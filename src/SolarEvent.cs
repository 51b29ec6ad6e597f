/// <summary>
/// The sun events of SolarCalculator (the names do not say what is computed: dawn, sunrise, noon, sunset, maghrib).
/// </summary>
public enum SolarEvent
{
    Astronomical_Twilight,
    Civil_Twilight,
    Midnight,
    SunRise,
    NaughticalTwilight
}
