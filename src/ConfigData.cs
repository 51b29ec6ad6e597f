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

    public string aol() { return Get(0); } public void aol(string value) { Set(0, value); }
    public string aom() { return Get(1); } public void aom(string value) { Set(1, value); }
    public string aon() { return Get(2); } public void aon(string value) { Set(2, value); }
    public string aoo() { return Get(3); } public void aoo(string value) { Set(3, value); }
    public string aop() { return Get(4); } public void aop(string value) { Set(4, value); }
    public string aoq() { return Get(5); } public void aoq(string value) { Set(5, value); }
    public string aor() { return Get(6); } public void aor(string value) { Set(6, value); }
    public string aos() { return Get(7); } public void aos(string value) { Set(7, value); }
    public string aot() { return Get(8); } public void aot(string value) { Set(8, value); }
    public string aou() { return Get(9); } public void aou(string value) { Set(9, value); }
}

public sealed class WeekdayNames : TextGroup
{
    public WeekdayNames(List<TextGroup> all, string prefix, string defaults) : base(all, prefix, defaults) { }

    public string GetName(int day) { return Get(day); }

    public string auk() { return Get(0); } public void auk(string value) { Set(0, value); }
    public string aul() { return Get(1); } public void aul(string value) { Set(1, value); }
    public string aum() { return Get(2); } public void aum(string value) { Set(2, value); }
    public string aun() { return Get(3); } public void aun(string value) { Set(3, value); }
    public string auo() { return Get(4); } public void auo(string value) { Set(4, value); }
    public string aup() { return Get(5); } public void aup(string value) { Set(5, value); }
    public string auq() { return Get(6); } public void auq(string value) { Set(6, value); }
}

public sealed class MonthNames : TextGroup
{
    public MonthNames(List<TextGroup> all, string prefix, string defaults) : base(all, prefix, defaults) { }

    public string GetName(int month) { return Get(month - 1); }

    public string avh() { return Get(0); } public void avh(string value) { Set(0, value); }
    public string avi() { return Get(1); } public void avi(string value) { Set(1, value); }
    public string avj() { return Get(2); } public void avj(string value) { Set(2, value); }
    public string avk() { return Get(3); } public void avk(string value) { Set(3, value); }
    public string avl() { return Get(4); } public void avl(string value) { Set(4, value); }
    public string avm() { return Get(5); } public void avm(string value) { Set(5, value); }
    public string avn() { return Get(6); } public void avn(string value) { Set(6, value); }
    public string avo() { return Get(7); } public void avo(string value) { Set(7, value); }
    public string avp() { return Get(8); } public void avp(string value) { Set(8, value); }
    public string avq() { return Get(9); } public void avq(string value) { Set(9, value); }
    public string avr() { return Get(10); } public void avr(string value) { Set(10, value); }
    public string avs() { return Get(11); } public void avs(string value) { Set(11, value); }
}

public sealed class DayTexts : TextGroup
{
    public DayTexts(List<TextGroup> all)
        : base(all, "Days", "1=1st|2=2nd|3=3rd|4=4th|5=5th|6=6th|7=7th|8=8th|9=9th|10=10th|11=11th|12=12th|13=13th|14=14th|15=15th|16=16th|17=17th|18=18th|19=19th|20=20th|21=21st|22=22nd|23=23rd|24=24th|25=25th|26=26th|27=27th|28=28th|29=29th|30=30th|31=31st")
    {
    }

