/// <summary>
/// Hit-test trace hooks of the pointer handling; they record nothing in this build.
/// </summary>
public static class Diagnostics
{
    public static void ReportHit() { }
    public static void ReportMiss() { }
}
