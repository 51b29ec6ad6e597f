/*
 * Holds small helpers. Placeholder wraps unmanaged memory allocation, GpsPositionEventArgs carries
 * a GpsPosition into an event, and VersionNumber stores a year, month and day alongside a table of
 * compass abbreviations that its nested Labels class copies.
 */
using System;
using Microsoft.WindowsMobile.Samples.Location;

public sealed class Placeholder
{
    /// <summary>
    /// Returns a block of the given byte size from Marshal.AllocHGlobal; pair each call with
    /// exactly one LocalFree on the same pointer.
    /// </summary>
    public static IntPtr LocalAlloc(int size)
    {
        return System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
    }

    public static void LocalFree(IntPtr block)
    {
        System.Runtime.InteropServices.Marshal.FreeHGlobal(block);
    }
}

public sealed class GpsPositionEventArgs : EventArgs
{
    private GpsPosition position;
    public GpsPositionEventArgs(GpsPosition position)
    {
        this.position = position;
    }
}

public sealed class VersionNumber
{
    /// <summary>
    /// Seven abbreviations indexed 0 to 6, and Labels reads every index, so shrinking this array
    /// makes creating a Labels throw.
    /// </summary>
    public static string[] Texts = new string[] { "N", "NE", "E", "SE", "S", "SW", "W" };

    [System.Reflection.DefaultMemberAttribute("Item")]
    public sealed class Labels
    {
        private static Labels instance = new Labels();

        public string SeventhText = VersionNumber.Texts[6];
        public string FirstText = VersionNumber.Texts[0];
        public string SecondText = VersionNumber.Texts[1];
        public string ThirdText = VersionNumber.Texts[2];
        public string FourthText = VersionNumber.Texts[3];
        public string FifthText = VersionNumber.Texts[4];
        public string SixthText = VersionNumber.Texts[5];
    }
    private int day;
    private int month;
    private int year;

    public VersionNumber()
    {
    }

    public VersionNumber(int year, int month, int day)
    {
        this.day = day;
        this.month = month;
        this.year = year;
    }

    public int GetYear()            { return year; }
    public void SetYear(int value)  { year = value; }
    public int GetMonth()           { return month; }
    public void SetMonth(int value) { month = value; }
    public int GetDay()             { return day; }
    public void SetDay(int value)   { day = value; }

    public override string ToString()
    {
        // The fields are joined without zero padding: year 7, month 3, day 5 gives "7-3-5", and
        // the parameterless constructor yields "0-0-0".
        return "" + year + "-" + month + "-" + day;
    }
}
