/*
 * Stores user settings in three groups (general, location and three date configurations) and moves
 * them to and from a password-protected zip archive. SaveToArchive opens the archive, sets the
 * password, adds one named entry and hands the stream to WriteToStream, which writes 23 UTF-8
 * lines in a fixed order. LoadFromArchive finds that entry by file name and hands it to
 * ReadFromStream, which reads the same 23 lines back by position. The view mode picks which date
 * configuration GetActiveDates returns, and the two checks combine that configuration with the
 * language.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ICSharpCode.SharpZipLib.Zip;

public sealed partial class SettingsBundle
{
    #region Variables and Constructors

    /// <summary>
    /// Each group starts as a fresh default object, so a new bundle never holds null groups;
    /// ReadFromStream depends on this because it calls setters on the groups of a just-built
    /// bundle.
    /// </summary>
    private SettingsBundle.GeneralSettings general = new GeneralSettings();
    private SettingsBundle.LocationSettings location = new LocationSettings();
    private SettingsBundle.DateSettingsGroup dates = new DateSettingsGroup();

    public SettingsBundle() { }

    #region Setters and Getters

    /// <summary>
    /// The setters replace a whole group; a null passed here is stored, and later calls that read
    /// that group, such as GetActiveDates or WriteToStream, then throw NullReferenceException.
    /// </summary>
    public void SetGeneral(SettingsBundle.GeneralSettings value) { this.general = value; }
    public SettingsBundle.GeneralSettings GetGeneral() { return this.general; }

    public void SetLocation(SettingsBundle.LocationSettings value) { this.location = value; }
    public SettingsBundle.LocationSettings GetLocation() { return this.location; }

    public void SetDates(SettingsBundle.DateSettingsGroup value) { this.dates = value; }
    public SettingsBundle.DateSettingsGroup GetDates() { return this.dates; }

    #endregion

    #endregion

    #region Enumerators

    /// <summary>
    /// Numbering starts at 1, so English is stored as 1, Persian as 2 and Arabic as 3; a stored 0
    /// still casts to a Language but matches none of the named checks.
    /// </summary>
    public enum Language
    {
        English = 1,
        Persian,
        Arabic
    }

    #endregion

    #region Methods

    #region Parses

    /// <summary>
    /// None gives the primary configuration, Convenient the secondary and Strict the extended one;
    /// any other view mode keeps the primary chosen at the start.
    /// </summary>
    public SettingsBundle.DateSettings GetActiveDates()
    {
        SettingsBundle.DateSettings active = this.GetDates().GetPrimary();
        if (this.GetGeneral().GetViewMode() == ViewMode.None)
            active = this.GetDates().GetPrimary();
        if (this.GetGeneral().GetViewMode() == ViewMode.Convenient)
            active = this.GetDates().GetSecondary();
        if (this.GetGeneral().GetViewMode() == ViewMode.Strict)
            active = this.GetDates().GetExtended();
        return active;
    }

    #endregion

    #region Checks

    /// <summary>
    /// True when the active format is Strict, or when it is Adaptive and the language is Persian or
    /// Arabic. Example: Adaptive with English gives false, Adaptive with Arabic gives true, and any
    /// other format gives false whatever the language.
    /// </summary>
    public bool NeedsDigitConversion()
    {
        return (this.GetActiveDates().GetFormat() == CalendarFormat.Strict || (this.GetActiveDates().GetFormat() == CalendarFormat.Adaptive && (this.GetGeneral().GetLanguage() == Language.Persian || this.GetGeneral().GetLanguage() == Language.Arabic)));
    }

    /// <summary>
    /// Same rule as NeedsDigitConversion but tested on the calendar system, so the two can differ:
    /// system Strict with format Adaptive and English gives true here and false there.
    /// </summary>
    public bool NeedsTextReversal()
    {
        return (this.GetActiveDates().GetSystem() == CalendarSystem.Strict || (this.GetActiveDates().GetSystem() == CalendarSystem.Adaptive && (this.GetGeneral().GetLanguage() == Language.Persian || this.GetGeneral().GetLanguage() == Language.Arabic)));
    }

    #endregion

    /// <summary>
    /// Returns null when no entry's file name matches; a missing file, a wrong password or bad
    /// entry content throws out of this method. Path.GetFileName drops any folder part, so the
    /// entry matches wherever it sits in the archive.
    /// </summary>
    public static SettingsBundle LoadFromArchive(string path)
    {
        SettingsBundle bundle = null;

        using (ZipInputStream stream = new ZipInputStream(File.OpenRead(path)))
        {
            stream.Password = StringTable.Get(196010571);

            ZipEntry entry;
            while ((entry = stream.GetNextEntry()) != null)
            {
                string filename = Path.GetFileName(entry.Name);
                if (filename == StringTable.Get(196013407))
                {
                    bundle = ReadFromStream(stream);
                    // ReadFromStream closes its reader and with it this zip stream, so the loop
                    // has to stop here rather than look for further entries.
                    break;
                }
            }
        }

        return bundle;
    }

    /// <summary>
    /// Reads every line first, then assigns 23 fields by position, so the order must match
    /// WriteToStream line for line. Fewer than 23 lines throw ArgumentOutOfRangeException, extra
    /// lines are ignored, a non-numeric value in a numeric line throws FormatException, and enum
    /// values are cast without range checks.
    /// </summary>
    public static SettingsBundle ReadFromStream(Stream stream)
    {
        SettingsBundle bundle = new SettingsBundle();

        StreamReader reader = new StreamReader(stream, Encoding.UTF8);
        List<string> lines = new List<string>();
        string line = string.Empty;
        while ((line = reader.ReadLine()) != null)
        {
            lines.Add(line);
        }
        reader.Close();

        int i = 0;
        bundle.GetGeneral().SetViewMode((ViewMode)Convert.ToInt32(lines[i++]));
        bundle.GetGeneral().SetLanguage((Language)Convert.ToInt32(lines[i++]));
        bundle.GetLocation().SetCountry(lines[i++]);
        bundle.GetLocation().SetProvince(lines[i++]);
        bundle.GetLocation().SetCity(lines[i++]);
        bundle.GetLocation().SetLatitude(Convert.ToDouble(lines[i++]));
        bundle.GetLocation().SetLongitude(Convert.ToDouble(lines[i++]));
        bundle.GetDates().GetPrimary().SetLabel(lines[i++]);
        bundle.GetDates().GetPrimary().SetSystem((CalendarSystem)Convert.ToInt32(lines[i++]));
        bundle.GetDates().GetPrimary().SetFirstDay((DayOfWeek)Convert.ToInt32(lines[i++]));
        bundle.GetDates().GetPrimary().SetWeekendDay((DayOfWeek)Convert.ToInt32(lines[i++]));
        bundle.GetDates().GetPrimary().SetFormat((CalendarFormat)Convert.ToInt32(lines[i++]));
        bundle.GetDates().GetSecondary().SetLabel(lines[i++]);
        bundle.GetDates().GetSecondary().SetSystem((CalendarSystem)Convert.ToInt32(lines[i++]));
        bundle.GetDates().GetSecondary().SetFirstDay((DayOfWeek)Convert.ToInt32(lines[i++]));
        bundle.GetDates().GetSecondary().SetWeekendDay((DayOfWeek)Convert.ToInt32(lines[i++]));
        bundle.GetDates().GetSecondary().SetFormat((CalendarFormat)Convert.ToInt32(lines[i++]));
        bundle.GetDates().GetExtended().SetLabel(lines[i++]);
        bundle.GetDates().GetExtended().SetSystem((CalendarSystem)Convert.ToInt32(lines[i++]));
        bundle.GetDates().GetExtended().SetFirstDay((DayOfWeek)Convert.ToInt32(lines[i++]));
        bundle.GetDates().GetExtended().SetWeekendDay((DayOfWeek)Convert.ToInt32(lines[i++]));
        bundle.GetDates().GetExtended().SetFormat((CalendarFormat)Convert.ToInt32(lines[i++]));
        bundle.GetDates().GetExtended().SetOffset(Convert.ToInt32(lines[i++]));

        return bundle;
    }

    /// <summary>
    /// File.Create replaces any existing file. The entry takes its name from the same StringTable
    /// entry LoadFromArchive looks for, and the password is set before PutNextEntry so the entry is
    /// written with it.
    /// </summary>
    public static void SaveToArchive(string path, SettingsBundle bundle)
    {
        using (ZipOutputStream stream = new ZipOutputStream(File.Create(path)))
        {
            stream.Password = StringTable.Get(196010571);

            ZipEntry entry = new ZipEntry(StringTable.Get(196013407));
            stream.PutNextEntry(entry);
            SettingsBundle.WriteToStream(stream, bundle);
            stream.Finish();
            stream.Close();
        }
    }

    /// <summary>
    /// Enums are written as integers, one field per line. A null string becomes an empty line and
    /// reads back as an empty string, and a string containing a line break would split into two
    /// lines and shift every later field.
    /// </summary>
    public static void WriteToStream(Stream stream, SettingsBundle bundle)
    {
        List<string> lines = new List<string>();
        lines.Add(((int)bundle.GetGeneral().GetViewMode()).ToString());
        lines.Add(((int)bundle.GetGeneral().GetLanguage()).ToString());
        lines.Add(bundle.GetLocation().GetCountry());
        lines.Add(bundle.GetLocation().GetProvince());
        lines.Add(bundle.GetLocation().GetCity());
        lines.Add(bundle.GetLocation().GetLatitude().ToString());
        lines.Add(bundle.GetLocation().GetLongitude().ToString());
        lines.Add(bundle.GetDates().GetPrimary().GetLabel());
        lines.Add(((int)bundle.GetDates().GetPrimary().GetSystem()).ToString());
        lines.Add(((int)bundle.GetDates().GetPrimary().GetFirstDay()).ToString());
        lines.Add(((int)bundle.GetDates().GetPrimary().GetWeekendDay()).ToString());
        lines.Add(((int)bundle.GetDates().GetPrimary().GetFormat()).ToString());
        lines.Add(bundle.GetDates().GetSecondary().GetLabel());
        lines.Add(((int)bundle.GetDates().GetSecondary().GetSystem()).ToString());
        lines.Add(((int)bundle.GetDates().GetSecondary().GetFirstDay()).ToString());
        lines.Add(((int)bundle.GetDates().GetSecondary().GetWeekendDay()).ToString());
        lines.Add(((int)bundle.GetDates().GetSecondary().GetFormat()).ToString());
        lines.Add(bundle.GetDates().GetExtended().GetLabel());
        lines.Add(((int)bundle.GetDates().GetExtended().GetSystem()).ToString());
        lines.Add(((int)bundle.GetDates().GetExtended().GetFirstDay()).ToString());
        lines.Add(((int)bundle.GetDates().GetExtended().GetWeekendDay()).ToString());
        lines.Add(((int)bundle.GetDates().GetExtended().GetFormat()).ToString());
        lines.Add(bundle.GetDates().GetExtended().GetOffset().ToString());
        StreamWriter writer = new StreamWriter(stream, Encoding.UTF8);
        for (int i = 0; i < lines.Count; i++)
        {
            writer.WriteLine(lines[i]);
        }
        // Closing the writer flushes it and also closes the target stream.
        writer.Close();
    }

    #endregion

    #region Subclasses

    #region Classes

    /// <summary>
    /// A new configuration starts with Sunday as first day (the DayOfWeek default), Saturday as
    /// weekend day, Adaptive format and system, and a StringTable label; ToString returns a fixed
    /// StringTable text, not the field values.
    /// </summary>
    public class DateSettings
    {
        private DayOfWeek firstDay;
        private DayOfWeek weekendDay = DayOfWeek.Saturday;
        private SettingsBundle.CalendarFormat format = CalendarFormat.Adaptive;
        private SettingsBundle.CalendarSystem system = CalendarSystem.Adaptive;
        private string label = StringTable.Get(196010656);

        public DateSettings() { }

        public void SetFirstDay(DayOfWeek value) { this.firstDay = value; }
        public DayOfWeek GetFirstDay() { return this.firstDay; }

        public void SetWeekendDay(DayOfWeek value) { this.weekendDay = value; }
        public DayOfWeek GetWeekendDay() { return this.weekendDay; }

        public void SetFormat(SettingsBundle.CalendarFormat value) { this.format = value; }
        public SettingsBundle.CalendarFormat GetFormat() { return this.format; }

        public void SetSystem(SettingsBundle.CalendarSystem value) { this.system = value; }
        public SettingsBundle.CalendarSystem GetSystem() { return this.system; }

        public void SetLabel(string value) { this.label = value; }
        public string GetLabel() { return this.label; }

        public override string ToString()
        {
            return StringTable.Get(196010692);
        }
    }

    public sealed partial class GeneralSettings
    {
        /// <summary>
        /// A new bundle therefore starts in English with view mode None, so GetActiveDates returns
        /// the primary configuration.
        /// </summary>
        private SettingsBundle.Language language = Language.English;
        private SettingsBundle.ViewMode viewMode = ViewMode.None;

        public GeneralSettings() { }

        public override string ToString()
        {
            return StringTable.Get(196013343);
        }
    }

    public sealed partial class LocationSettings
    {
        private double latitude;
        private double longitude;
        private string country = string.Empty;
        private string province = string.Empty;
        private string city = string.Empty;

        public LocationSettings() { }

        public override string ToString()
        {
            return StringTable.Get(196010744);
        }
    }

    #endregion

    #region Subsubclasses

    /// <summary>
    /// Adds an integer offset, default 0, stored as the last line of the settings data; only the
    /// extended slot of DateSettingsGroup has this type.
    /// </summary>
    public sealed class OffsetDateSettings : DateSettings
    {
        private int offset;

        public OffsetDateSettings() { }

        public void SetOffset(int value) { this.offset = value; }
        public int GetOffset() { return this.offset; }

        public override string ToString()
        {
            return StringTable.Get(196010634);
        }
    }

    public sealed class DateSettingsGroup
    {
        private DateSettings primary = new DateSettings();
        private DateSettings secondary = new DateSettings();
        private OffsetDateSettings extended = new OffsetDateSettings();

        public DateSettingsGroup() { }

        public void SetPrimary(DateSettings value) { this.primary = value; }
        public DateSettings GetPrimary() { return this.primary; }

        public void SetSecondary(DateSettings value) { this.secondary = value; }
        public DateSettings GetSecondary() { return this.secondary; }

        public void SetExtended(OffsetDateSettings value) { this.extended = value; }
        public OffsetDateSettings GetExtended() { return this.extended; }

        public override string ToString()
        {
            return StringTable.Get(196010604);
        }
    }

    #endregion

    #endregion
}
