using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

/// <summary>
/// The texts of one language. A language file holds one "key=value" a line (UTF-8, "#" starts a comment,
/// "\n" in a value is a line break); a key it does not name keeps the built-in English text.
/// </summary>
public sealed class ConfigData
{
    private readonly List<TextGroup> all = new List<TextGroup>();
    private readonly InfoTexts info;
    private readonly AstroTexts astro;
    private readonly DateTexts dates;
    private readonly DayTexts days;
    private readonly PageTexts pages;

    public ConfigData()
    {
        this.info = new InfoTexts(this.all);
        this.astro = new AstroTexts(this.all);
        this.dates = new DateTexts(this.all);
        this.days = new DayTexts(this.all);
        this.pages = new PageTexts(this.all);
    }

    public static ConfigData Load(string path)
    {
        ConfigData config = new ConfigData();
        foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
        {
            int split = line.IndexOf('=');
            if (line.StartsWith("#") || split < 0)
                continue;
            string key = line.Substring(0, split).Trim();
            string value = line.Substring(split + 1).Replace("\\n", "\n");
            foreach (TextGroup group in config.all)
                group.Load(key, value);
        }
        return config;
    }

    public InfoTexts GetInfo() { return this.info; }

    public AstroTexts GetAstro() { return this.astro; }
    public DateTexts GetDates() { return this.dates; }
    public DayTexts GetDays() { return this.days; }

    public PageTexts GetPages() { return this.pages; }
}

/// <summary>
/// A group of texts, each with its key in the language file and its built-in English text.
/// </summary>
public class TextGroup
{
    private readonly string[] keys;
    private readonly string[] texts;

    /// <param name="defaults">"Name=English text" entries separated by '|'; the key is prefix + "." + Name</param>
    public TextGroup(List<TextGroup> all, string prefix, string defaults)
    {
        string[] entries = defaults.Split('|');
        this.keys = new string[entries.Length];
        this.texts = new string[entries.Length];
        for (int i = 0; i < entries.Length; i++)
        {
            int split = entries[i].IndexOf('=');
            this.keys[i] = prefix + "." + entries[i].Substring(0, split);
            this.texts[i] = entries[i].Substring(split + 1).Replace("\\n", "\n");
        }
        all.Add(this);
    }

    protected string Get(int index) { return this.texts[index]; }
    protected void Set(int index, string value) { this.texts[index] = value; }

    internal virtual void Load(string key, string value)
    {
        int index = Array.IndexOf(this.keys, key);
        if (index >= 0)
            this.texts[index] = value;
    }
}

/// <summary>
/// The weekday names, full and short, Sunday first (index = DayOfWeek).
/// </summary>
public sealed class WeekdayTexts
{
    private readonly WeekdayNames full;
    private readonly WeekdayNames shortNames;

    public WeekdayTexts(List<TextGroup> all)
    {
        this.full = new WeekdayNames(all, "Weekdays.Full", "0=Sunday|1=Monday|2=Tuesday|3=Wednesday|4=Thursday|5=Friday|6=Saturday");
        this.shortNames = new WeekdayNames(all, "Weekdays.Short", "0=Sun|1=Mon|2=Tue|3=Wed|4=Thu|5=Fri|6=Sat");
    }

    public WeekdayNames GetFullNames() { return this.full; }
    public WeekdayNames GetShortNames() { return this.shortNames; }
}

/// <summary>
/// The month names of the Persian, Gregorian and Hijri calendars.
/// </summary>
public sealed class MonthTexts
{
    private readonly MonthNames persian;
    private readonly MonthNames gregorian;
    private readonly MonthNames hijri;

    public MonthTexts(List<TextGroup> all)
    {
        this.persian = new MonthNames(all, "Months.Persian", "1=Farvardin|2=Ordibehesht|3=Khordad|4=Tir|5=Mordad|6=Shahrivar|7=Mehr|8=Aban|9=Azar|10=Dey|11=Bahman|12=Esfand");
        this.gregorian = new MonthNames(all, "Months.Gregorian", "1=January|2=February|3=March|4=April|5=May|6=June|7=July|8=August|9=September|10=October|11=November|12=December");
        this.hijri = new MonthNames(all, "Months.Hijri", "1=Muharram|2=Safar|3=Rabi al-Awwal|4=Rabi al-Thani|5=Jumada al-Awwal|6=Jumada al-Thani|7=Rajab|8=Shaban|9=Ramadan|10=Shawwal|11=Dhu al-Qadah|12=Dhu al-Hijjah");
    }

