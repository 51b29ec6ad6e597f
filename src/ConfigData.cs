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

    public static ConfigData ahw(string path)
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

    public InfoTexts ahw() { return this.info; }

    public AstroTexts czo() { return this.astro; }
    public DateTexts czp() { return this.dates; }
    public DayTexts czq() { return this.days; }

    public PageTexts czr() { return this.pages; }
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

    protected string T(int index) { return this.texts[index]; }
    protected void T(int index, string value) { this.texts[index] = value; }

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

    public WeekdayNames aut() { return this.full; }
    public WeekdayNames auu() { return this.shortNames; }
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

    public MonthNames avw() { return this.persian; }
    public MonthNames avx() { return this.gregorian; }
    public MonthNames avy() { return this.hijri; }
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

    public MenuTexts apb() { return this.menu; }
    public HelpTexts das() { return this.help; }
    public SettingsTexts dat() { return this.settings; }
    public RegisterTexts dau() { return this.register; }
    public DialogTexts dav() { return this.dialog; }
    public LocationTexts daw() { return this.location; }

}

public sealed class InfoTexts : TextGroup
{
    public InfoTexts(List<TextGroup> all)
        : base(all, "Info", "Name=English|NativeName=English|Author=IXNENIX|Version=1.0|Copyright=Copyright IXNENIX|Website=www.ixnenix.com|Email=info@ixnenix.com|Font=Tahoma|Translator=IXNENIX")
    {
    }

    private bool rightToLeft;

    public bool dan() { return this.rightToLeft; }
    public void dan(bool value) { this.rightToLeft = value; }

    internal override void Load(string key, string value)
    {
        if (key == "Info.RightToLeft")
            this.dan(bool.Parse(value));
        else
            base.Load(key, value);
    }

    public string amr() { return T(0); } public void amr(string value) { T(0, value); }
    public string ams() { return T(1); } public void ams(string value) { T(1, value); }
    public string amt() { return T(2); } public void amt(string value) { T(2, value); }
    public string amu() { return T(3); } public void amu(string value) { T(3, value); }
    public string amv() { return T(4); } public void amv(string value) { T(4, value); }
    public string amw() { return T(5); } public void amw(string value) { T(5, value); }
    public string amx() { return T(6); } public void amx(string value) { T(6, value); }
    public string amy() { return T(7); } public void amy(string value) { T(7, value); }
    public string amz() { return T(8); } public void amz(string value) { T(8, value); }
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

    public ZodiacTexts dao() { return this.zodiac; }
    public MoonPhaseTexts dap() { return this.phases; }

    public string ano() { return T(0); } public void ano(string value) { T(0, value); }
    public string anp() { return T(1); } public void anp(string value) { T(1, value); }
    public string anq() { return T(2); } public void anq(string value) { T(2, value); }
    public string anr() { return T(3); } public void anr(string value) { T(3, value); }
    public string ans() { return T(4); } public void ans(string value) { T(4, value); }
    public string ant() { return T(5); } public void ant(string value) { T(5, value); }
    public string anu() { return T(6); } public void anu(string value) { T(6, value); }
    public string anv() { return T(7); } public void anv(string value) { T(7, value); }
    public string anw() { return T(8); } public void anw(string value) { T(8, value); }
    public string anx() { return T(9); } public void anx(string value) { T(9, value); }
    public string any() { return T(10); } public void any(string value) { T(10, value); }
}

public sealed class ZodiacTexts : TextGroup
{
    public ZodiacTexts(List<TextGroup> all)
        : base(all, "Zodiac", "Unknown=-|Aries=Aries|Taurus=Taurus|Gemini=Gemini|Cancer=Cancer|Leo=Leo|Virgo=Virgo|Libra=Libra|Scorpio=Scorpio|Sagittarius=Sagittarius|Capricorn=Capricorn|Aquarius=Aquarius|Pisces=Pisces")
    {
    }

