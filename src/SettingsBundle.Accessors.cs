using System;

public sealed partial class SettingsBundle
{
    #region Enumerators

    public enum ViewMode
    {
        None,
        Convenient,
        Strict
    }

    public enum CalendarSystem
    {
        Adaptive,
        Strict
    }

    public enum CalendarFormat
    {
        Adaptive,
        Strict
    }

    #endregion

    #region Checks

    public bool IsRightToLeft() { return this.NeedsTextReversal(); }
    public bool aiq() { return this.IsRightToLeft(); }
    public bool UseNativeDigits() { return this.NeedsDigitConversion(); }
    public SettingsBundle.DateSettings GetCulture() { return this.GetActiveDates(); }

    #endregion

    public sealed partial class GeneralSettings
    {
        public void aro(SettingsBundle.Language value) { this.arm = value; }
        public SettingsBundle.Language aro() { return this.arm; }

        public void aro(SettingsBundle.ViewMode value) { this.arn = value; }
        public SettingsBundle.ViewMode dax() { return this.arn; }
    }

    public sealed partial class LocationSettings
    {
        public void aru(string value) { this.arr = value; }
        public string day() { return this.arr; }

        public void arv(string value) { this.ars = value; }
        public string daz() { return this.ars; }

        public void arw(string value) { this.art = value; }
        public string arw() { return this.art; }

        public void aru(double value) { this.arp = value; }
        public double aru() { return this.arp; }

        public void arv(double value) { this.arq = value; }
        public double arv() { return this.arq; }
    }
}