    public MonthNames GetPersian() { return this.persian; }
    public MonthNames GetGregorian() { return this.gregorian; }
    public MonthNames GetHijri() { return this.hijri; }
}

/// <summary>
/// The texts of the pages: menu, help, settings, registration, dialogs and location.
/// </summary>
public sealed class PageTexts
{
    private readonly MenuTexts menu;
    private readonly HelpTexts help;
    private readonly SettingsTexts settings;
    private readonly RegisterTexts register;
    private readonly DialogTexts dialog;
    private readonly LocationTexts location;

    public PageTexts(List<TextGroup> all)
    {
        this.menu = new MenuTexts(all);
        this.help = new HelpTexts(all);
        this.settings = new SettingsTexts(all);
        this.register = new RegisterTexts(all);
        this.dialog = new DialogTexts(all);
        this.location = new LocationTexts(all);
    }

    public MenuTexts GetMenu() { return this.menu; }
    public HelpTexts GetHelp() { return this.help; }
    public SettingsTexts GetSettings() { return this.settings; }
    public RegisterTexts GetRegister() { return this.register; }
    public DialogTexts GetDialog() { return this.dialog; }
    public LocationTexts GetLocation() { return this.location; }
}

public sealed class InfoTexts : TextGroup
{
    public InfoTexts(List<TextGroup> all)
        : base(all, "Info", "Name=English|NativeName=English|Author=IXNENIX|Version=1.0|Copyright=Copyright IXNENIX|Website=www.ixnenix.com|Email=info@ixnenix.com|Font=Tahoma|Translator=IXNENIX")
    {
    }

    private bool rightToLeft;

    public bool IsRightToLeft() { return this.rightToLeft; }
    public void SetRightToLeft(bool value) { this.rightToLeft = value; }

    internal override void Load(string key, string value)
    {
        if (key == "Info.RightToLeft")
            this.SetRightToLeft(bool.Parse(value));
        else
            base.Load(key, value);
    }

    public string GetName() { return Get(0); } public void SetName(string value) { Set(0, value); }
    public string GetNativeName() { return Get(1); } public void SetNativeName(string value) { Set(1, value); }
    public string GetAuthor() { return Get(2); } public void SetAuthor(string value) { Set(2, value); }
    public string GetVersion() { return Get(3); } public void SetVersion(string value) { Set(3, value); }
    public string GetCopyright() { return Get(4); } public void SetCopyright(string value) { Set(4, value); }
    public string GetWebsite() { return Get(5); } public void SetWebsite(string value) { Set(5, value); }
    public string GetEmail() { return Get(6); } public void SetEmail(string value) { Set(6, value); }
    public string GetFont() { return Get(7); } public void SetFont(string value) { Set(7, value); }
    public string GetTranslator() { return Get(8); } public void SetTranslator(string value) { Set(8, value); }
}

public sealed class AstroTexts : TextGroup
{
    public AstroTexts(List<TextGroup> all)
        : base(all, "Astro", "Dawn=Dawn|Sunrise=Sunrise|Noon=Noon|Sunset=Sunset|Maghrib=Maghrib|Moonrise=Moonrise|Moonset=Moonset|MoonAge=Moon age|Illumination=Illumination|MoonPhase=Moon phase|SunSign=Sun sign")
    {
        this.zodiac = new ZodiacTexts(all);
        this.phases = new MoonPhaseTexts(all);
    }

    private readonly ZodiacTexts zodiac;
    private readonly MoonPhaseTexts phases;

    public ZodiacTexts GetZodiacSigns() { return this.zodiac; }
    public MoonPhaseTexts GetMoonPhases() { return this.phases; }