    public string asy() { return T(0); } public void asy(string value) { T(0, value); }
    public string asz() { return T(1); } public void asz(string value) { T(1, value); }
    public string ata() { return T(2); } public void ata(string value) { T(2, value); }
    public string atb() { return T(3); } public void atb(string value) { T(3, value); }
    public string atc() { return T(4); } public void atc(string value) { T(4, value); }
    public string atd() { return T(5); } public void atd(string value) { T(5, value); }
    public string ate() { return T(6); } public void ate(string value) { T(6, value); }
    public string atf() { return T(7); } public void atf(string value) { T(7, value); }
    public string atg() { return T(8); } public void atg(string value) { T(8, value); }
    public string ath() { return T(9); } public void ath(string value) { T(9, value); }
    public string ati() { return T(10); } public void ati(string value) { T(10, value); }
    public string atj() { return T(11); } public void atj(string value) { T(11, value); }
    public string atk() { return T(12); } public void atk(string value) { T(12, value); }
}

public sealed class MoonPhaseTexts : TextGroup
{
    public MoonPhaseTexts(List<TextGroup> all)
        : base(all, "MoonPhase", "New=New moon|WaxingCrescent=Waxing crescent|FirstQuarter=First quarter|WaxingGibbous=Waxing gibbous|Full=Full moon|WaningGibbous=Waning gibbous|LastQuarter=Last quarter|WaningCrescent=Waning crescent|Unknown=-")
    {
    }

    public string atu() { return T(0); } public void atu(string value) { T(0, value); }
    public string atv() { return T(1); } public void atv(string value) { T(1, value); }
    public string atw() { return T(2); } public void atw(string value) { T(2, value); }
    public string atx() { return T(3); } public void atx(string value) { T(3, value); }
    public string aty() { return T(4); } public void aty(string value) { T(4, value); }
    public string atz() { return T(5); } public void atz(string value) { T(5, value); }
    public string aua() { return T(6); } public void aua(string value) { T(6, value); }
    public string aub() { return T(7); } public void aub(string value) { T(7, value); }
    public string auc() { return T(8); } public void auc(string value) { T(8, value); }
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

    public WeekdayTexts daq() { return this.weekdays; }
    public MonthTexts dar() { return this.months; }

    public string aol() { return T(0); } public void aol(string value) { T(0, value); }
    public string aom() { return T(1); } public void aom(string value) { T(1, value); }
    public string aon() { return T(2); } public void aon(string value) { T(2, value); }
    public string aoo() { return T(3); } public void aoo(string value) { T(3, value); }
    public string aop() { return T(4); } public void aop(string value) { T(4, value); }
    public string aoq() { return T(5); } public void aoq(string value) { T(5, value); }
    public string aor() { return T(6); } public void aor(string value) { T(6, value); }
    public string aos() { return T(7); } public void aos(string value) { T(7, value); }
    public string aot() { return T(8); } public void aot(string value) { T(8, value); }
    public string aou() { return T(9); } public void aou(string value) { T(9, value); }
}

public sealed class WeekdayNames : TextGroup
{
    public WeekdayNames(List<TextGroup> all, string prefix, string defaults) : base(all, prefix, defaults) { }

    public string GetName(int day) { return T(day); }

    public string auk() { return T(0); } public void auk(string value) { T(0, value); }
    public string aul() { return T(1); } public void aul(string value) { T(1, value); }
    public string aum() { return T(2); } public void aum(string value) { T(2, value); }
    public string aun() { return T(3); } public void aun(string value) { T(3, value); }
    public string auo() { return T(4); } public void auo(string value) { T(4, value); }
    public string aup() { return T(5); } public void aup(string value) { T(5, value); }
    public string auq() { return T(6); } public void auq(string value) { T(6, value); }
}

public sealed class MonthNames : TextGroup
{
    public MonthNames(List<TextGroup> all, string prefix, string defaults) : base(all, prefix, defaults) { }

