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

    public sealed partial class GeneralSettings
    {
        public void SetLanguage(SettingsBundle.Language value) { this.language = value; }
        public SettingsBundle.Language GetLanguage() { return this.language; }

        public void SetViewMode(SettingsBundle.ViewMode value) { this.viewMode = value; }
        public SettingsBundle.ViewMode GetViewMode() { return this.viewMode; }
    }

    public sealed partial class LocationSettings
    {
        public void SetCountry(string value) { this.country = value; }
        public string GetCountry() { return this.country; }

        public void SetProvince(string value) { this.province = value; }
        public string GetProvince() { return this.province; }

        public void SetCity(string value) { this.city = value; }
        public string GetCity() { return this.city; }

        public void SetLatitude(double value) { this.latitude = value; }
        public double GetLatitude() { return this.latitude; }

        public void SetLongitude(double value) { this.longitude = value; }
        public double GetLongitude() { return this.longitude; }
    }
}