    public string GetDawn() { return Get(0); } public void SetDawn(string value) { Set(0, value); }
    public string GetSunrise() { return Get(1); } public void SetSunrise(string value) { Set(1, value); }
    public string GetNoon() { return Get(2); } public void SetNoon(string value) { Set(2, value); }
    public string GetSunset() { return Get(3); } public void SetSunset(string value) { Set(3, value); }
    public string GetMaghrib() { return Get(4); } public void SetMaghrib(string value) { Set(4, value); }
    public string GetMoonrise() { return Get(5); } public void SetMoonrise(string value) { Set(5, value); }
    public string GetMoonset() { return Get(6); } public void SetMoonset(string value) { Set(6, value); }
    public string GetMoonAge() { return Get(7); } public void SetMoonAge(string value) { Set(7, value); }
    public string GetIllumination() { return Get(8); } public void SetIllumination(string value) { Set(8, value); }
    public string GetMoonPhase() { return Get(9); } public void SetMoonPhase(string value) { Set(9, value); }
    public string GetSunSign() { return Get(10); } public void SetSunSign(string value) { Set(10, value); }
}

public sealed class ZodiacTexts : TextGroup
{
    public ZodiacTexts(List<TextGroup> all)
        : base(all, "Zodiac", "Unknown=-|Aries=Aries|Taurus=Taurus|Gemini=Gemini|Cancer=Cancer|Leo=Leo|Virgo=Virgo|Libra=Libra|Scorpio=Scorpio|Sagittarius=Sagittarius|Capricorn=Capricorn|Aquarius=Aquarius|Pisces=Pisces")
    {
    }

    public string GetUnknown() { return Get(0); } public void SetUnknown(string value) { Set(0, value); }
    public string GetAries() { return Get(1); } public void SetAries(string value) { Set(1, value); }
    public string GetTaurus() { return Get(2); } public void SetTaurus(string value) { Set(2, value); }
    public string GetGemini() { return Get(3); } public void SetGemini(string value) { Set(3, value); }
    public string GetCancer() { return Get(4); } public void SetCancer(string value) { Set(4, value); }
    public string GetLeo() { return Get(5); } public void SetLeo(string value) { Set(5, value); }
    public string GetVirgo() { return Get(6); } public void SetVirgo(string value) { Set(6, value); }
    public string GetLibra() { return Get(7); } public void SetLibra(string value) { Set(7, value); }
    public string GetScorpio() { return Get(8); } public void SetScorpio(string value) { Set(8, value); }
    public string GetSagittarius() { return Get(9); } public void SetSagittarius(string value) { Set(9, value); }
    public string GetCapricorn() { return Get(10); } public void SetCapricorn(string value) { Set(10, value); }
    public string GetAquarius() { return Get(11); } public void SetAquarius(string value) { Set(11, value); }
    public string GetPisces() { return Get(12); } public void SetPisces(string value) { Set(12, value); }
}

public sealed class MoonPhaseTexts : TextGroup
{
    public MoonPhaseTexts(List<TextGroup> all)
        : base(all, "MoonPhase", "New=New moon|WaxingCrescent=Waxing crescent|FirstQuarter=First quarter|WaxingGibbous=Waxing gibbous|Full=Full moon|WaningGibbous=Waning gibbous|LastQuarter=Last quarter|WaningCrescent=Waning crescent|Unknown=-")
    {
    }

    public string GetNewMoon() { return Get(0); } public void SetNewMoon(string value) { Set(0, value); }
    public string GetWaxingCrescent() { return Get(1); } public void SetWaxingCrescent(string value) { Set(1, value); }
    public string GetFirstQuarter() { return Get(2); } public void SetFirstQuarter(string value) { Set(2, value); }
    public string GetWaxingGibbous() { return Get(3); } public void SetWaxingGibbous(string value) { Set(3, value); }
    public string GetFullMoon() { return Get(4); } public void SetFullMoon(string value) { Set(4, value); }
    public string GetWaningGibbous() { return Get(5); } public void SetWaningGibbous(string value) { Set(5, value); }
    public string GetLastQuarter() { return Get(6); } public void SetLastQuarter(string value) { Set(6, value); }
    public string GetWaningCrescent() { return Get(7); } public void SetWaningCrescent(string value) { Set(7, value); }
    public string GetUnknown() { return Get(8); } public void SetUnknown(string value) { Set(8, value); }
}