    public string GetName(int month) { return T(month - 1); }

    public string avh() { return T(0); } public void avh(string value) { T(0, value); }
    public string avi() { return T(1); } public void avi(string value) { T(1, value); }
    public string avj() { return T(2); } public void avj(string value) { T(2, value); }
    public string avk() { return T(3); } public void avk(string value) { T(3, value); }
    public string avl() { return T(4); } public void avl(string value) { T(4, value); }
    public string avm() { return T(5); } public void avm(string value) { T(5, value); }
    public string avn() { return T(6); } public void avn(string value) { T(6, value); }
    public string avo() { return T(7); } public void avo(string value) { T(7, value); }
    public string avp() { return T(8); } public void avp(string value) { T(8, value); }
    public string avq() { return T(9); } public void avq(string value) { T(9, value); }
    public string avr() { return T(10); } public void avr(string value) { T(10, value); }
    public string avs() { return T(11); } public void avs(string value) { T(11, value); }
}

public sealed class DayTexts : TextGroup
{
    public DayTexts(List<TextGroup> all)
        : base(all, "Days", "1=1st|2=2nd|3=3rd|4=4th|5=5th|6=6th|7=7th|8=8th|9=9th|10=10th|11=11th|12=12th|13=13th|14=14th|15=15th|16=16th|17=17th|18=18th|19=19th|20=20th|21=21st|22=22nd|23=23rd|24=24th|25=25th|26=26th|27=27th|28=28th|29=29th|30=30th|31=31st")
    {
    }

    public string aqh() { return T(0); } public void aqh(string value) { T(0, value); }
    public string aqi() { return T(1); } public void aqi(string value) { T(1, value); }
    public string aqj() { return T(2); } public void aqj(string value) { T(2, value); }
    public string aqk() { return T(3); } public void aqk(string value) { T(3, value); }
    public string aql() { return T(4); } public void aql(string value) { T(4, value); }
    public string aqm() { return T(5); } public void aqm(string value) { T(5, value); }
    public string aqn() { return T(6); } public void aqn(string value) { T(6, value); }
    public string aqo() { return T(7); } public void aqo(string value) { T(7, value); }
    public string aqp() { return T(8); } public void aqp(string value) { T(8, value); }
    public string aqq() { return T(9); } public void aqq(string value) { T(9, value); }
    public string aqr() { return T(10); } public void aqr(string value) { T(10, value); }
    public string aqs() { return T(11); } public void aqs(string value) { T(11, value); }
    public string aqt() { return T(12); } public void aqt(string value) { T(12, value); }
    public string aqu() { return T(13); } public void aqu(string value) { T(13, value); }
    public string aqv() { return T(14); } public void aqv(string value) { T(14, value); }
    public string aqw() { return T(15); } public void aqw(string value) { T(15, value); }
    public string aqx() { return T(16); } public void aqx(string value) { T(16, value); }
    public string aqy() { return T(17); } public void aqy(string value) { T(17, value); }
    public string aqz() { return T(18); } public void aqz(string value) { T(18, value); }
    public string ara() { return T(19); } public void ara(string value) { T(19, value); }
    public string arb() { return T(20); } public void arb(string value) { T(20, value); }
    public string arc() { return T(21); } public void arc(string value) { T(21, value); }
    public string ard() { return T(22); } public void ard(string value) { T(22, value); }
    public string are() { return T(23); } public void are(string value) { T(23, value); }
    public string arf() { return T(24); } public void arf(string value) { T(24, value); }
    public string arg() { return T(25); } public void arg(string value) { T(25, value); }
    public string arh() { return T(26); } public void arh(string value) { T(26, value); }
    public string ari() { return T(27); } public void ari(string value) { T(27, value); }
    public string arj() { return T(28); } public void arj(string value) { T(28, value); }
    public string ark() { return T(29); } public void ark(string value) { T(29, value); }
    public string arl() { return T(30); } public void arl(string value) { T(30, value); }
}