    public string aqh() { return Get(0); } public void aqh(string value) { Set(0, value); }
    public string aqi() { return Get(1); } public void aqi(string value) { Set(1, value); }
    public string aqj() { return Get(2); } public void aqj(string value) { Set(2, value); }
    public string aqk() { return Get(3); } public void aqk(string value) { Set(3, value); }
    public string aql() { return Get(4); } public void aql(string value) { Set(4, value); }
    public string aqm() { return Get(5); } public void aqm(string value) { Set(5, value); }
    public string aqn() { return Get(6); } public void aqn(string value) { Set(6, value); }
    public string aqo() { return Get(7); } public void aqo(string value) { Set(7, value); }
    public string aqp() { return Get(8); } public void aqp(string value) { Set(8, value); }
    public string aqq() { return Get(9); } public void aqq(string value) { Set(9, value); }
    public string aqr() { return Get(10); } public void aqr(string value) { Set(10, value); }
    public string aqs() { return Get(11); } public void aqs(string value) { Set(11, value); }
    public string aqt() { return Get(12); } public void aqt(string value) { Set(12, value); }
    public string aqu() { return Get(13); } public void aqu(string value) { Set(13, value); }
    public string aqv() { return Get(14); } public void aqv(string value) { Set(14, value); }
    public string aqw() { return Get(15); } public void aqw(string value) { Set(15, value); }
    public string aqx() { return Get(16); } public void aqx(string value) { Set(16, value); }
    public string aqy() { return Get(17); } public void aqy(string value) { Set(17, value); }
    public string aqz() { return Get(18); } public void aqz(string value) { Set(18, value); }
    public string ara() { return Get(19); } public void ara(string value) { Set(19, value); }
    public string arb() { return Get(20); } public void arb(string value) { Set(20, value); }
    public string arc() { return Get(21); } public void arc(string value) { Set(21, value); }
    public string ard() { return Get(22); } public void ard(string value) { Set(22, value); }
    public string are() { return Get(23); } public void are(string value) { Set(23, value); }
    public string arf() { return Get(24); } public void arf(string value) { Set(24, value); }
    public string arg() { return Get(25); } public void arg(string value) { Set(25, value); }
    public string arh() { return Get(26); } public void arh(string value) { Set(26, value); }
    public string ari() { return Get(27); } public void ari(string value) { Set(27, value); }
    public string arj() { return Get(28); } public void arj(string value) { Set(28, value); }
    public string ark() { return Get(29); } public void ark(string value) { Set(29, value); }
    public string arl() { return Get(30); } public void arl(string value) { Set(30, value); }
}

public sealed class MenuTexts : TextGroup
{
    public MenuTexts(List<TextGroup> all)
        : base(all, "Menu", "Title=Menu|Today=Today|Settings=Settings|Times=Times|Exit=Exit")
    {
    }


    public string awe() { return Get(0); } public void awe(string value) { Set(0, value); }
    public string awf() { return Get(1); } public void awf(string value) { Set(1, value); }
    public string awg() { return Get(2); } public void awg(string value) { Set(2, value); }
    public string awh() { return Get(3); } public void awh(string value) { Set(3, value); }
    public string awi() { return Get(4); } public void awi(string value) { Set(4, value); }
}

public sealed class HelpTexts : TextGroup
{
    public HelpTexts(List<TextGroup> all)
        : base(all, "Help", "Title=Help|About=About|Version=Version|Product=IXNENIX Calendars|Copyright=Copyright IXNENIX|Text=IXNENIX Calendars\nPersian, Gregorian and Hijri calendars with sun and moon times.\n\nLeft and right arrows: previous and next month.\nTap a day to select it; tap it again for the day view.\nTap the bar above the month for the year view.\nMenu: today, settings, times, register and exit.|Website=www.ixnenix.com|Email=info@ixnenix.com|Thanks=Thanks for using IXNENIX Calendars.|Close=Close")
    {
    }


    public string awt() { return Get(0); } public void awt(string value) { Set(0, value); }
    public string awu() { return Get(1); } public void awu(string value) { Set(1, value); }
    public string awv() { return Get(2); } public void awv(string value) { Set(2, value); }
    public string aww() { return Get(3); } public void aww(string value) { Set(3, value); }
    public string awx() { return Get(4); } public void awx(string value) { Set(4, value); }
    public string awy() { return Get(5); } public void awy(string value) { Set(5, value); }
    public string awz() { return Get(6); } public void awz(string value) { Set(6, value); }
    public string axa() { return Get(7); } public void axa(string value) { Set(7, value); }
    public string axb() { return Get(8); } public void axb(string value) { Set(8, value); }
    public string axc() { return Get(9); } public void axc(string value) { Set(9, value); }
}

public sealed class SettingsTexts : TextGroup
{
    public SettingsTexts(List<TextGroup> all)
        : base(all, "Settings", "Title=Settings|Language=Language|English=English|Persian=Persian|Arabic=Arabic|Calendar=Calendar|Primary=Persian|Secondary=Gregorian|Extended=Hijri|FirstDay=First day of week|Weekend=Weekend|Digits=Local digits|Direction=Right to left|ByLanguage=By language|Always=Always|Offset=Hijri day offset|Location=Location|Save=Save")
    {
    }