public sealed class DateTexts : TextGroup
{
    public DateTexts(List<TextGroup> all)
        : base(all, "Date", "Today=Today|Yesterday=Yesterday|Tomorrow=Tomorrow|DaysAgo=days ago|DaysLater=days later|Persian=Persian|Gregorian=Gregorian|Hijri=Hijri|AM=AM|PM=PM")
    {
        this.weekdays = new WeekdayTexts(all);
        this.months = new MonthTexts(all);
    }

    private readonly WeekdayTexts weekdays;
    private readonly MonthTexts months;

    public WeekdayTexts GetWeekdays() { return this.weekdays; }
    public MonthTexts GetMonths() { return this.months; }

    public string GetToday() { return Get(0); } public void SetToday(string value) { Set(0, value); }
    public string GetYesterday() { return Get(1); } public void SetYesterday(string value) { Set(1, value); }
    public string GetTomorrow() { return Get(2); } public void SetTomorrow(string value) { Set(2, value); }
    public string GetDaysAgo() { return Get(3); } public void SetDaysAgo(string value) { Set(3, value); }
    public string GetDaysLater() { return Get(4); } public void SetDaysLater(string value) { Set(4, value); }
    public string GetPersian() { return Get(5); } public void SetPersian(string value) { Set(5, value); }
    public string GetGregorian() { return Get(6); } public void SetGregorian(string value) { Set(6, value); }
    public string GetHijri() { return Get(7); } public void SetHijri(string value) { Set(7, value); }
    public string GetAM() { return Get(8); } public void SetAM(string value) { Set(8, value); }
    public string GetPM() { return Get(9); } public void SetPM(string value) { Set(9, value); }
}

public sealed class WeekdayNames : TextGroup
{
    public WeekdayNames(List<TextGroup> all, string prefix, string defaults) : base(all, prefix, defaults) { }

    public string GetName(int day) { return Get(day); }

    public string GetSunday() { return Get(0); } public void SetSunday(string value) { Set(0, value); }
    public string GetMonday() { return Get(1); } public void SetMonday(string value) { Set(1, value); }
    public string GetTuesday() { return Get(2); } public void SetTuesday(string value) { Set(2, value); }
    public string GetWednesday() { return Get(3); } public void SetWednesday(string value) { Set(3, value); }
    public string GetThursday() { return Get(4); } public void SetThursday(string value) { Set(4, value); }
    public string GetFriday() { return Get(5); } public void SetFriday(string value) { Set(5, value); }
    public string GetSaturday() { return Get(6); } public void SetSaturday(string value) { Set(6, value); }
}

public sealed class MonthNames : TextGroup
{
    public MonthNames(List<TextGroup> all, string prefix, string defaults) : base(all, prefix, defaults) { }

    public string GetName(int month) { return Get(month - 1); }

    public string GetMonth1() { return Get(0); } public void SetMonth1(string value) { Set(0, value); }
    public string GetMonth2() { return Get(1); } public void SetMonth2(string value) { Set(1, value); }
    public string GetMonth3() { return Get(2); } public void SetMonth3(string value) { Set(2, value); }
    public string GetMonth4() { return Get(3); } public void SetMonth4(string value) { Set(3, value); }
    public string GetMonth5() { return Get(4); } public void SetMonth5(string value) { Set(4, value); }
    public string GetMonth6() { return Get(5); } public void SetMonth6(string value) { Set(5, value); }
    public string GetMonth7() { return Get(6); } public void SetMonth7(string value) { Set(6, value); }
    public string GetMonth8() { return Get(7); } public void SetMonth8(string value) { Set(7, value); }
    public string GetMonth9() { return Get(8); } public void SetMonth9(string value) { Set(8, value); }
    public string GetMonth10() { return Get(9); } public void SetMonth10(string value) { Set(9, value); }
    public string GetMonth11() { return Get(10); } public void SetMonth11(string value) { Set(10, value); }
    public string GetMonth12() { return Get(11); } public void SetMonth12(string value) { Set(11, value); }
}

