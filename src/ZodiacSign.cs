/// <summary>
/// The signs of the zodiac.
/// </summary>
public enum ZodiacSign
{
    Unknown,
    Aries,
    Taurus,
    Gemini,
    Cancer,
    Leo,
    Virgo,
    Libra,
    Scorpio,
    Sagittarius,
    Capricorn,
    Aquarius,
    Pisces,

    ARIES = Aries,
    TAURUS = Taurus,
    GEMINI = Gemini,
    CANCER = Cancer,
    LEO = Leo,
    VIRGO = Virgo,
    LIBRA = Libra,
    SCORPIO = Scorpio,
    SAGITTARIUS = Sagittarius,
    CAPRICORN = Capricorn,
    AQUARIUS = Aquarius,
    PISCES = Pisces
}