    public string axv() { return Get(0); } public void axv(string value) { Set(0, value); }
    public string axw() { return Get(1); } public void axw(string value) { Set(1, value); }
    public string axx() { return Get(2); } public void axx(string value) { Set(2, value); }
    public string axy() { return Get(3); } public void axy(string value) { Set(3, value); }
    public string axz() { return Get(4); } public void axz(string value) { Set(4, value); }
    public string aya() { return Get(5); } public void aya(string value) { Set(5, value); }
    public string ayb() { return Get(6); } public void ayb(string value) { Set(6, value); }
    public string ayc() { return Get(7); } public void ayc(string value) { Set(7, value); }
    public string ayd() { return Get(8); } public void ayd(string value) { Set(8, value); }
    public string aye() { return Get(9); } public void aye(string value) { Set(9, value); }
    public string ayf() { return Get(10); } public void ayf(string value) { Set(10, value); }
    public string ayg() { return Get(11); } public void ayg(string value) { Set(11, value); }
    public string ayh() { return Get(12); } public void ayh(string value) { Set(12, value); }
    public string ayi() { return Get(13); } public void ayi(string value) { Set(13, value); }
    public string ayj() { return Get(14); } public void ayj(string value) { Set(14, value); }
    public string ayk() { return Get(15); } public void ayk(string value) { Set(15, value); }
    public string ayl() { return Get(16); } public void ayl(string value) { Set(16, value); }
    public string aym() { return Get(17); } public void aym(string value) { Set(17, value); }
}

public sealed class RegisterTexts : TextGroup
{
    public RegisterTexts(List<TextGroup> all)
        : base(all, "Register", "Caption=Registration|DeviceId=Device ID|Code=Registration code|Ok=OK|Cancel=Cancel|Done=Thank you for registering.|Invalid=The code is not valid.|Registered=Registered|Unregistered=Unregistered|Title=Register")
    {
    }


    public string azh() { return Get(0); } public void azh(string value) { Set(0, value); }
    public string azi() { return Get(1); } public void azi(string value) { Set(1, value); }
    public string azj() { return Get(2); } public void azj(string value) { Set(2, value); }
    public string azk() { return Get(3); } public void azk(string value) { Set(3, value); }
    public string azl() { return Get(4); } public void azl(string value) { Set(4, value); }
    public string azm() { return Get(5); } public void azm(string value) { Set(5, value); }
    public string azn() { return Get(6); } public void azn(string value) { Set(6, value); }
    public string azo() { return Get(7); } public void azo(string value) { Set(7, value); }
    public string azp() { return Get(8); } public void azp(string value) { Set(8, value); }
    public string azq() { return Get(9); } public void azq(string value) { Set(9, value); }
}

public sealed class DialogTexts : TextGroup
{
    public DialogTexts(List<TextGroup> all)
        : base(all, "Dialog", "Ok=OK|Cancel=Cancel|Yes=Yes|No=No|Back=Back")
    {
    }

    public string ays() { return Get(0); } public void ays(string value) { Set(0, value); }
    public string ayt() { return Get(1); } public void ayt(string value) { Set(1, value); }
    public string ayu() { return Get(2); } public void ayu(string value) { Set(2, value); }
    public string ayv() { return Get(3); } public void ayv(string value) { Set(3, value); }
    public string ayw() { return Get(4); } public void ayw(string value) { Set(4, value); }
}

public sealed class LocationTexts : TextGroup
{
    public LocationTexts(List<TextGroup> all)
        : base(all, "Location", "Title=Location|City=City|Country=Country|SearchHeader=Search|SearchHint=Type a city name|Latitude=Latitude|Longitude=Longitude|Gps=Use GPS|Searching=Searching...|NotFound=No city found|NoGps=GPS not available|WaitingGps=Waiting for GPS...|TimeZone=Time zone|Default=Default location|Select=Select|Cancel=Cancel|Ok=OK")
    {
    }


    public string bai() { return Get(0); } public void bai(string value) { Set(0, value); }
    public string baj() { return Get(1); } public void baj(string value) { Set(1, value); }
    public string bak() { return Get(2); } public void bak(string value) { Set(2, value); }
    public string bal() { return Get(3); } public void bal(string value) { Set(3, value); }
    public string bam() { return Get(4); } public void bam(string value) { Set(4, value); }
    public string ban() { return Get(5); } public void ban(string value) { Set(5, value); }
    public string bao() { return Get(6); } public void bao(string value) { Set(6, value); }
    public string bap() { return Get(7); } public void bap(string value) { Set(7, value); }
    public string baq() { return Get(8); } public void baq(string value) { Set(8, value); }
    public string bar() { return Get(9); } public void bar(string value) { Set(9, value); }
    public string bas() { return Get(10); } public void bas(string value) { Set(10, value); }
    public string bat() { return Get(11); } public void bat(string value) { Set(11, value); }
    public string bau() { return Get(12); } public void bau(string value) { Set(12, value); }
    public string bav() { return Get(13); } public void bav(string value) { Set(13, value); }
    public string baw() { return Get(14); } public void baw(string value) { Set(14, value); }
    public string bax() { return Get(15); } public void bax(string value) { Set(15, value); }
    public string bay() { return Get(16); } public void bay(string value) { Set(16, value); }
}