public sealed class DayTexts : TextGroup
{
    public DayTexts(List<TextGroup> all)
        : base(all, "Days", "1=1st|2=2nd|3=3rd|4=4th|5=5th|6=6th|7=7th|8=8th|9=9th|10=10th|11=11th|12=12th|13=13th|14=14th|15=15th|16=16th|17=17th|18=18th|19=19th|20=20th|21=21st|22=22nd|23=23rd|24=24th|25=25th|26=26th|27=27th|28=28th|29=29th|30=30th|31=31st")
    {
    }

    public string GetDay1() { return Get(0); } public void SetDay1(string value) { Set(0, value); }
    public string GetDay2() { return Get(1); } public void SetDay2(string value) { Set(1, value); }
    public string GetDay3() { return Get(2); } public void SetDay3(string value) { Set(2, value); }
    public string GetDay4() { return Get(3); } public void SetDay4(string value) { Set(3, value); }
    public string GetDay5() { return Get(4); } public void SetDay5(string value) { Set(4, value); }
    public string GetDay6() { return Get(5); } public void SetDay6(string value) { Set(5, value); }
    public string GetDay7() { return Get(6); } public void SetDay7(string value) { Set(6, value); }
    public string GetDay8() { return Get(7); } public void SetDay8(string value) { Set(7, value); }
    public string GetDay9() { return Get(8); } public void SetDay9(string value) { Set(8, value); }
    public string GetDay10() { return Get(9); } public void SetDay10(string value) { Set(9, value); }
    public string GetDay11() { return Get(10); } public void SetDay11(string value) { Set(10, value); }
    public string GetDay12() { return Get(11); } public void SetDay12(string value) { Set(11, value); }
    public string GetDay13() { return Get(12); } public void SetDay13(string value) { Set(12, value); }
    public string GetDay14() { return Get(13); } public void SetDay14(string value) { Set(13, value); }
    public string GetDay15() { return Get(14); } public void SetDay15(string value) { Set(14, value); }
    public string GetDay16() { return Get(15); } public void SetDay16(string value) { Set(15, value); }
    public string GetDay17() { return Get(16); } public void SetDay17(string value) { Set(16, value); }
    public string GetDay18() { return Get(17); } public void SetDay18(string value) { Set(17, value); }
    public string GetDay19() { return Get(18); } public void SetDay19(string value) { Set(18, value); }
    public string GetDay20() { return Get(19); } public void SetDay20(string value) { Set(19, value); }
    public string GetDay21() { return Get(20); } public void SetDay21(string value) { Set(20, value); }
    public string GetDay22() { return Get(21); } public void SetDay22(string value) { Set(21, value); }
    public string GetDay23() { return Get(22); } public void SetDay23(string value) { Set(22, value); }
    public string GetDay24() { return Get(23); } public void SetDay24(string value) { Set(23, value); }
    public string GetDay25() { return Get(24); } public void SetDay25(string value) { Set(24, value); }
    public string GetDay26() { return Get(25); } public void SetDay26(string value) { Set(25, value); }
    public string GetDay27() { return Get(26); } public void SetDay27(string value) { Set(26, value); }
    public string GetDay28() { return Get(27); } public void SetDay28(string value) { Set(27, value); }
    public string GetDay29() { return Get(28); } public void SetDay29(string value) { Set(28, value); }
    public string GetDay30() { return Get(29); } public void SetDay30(string value) { Set(29, value); }
    public string GetDay31() { return Get(30); } public void SetDay31(string value) { Set(30, value); }
}

public sealed class MenuTexts : TextGroup
{
    public MenuTexts(List<TextGroup> all)
        : base(all, "Menu", "Title=Menu|Today=Today|Settings=Settings|Times=Times|Exit=Exit")
    {
    }

    public string GetTitle() { return Get(0); } public void SetTitle(string value) { Set(0, value); }
    public string GetToday() { return Get(1); } public void SetToday(string value) { Set(1, value); }
    public string GetSettings() { return Get(2); } public void SetSettings(string value) { Set(2, value); }
    public string GetTimes() { return Get(3); } public void SetTimes(string value) { Set(3, value); }
    public string GetExit() { return Get(4); } public void SetExit(string value) { Set(4, value); }
}