public sealed class MenuTexts : TextGroup
{
    public MenuTexts(List<TextGroup> all)
        : base(all, "Menu", "Title=Menu|Today=Today|Settings=Settings|Times=Times|Exit=Exit")
    {
    }


    public string awe() { return T(0); } public void awe(string value) { T(0, value); }
    public string awf() { return T(1); } public void awf(string value) { T(1, value); }
    public string awg() { return T(2); } public void awg(string value) { T(2, value); }
    public string awh() { return T(3); } public void awh(string value) { T(3, value); }
    public string awi() { return T(4); } public void awi(string value) { T(4, value); }
}

public sealed class HelpTexts : TextGroup
{
    public HelpTexts(List<TextGroup> all)
        : base(all, "Help", "Title=Help|About=About|Version=Version|Product=IXNENIX Calendars|Copyright=Copyright IXNENIX|Text=IXNENIX Calendars\nPersian, Gregorian and Hijri calendars with sun and moon times.\n\nLeft and right arrows: previous and next month.\nTap a day to select it; tap it again for the day view.\nTap the bar above the month for the year view.\nMenu: today, settings, times, register and exit.|Website=www.ixnenix.com|Email=info@ixnenix.com|Thanks=Thanks for using IXNENIX Calendars.|Close=Close")
    {
    }


    public string awt() { return T(0); } public void awt(string value) { T(0, value); }
    public string awu() { return T(1); } public void awu(string value) { T(1, value); }
    public string awv() { return T(2); } public void awv(string value) { T(2, value); }
    public string aww() { return T(3); } public void aww(string value) { T(3, value); }
    public string awx() { return T(4); } public void awx(string value) { T(4, value); }
    public string awy() { return T(5); } public void awy(string value) { T(5, value); }
    public string awz() { return T(6); } public void awz(string value) { T(6, value); }
    public string axa() { return T(7); } public void axa(string value) { T(7, value); }
    public string axb() { return T(8); } public void axb(string value) { T(8, value); }
    public string axc() { return T(9); } public void axc(string value) { T(9, value); }
}

public sealed class SettingsTexts : TextGroup
{
    public SettingsTexts(List<TextGroup> all)
        : base(all, "Settings", "Title=Settings|Language=Language|English=English|Persian=Persian|Arabic=Arabic|Calendar=Calendar|Primary=Persian|Secondary=Gregorian|Extended=Hijri|FirstDay=First day of week|Weekend=Weekend|Digits=Local digits|Direction=Right to left|ByLanguage=By language|Always=Always|Offset=Hijri day offset|Location=Location|Save=Save")
    {
    }

    public string axv() { return T(0); } public void axv(string value) { T(0, value); }
    public string axw() { return T(1); } public void axw(string value) { T(1, value); }
    public string axx() { return T(2); } public void axx(string value) { T(2, value); }
    public string axy() { return T(3); } public void axy(string value) { T(3, value); }
    public string axz() { return T(4); } public void axz(string value) { T(4, value); }
    public string aya() { return T(5); } public void aya(string value) { T(5, value); }
    public string ayb() { return T(6); } public void ayb(string value) { T(6, value); }
    public string ayc() { return T(7); } public void ayc(string value) { T(7, value); }
    public string ayd() { return T(8); } public void ayd(string value) { T(8, value); }
    public string aye() { return T(9); } public void aye(string value) { T(9, value); }
    public string ayf() { return T(10); } public void ayf(string value) { T(10, value); }
    public string ayg() { return T(11); } public void ayg(string value) { T(11, value); }
    public string ayh() { return T(12); } public void ayh(string value) { T(12, value); }
    public string ayi() { return T(13); } public void ayi(string value) { T(13, value); }
    public string ayj() { return T(14); } public void ayj(string value) { T(14, value); }
    public string ayk() { return T(15); } public void ayk(string value) { T(15, value); }
    public string ayl() { return T(16); } public void ayl(string value) { T(16, value); }
    public string aym() { return T(17); } public void aym(string value) { T(17, value); }
}

