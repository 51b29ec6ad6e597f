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
    Pisces
}