public sealed class HelpTexts : TextGroup
{
    public HelpTexts(List<TextGroup> all)
        : base(all, "Help", "Title=Help|About=About|Version=Version|Product=IXNENIX Calendars|Copyright=Copyright IXNENIX|Text=IXNENIX Calendars\nPersian, Gregorian and Hijri calendars with sun and moon times.\n\nLeft and right arrows: previous and next month.\nTap a day to select it; tap it again for the day view.\nTap the bar above the month for the year view.\nMenu: today, settings, times, register and exit.|Website=www.ixnenix.com|Email=info@ixnenix.com|Thanks=Thanks for using IXNENIX Calendars.|Close=Close")
    {
    }

    public string GetTitle() { return Get(0); } public void SetTitle(string value) { Set(0, value); }
    public string GetAbout() { return Get(1); } public void SetAbout(string value) { Set(1, value); }
    public string GetVersion() { return Get(2); } public void SetVersion(string value) { Set(2, value); }
    public string GetProduct() { return Get(3); } public void SetProduct(string value) { Set(3, value); }
    public string GetCopyright() { return Get(4); } public void SetCopyright(string value) { Set(4, value); }
    public string GetText() { return Get(5); } public void SetText(string value) { Set(5, value); }
    public string GetWebsite() { return Get(6); } public void SetWebsite(string value) { Set(6, value); }
    public string GetEmail() { return Get(7); } public void SetEmail(string value) { Set(7, value); }
    public string GetThanks() { return Get(8); } public void SetThanks(string value) { Set(8, value); }
    public string GetClose() { return Get(9); } public void SetClose(string value) { Set(9, value); }
}

public sealed class SettingsTexts : TextGroup
{
    public SettingsTexts(List<TextGroup> all)
        : base(all, "Settings", "Title=Settings|Language=Language|English=English|Persian=Persian|Arabic=Arabic|Calendar=Calendar|Primary=Persian|Secondary=Gregorian|Extended=Hijri|FirstDay=First day of week|Weekend=Weekend|Digits=Local digits|Direction=Right to left|ByLanguage=By language|Always=Always|Offset=Hijri day offset|Location=Location|Save=Save")
    {
    }

    public string GetTitle() { return Get(0); } public void SetTitle(string value) { Set(0, value); }
    public string GetLanguage() { return Get(1); } public void SetLanguage(string value) { Set(1, value); }
    public string GetEnglish() { return Get(2); } public void SetEnglish(string value) { Set(2, value); }
    public string GetPersian() { return Get(3); } public void SetPersian(string value) { Set(3, value); }
    public string GetArabic() { return Get(4); } public void SetArabic(string value) { Set(4, value); }
    public string GetCalendar() { return Get(5); } public void SetCalendar(string value) { Set(5, value); }
    public string GetPrimary() { return Get(6); } public void SetPrimary(string value) { Set(6, value); }
    public string GetSecondary() { return Get(7); } public void SetSecondary(string value) { Set(7, value); }
    public string GetExtended() { return Get(8); } public void SetExtended(string value) { Set(8, value); }
    public string GetFirstDay() { return Get(9); } public void SetFirstDay(string value) { Set(9, value); }
    public string GetWeekend() { return Get(10); } public void SetWeekend(string value) { Set(10, value); }
    public string GetDigits() { return Get(11); } public void SetDigits(string value) { Set(11, value); }
    public string GetDirection() { return Get(12); } public void SetDirection(string value) { Set(12, value); }
    public string GetByLanguage() { return Get(13); } public void SetByLanguage(string value) { Set(13, value); }
    public string GetAlways() { return Get(14); } public void SetAlways(string value) { Set(14, value); }
    public string GetOffset() { return Get(15); } public void SetOffset(string value) { Set(15, value); }
    public string GetLocation() { return Get(16); } public void SetLocation(string value) { Set(16, value); }
    public string GetSave() { return Get(17); } public void SetSave(string value) { Set(17, value); }
}