public sealed class RegisterTexts : TextGroup
{
    public RegisterTexts(List<TextGroup> all)
        : base(all, "Register", "Caption=Registration|DeviceId=Device ID|Code=Registration code|Ok=OK|Cancel=Cancel|Done=Thank you for registering.|Invalid=The code is not valid.|Registered=Registered|Unregistered=Unregistered|Title=Register")
    {
    }


    public string azh() { return T(0); } public void azh(string value) { T(0, value); }
    public string azi() { return T(1); } public void azi(string value) { T(1, value); }
    public string azj() { return T(2); } public void azj(string value) { T(2, value); }
    public string azk() { return T(3); } public void azk(string value) { T(3, value); }
    public string azl() { return T(4); } public void azl(string value) { T(4, value); }
    public string azm() { return T(5); } public void azm(string value) { T(5, value); }
    public string azn() { return T(6); } public void azn(string value) { T(6, value); }
    public string azo() { return T(7); } public void azo(string value) { T(7, value); }
    public string azp() { return T(8); } public void azp(string value) { T(8, value); }
    public string azq() { return T(9); } public void azq(string value) { T(9, value); }
}

public sealed class DialogTexts : TextGroup
{
    public DialogTexts(List<TextGroup> all)
        : base(all, "Dialog", "Ok=OK|Cancel=Cancel|Yes=Yes|No=No|Back=Back")
    {
    }

    public string ays() { return T(0); } public void ays(string value) { T(0, value); }
    public string ayt() { return T(1); } public void ayt(string value) { T(1, value); }
    public string ayu() { return T(2); } public void ayu(string value) { T(2, value); }
    public string ayv() { return T(3); } public void ayv(string value) { T(3, value); }
    public string ayw() { return T(4); } public void ayw(string value) { T(4, value); }
}

public sealed class LocationTexts : TextGroup
{
    public LocationTexts(List<TextGroup> all)
        : base(all, "Location", "Title=Location|City=City|Country=Country|SearchHeader=Search|SearchHint=Type a city name|Latitude=Latitude|Longitude=Longitude|Gps=Use GPS|Searching=Searching...|NotFound=No city found|NoGps=GPS not available|WaitingGps=Waiting for GPS...|TimeZone=Time zone|Default=Default location|Select=Select|Cancel=Cancel|Ok=OK")
    {
    }


    public string bai() { return T(0); } public void bai(string value) { T(0, value); }
    public string baj() { return T(1); } public void baj(string value) { T(1, value); }
    public string bak() { return T(2); } public void bak(string value) { T(2, value); }
    public string bal() { return T(3); } public void bal(string value) { T(3, value); }
    public string bam() { return T(4); } public void bam(string value) { T(4, value); }
    public string ban() { return T(5); } public void ban(string value) { T(5, value); }
    public string bao() { return T(6); } public void bao(string value) { T(6, value); }
    public string bap() { return T(7); } public void bap(string value) { T(7, value); }
    public string baq() { return T(8); } public void baq(string value) { T(8, value); }
    public string bar() { return T(9); } public void bar(string value) { T(9, value); }
    public string bas() { return T(10); } public void bas(string value) { T(10, value); }
    public string bat() { return T(11); } public void bat(string value) { T(11, value); }
    public string bau() { return T(12); } public void bau(string value) { T(12, value); }
    public string bav() { return T(13); } public void bav(string value) { T(13, value); }
    public string baw() { return T(14); } public void baw(string value) { T(14, value); }
    public string bax() { return T(15); } public void bax(string value) { T(15, value); }
    public string bay() { return T(16); } public void bay(string value) { T(16, value); }
}
