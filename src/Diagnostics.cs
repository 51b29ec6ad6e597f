/// <summary>
/// Hit-test trace hooks of the pointer handling; they record nothing in this build.
/// </summary>
public static class Diagnostics
{
    public static void bcc() { }
    public static void bcd() { }
    public static void ReportHit() { bcc(); }
    public static void ReportMiss() { bcd(); }
}