public sealed class RegisterTexts : TextGroup
{
    public RegisterTexts(List<TextGroup> all)
        : base(all, "Register", "Caption=Registration|DeviceId=Device ID|Code=Registration code|Ok=OK|Cancel=Cancel|Done=Thank you for registering.|Invalid=The code is not valid.|Registered=Registered|Unregistered=Unregistered|Title=Register")
    {
    }

    public string GetCaption() { return Get(0); } public void SetCaption(string value) { Set(0, value); }
    public string GetDeviceId() { return Get(1); } public void SetDeviceId(string value) { Set(1, value); }
    public string GetCode() { return Get(2); } public void SetCode(string value) { Set(2, value); }
    public string GetOk() { return Get(3); } public void SetOk(string value) { Set(3, value); }
    public string GetCancel() { return Get(4); } public void SetCancel(string value) { Set(4, value); }
    public string GetDone() { return Get(5); } public void SetDone(string value) { Set(5, value); }
    public string GetInvalid() { return Get(6); } public void SetInvalid(string value) { Set(6, value); }
    public string GetRegistered() { return Get(7); } public void SetRegistered(string value) { Set(7, value); }
    public string GetUnregistered() { return Get(8); } public void SetUnregistered(string value) { Set(8, value); }
    public string GetTitle() { return Get(9); } public void SetTitle(string value) { Set(9, value); }
}

public sealed class DialogTexts : TextGroup
{
    public DialogTexts(List<TextGroup> all)
        : base(all, "Dialog", "Ok=OK|Cancel=Cancel|Yes=Yes|No=No|Back=Back")
    {
    }

    public string GetOk() { return Get(0); } public void SetOk(string value) { Set(0, value); }
    public string GetCancel() { return Get(1); } public void SetCancel(string value) { Set(1, value); }
    public string GetYes() { return Get(2); } public void SetYes(string value) { Set(2, value); }
    public string GetNo() { return Get(3); } public void SetNo(string value) { Set(3, value); }
    public string GetBack() { return Get(4); } public void SetBack(string value) { Set(4, value); }
}

public sealed class LocationTexts : TextGroup
{
    public LocationTexts(List<TextGroup> all)
        : base(all, "Location", "Title=Location|City=City|Country=Country|SearchHeader=Search|SearchHint=Type a city name|Latitude=Latitude|Longitude=Longitude|Gps=Use GPS|Searching=Searching...|NotFound=No city found|NoGps=GPS not available|WaitingGps=Waiting for GPS...|TimeZone=Time zone|Default=Default location|Select=Select|Cancel=Cancel|Ok=OK")
    {
    }

    public string GetTitle() { return Get(0); } public void SetTitle(string value) { Set(0, value); }
    public string GetCity() { return Get(1); } public void SetCity(string value) { Set(1, value); }
    public string GetCountry() { return Get(2); } public void SetCountry(string value) { Set(2, value); }
    public string GetSearchHeader() { return Get(3); } public void SetSearchHeader(string value) { Set(3, value); }
    public string GetSearchHint() { return Get(4); } public void SetSearchHint(string value) { Set(4, value); }
    public string GetLatitude() { return Get(5); } public void SetLatitude(string value) { Set(5, value); }
    public string GetLongitude() { return Get(6); } public void SetLongitude(string value) { Set(6, value); }
    public string GetGps() { return Get(7); } public void SetGps(string value) { Set(7, value); }
    public string GetSearching() { return Get(8); } public void SetSearching(string value) { Set(8, value); }
    public string GetNotFound() { return Get(9); } public void SetNotFound(string value) { Set(9, value); }
    public string GetNoGps() { return Get(10); } public void SetNoGps(string value) { Set(10, value); }
    public string GetWaitingGps() { return Get(11); } public void SetWaitingGps(string value) { Set(11, value); }
    public string GetTimeZone() { return Get(12); } public void SetTimeZone(string value) { Set(12, value); }
    public string GetDefault() { return Get(13); } public void SetDefault(string value) { Set(13, value); }
    public string GetSelect() { return Get(14); } public void SetSelect(string value) { Set(14, value); }
    public string GetCancel() { return Get(15); } public void SetCancel(string value) { Set(15, value); }
    public string GetOk() { return Get(16); } public void SetOk(string value) { Set(16, value); }
}
