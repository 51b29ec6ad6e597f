using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public sealed class TimeZoneCatalog : IEventSource
{
    private TimeZoneRecord[] _timeZones;
    private EventHandler _timeZoneChanged;
    private string _tzname = string.Empty;

    public TimeZoneCatalog()
    {
        InitializeTimeZones();
        LoadRules();
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddListener(EventHandler value)
    {
        _timeZoneChanged += value;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveListener(EventHandler value)
    {
        _timeZoneChanged -= value;
    }

    private void InitializeTimeZones()
    {
        _timeZones = new TimeZoneRecord[]
		
		#region Timezones
		{
			new TimeZoneRecord(StringTable.cqw(196010087), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010091))
			}),
			new TimeZoneRecord(StringTable.cqw(196010053), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196010031), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196010045), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196009995), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196010005), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196010466), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196010436), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010441))
			}),
			new TimeZoneRecord(StringTable.cqw(196010400), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196010430), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196010362), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010378)),
				TimeSpan.Parse(StringTable.cqw(196010374)),
				TimeSpan.Parse(StringTable.cqw(196010386)),
				TimeSpan.Parse(StringTable.cqw(196010350))
			}),
			new TimeZoneRecord(StringTable.cqw(196010314), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196010328), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196010278), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010283))
			}),
			new TimeZoneRecord(StringTable.cqw(196010240), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196011754), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010270))
			}),
			new TimeZoneRecord(StringTable.cqw(196011773), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196011722), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196011736), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011685), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011734))
			}),
			new TimeZoneRecord(StringTable.cqw(196011696), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011660), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196011670), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011674))
			}),
			new TimeZoneRecord(StringTable.cqw(196011621), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196011635), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011610), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196011563), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010441)),
				TimeSpan.Parse(StringTable.cqw(196009990)),
				TimeSpan.Parse(StringTable.cqw(196010283))
			}),
			new TimeZoneRecord(StringTable.cqw(196011558), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010386))
			}),
			new TimeZoneRecord(StringTable.cqw(196011573), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196011522), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196011543), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196012005), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010350))
			}),
			new TimeZoneRecord(StringTable.cqw(196012018), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011949), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990)),
				TimeSpan.Parse(StringTable.cqw(196010283)),
				TimeSpan.Parse(StringTable.cqw(196011734)),
				TimeSpan.Parse(StringTable.cqw(196011971)),
				TimeSpan.Parse(StringTable.cqw(196011998))
			}),
			new TimeZoneRecord(StringTable.cqw(196011959), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011960))
			}),
			new TimeZoneRecord(StringTable.cqw(196011910), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010283))
			}),
			new TimeZoneRecord(StringTable.cqw(196011880), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011874), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011903), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196011851), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010386))
			}),
			new TimeZoneRecord(StringTable.cqw(196011847), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010283))
			}),
			new TimeZoneRecord(StringTable.cqw(196011860), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196011810), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011789), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011838))
			}),
			new TimeZoneRecord(StringTable.cqw(196011805), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011734))
			}),
			new TimeZoneRecord(StringTable.cqw(196011244), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011258), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010441))
			}),
			new TimeZoneRecord(StringTable.cqw(196011255), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196011202), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011221), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598)),
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011193), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011191), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196011140), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196011157), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196011128), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010283))
			}),
			new TimeZoneRecord(StringTable.cqw(196011126), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196011074), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011734))
			}),
			new TimeZoneRecord(StringTable.cqw(196011091), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011067), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196011017), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196011015), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196011028), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196011508), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011512))
			}),
			new TimeZoneRecord(StringTable.cqw(196011457), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196011487), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011434), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196011454), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011838))
			}),
			new TimeZoneRecord(StringTable.cqw(196011399), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011411), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196011361), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011391), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196011339), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196011355), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196011350), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010441))
			}),
			new TimeZoneRecord(StringTable.cqw(196011302), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196011316), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196011271), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010378))
			}),
			new TimeZoneRecord(StringTable.cqw(196011280), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011734))
			}),
			new TimeZoneRecord(StringTable.cqw(196008672), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011960))
			}),
			new TimeZoneRecord(StringTable.cqw(196008692), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196008643), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010441))
			}),
			new TimeZoneRecord(StringTable.cqw(196008670), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010283))
			}),
			new TimeZoneRecord(StringTable.cqw(196008618), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011734))
			}),
			new TimeZoneRecord(StringTable.cqw(196008635), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010386))
			}),
			new TimeZoneRecord(StringTable.cqw(196008587), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196008601), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196008599), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011674))
			}),
			new TimeZoneRecord(StringTable.cqw(196008547), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010374)),
				TimeSpan.Parse(StringTable.cqw(196010386)),
				TimeSpan.Parse(StringTable.cqw(196010350))
			}),
			new TimeZoneRecord(StringTable.cqw(196008527), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008563))
			}),
			new TimeZoneRecord(StringTable.cqw(196008536), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196008533), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196008483), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196008510), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196008458), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196008476), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010283))
			}),
			new TimeZoneRecord(StringTable.cqw(196008938), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010374))
			}),
			new TimeZoneRecord(StringTable.cqw(196008934), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196008949), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010270))
			}),
			new TimeZoneRecord(StringTable.cqw(196008900), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196008912), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011512))
			}),
			new TimeZoneRecord(StringTable.cqw(196008865), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010374))
			}),
			new TimeZoneRecord(StringTable.cqw(196008882), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010374))
			}),
			new TimeZoneRecord(StringTable.cqw(196008839), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196008850), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010270))
			}),
			new TimeZoneRecord(StringTable.cqw(196008805), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010350))
			}),
			new TimeZoneRecord(StringTable.cqw(196008830), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196008781), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196008795), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196008745), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196008743), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196008755), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196008711), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196008727), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196008166), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010386))
			}),
			new TimeZoneRecord(StringTable.cqw(196008178), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196008130), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196008149), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196008096), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010386))
			}),
			new TimeZoneRecord(StringTable.cqw(196008077), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008113))
			}),
			new TimeZoneRecord(StringTable.cqw(196008090), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196008087), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196008035), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010378))
			}),
			new TimeZoneRecord(StringTable.cqw(196008052), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010378))
			}),
			new TimeZoneRecord(StringTable.cqw(196008024), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196007979), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196007994), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196007944), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011734)),
				TimeSpan.Parse(StringTable.cqw(196011971)),
				TimeSpan.Parse(StringTable.cqw(196011998))
			}),
			new TimeZoneRecord(StringTable.cqw(196007943), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010378))
			}),
			new TimeZoneRecord(StringTable.cqw(196007958), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196008420), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196008435), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010386))
			}),
			new TimeZoneRecord(StringTable.cqw(196008384), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009990))
			}),
			new TimeZoneRecord(StringTable.cqw(196008403), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196008353), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196008332), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008368))
			}),
			new TimeZoneRecord(StringTable.cqw(196008344), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196008342), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011512))
			}),
			new TimeZoneRecord(StringTable.cqw(196008290), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011674))
			}),
			new TimeZoneRecord(StringTable.cqw(196008318), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196008284), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008256))
			}),
			new TimeZoneRecord(StringTable.cqw(196008224), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011512))
			}),
			new TimeZoneRecord(StringTable.cqw(196008242), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010270))
			}),
			new TimeZoneRecord(StringTable.cqw(196008194), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196008222), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196009708), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008256))
			}),
			new TimeZoneRecord(StringTable.cqw(196009717), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009721))
			}),
			new TimeZoneRecord(StringTable.cqw(196009667), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196009694), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196009643), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008113))
			}),
			new TimeZoneRecord(StringTable.cqw(196009656), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010374))
			}),
			new TimeZoneRecord(StringTable.cqw(196009652), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196009604), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008113))
			}),
			new TimeZoneRecord(StringTable.cqw(196009619), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010378))
			}),
			new TimeZoneRecord(StringTable.cqw(196009592), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196009545), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008113))
			}),
			new TimeZoneRecord(StringTable.cqw(196009538), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010386))
			}),
			new TimeZoneRecord(StringTable.cqw(196009556), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196009507), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196009520), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196009474), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196009502), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196009964), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196009978), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292)),
				TimeSpan.Parse(StringTable.cqw(196010452)),
				TimeSpan.Parse(StringTable.cqw(196008113)),
				TimeSpan.Parse(StringTable.cqw(196010270)),
				TimeSpan.Parse(StringTable.cqw(196010350)),
				TimeSpan.Parse(StringTable.cqw(196010386)),
				TimeSpan.Parse(StringTable.cqw(196010374)),
				TimeSpan.Parse(StringTable.cqw(196010378)),
				TimeSpan.Parse(StringTable.cqw(196008256)),
				TimeSpan.Parse(StringTable.cqw(196011512))
			}),
			new TimeZoneRecord(StringTable.cqw(196009929), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196009924), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008256))
			}),
			new TimeZoneRecord(StringTable.cqw(196009936), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196009891), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196009871), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196009872), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196009838), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196009853), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196009804), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196009809), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010386))
			}),
			new TimeZoneRecord(StringTable.cqw(196009761), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196009790), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196009743), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008256))
			}),
			new TimeZoneRecord(StringTable.cqw(196009744), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196009198), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196009203), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196009167), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011674))
			}),
			new TimeZoneRecord(StringTable.cqw(196009183), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196009135), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196009140), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196009093), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196009105), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008563))
			}),
			new TimeZoneRecord(StringTable.cqw(196009071), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196009087), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196009034), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196009052), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196009000), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010386))
			}),
			new TimeZoneRecord(StringTable.cqw(196008999), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010270))
			}),
			new TimeZoneRecord(StringTable.cqw(196009014), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196008967), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010350))
			}),
			new TimeZoneRecord(StringTable.cqw(196008980), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196009443), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196009416), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196009468))
			}),
			new TimeZoneRecord(StringTable.cqw(196009412), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196009390), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010057))
			}),
			new TimeZoneRecord(StringTable.cqw(196009404), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196009355), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008113))
			}),
			new TimeZoneRecord(StringTable.cqw(196009372), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008113))
			}),
			new TimeZoneRecord(StringTable.cqw(196009318), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011512))
			}),
			new TimeZoneRecord(StringTable.cqw(196009333), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196009280), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196009310), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196009275), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196009230), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196006635), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010283)),
				TimeSpan.Parse(StringTable.cqw(196011734)),
				TimeSpan.Parse(StringTable.cqw(196011971)),
				TimeSpan.Parse(StringTable.cqw(196011998)),
				TimeSpan.Parse(StringTable.cqw(196009244)),
				TimeSpan.Parse(StringTable.cqw(196011838))
			}),
			new TimeZoneRecord(StringTable.cqw(196006629), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010270))
			}),
			new TimeZoneRecord(StringTable.cqw(196006644), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196008256))
			}),
			new TimeZoneRecord(StringTable.cqw(196006594), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010452))
			}),
			new TimeZoneRecord(StringTable.cqw(196006610), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010350))
			}),
			new TimeZoneRecord(StringTable.cqw(196006560), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011512))
			}),
			new TimeZoneRecord(StringTable.cqw(196006536), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010067))
			}),
			new TimeZoneRecord(StringTable.cqw(196006559), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196010292))
			}),
			new TimeZoneRecord(StringTable.cqw(196006507), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			}),
			new TimeZoneRecord(StringTable.cqw(196006502), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.cqw(196011598))
			})
		};
		#endregion
    }

    public List<string> ZoneNamesAt(TimeSpan ts)
    {
        var r = new List<string>();
        foreach (var tz in _timeZones)
        {
            if (tz.aly.ContainsKey(ts))
            {
                r.Add(tz.amb);
            }
        }
        return r;
    }

    public TimeZoneRecord FindZone(string name)
    {
        foreach (var tz in _timeZones)
        {
            if (tz.amb.ToLower() == name.ToLower())
            {
                return tz;
            }
        }
        return null;
    }

    public GeoPoint GetOffsetInfo(TimeSpan currentUtcOffset, string timeZoneName)
    {
        var infos = new GeoPoint();
        var tz = FindZone(timeZoneName);
        if (tz != null && tz.aly.ContainsKey(currentUtcOffset))
        {
            infos.SetLatitude(tz.aly[currentUtcOffset].bce.bba);
            infos.SetLongitude(tz.aly[currentUtcOffset].bcf.bba);
        }
        return infos;
    }

    /// <summary>
    /// Uses a new Rule for given TimeZone.
    /// </summary>
    private void ApplyRule(string timeZoneKey, string newRule)
    {
        foreach (var tz in _timeZones)
        {
            if (tz.amb.ToLower() == timeZoneKey.ToLower())
            {
                tz.amc(newRule);
                break;
            }
        }
    }

    private void LoadRules()
    {
        try
        {
            ApplyRule(StringTable.cqw(196010053), StringTable.cqw(196006519));
			ApplyRule(StringTable.cqw(196010087), StringTable.cqw(196006492));
			ApplyRule(StringTable.cqw(196010053), StringTable.cqw(196006519));
			ApplyRule(StringTable.cqw(196010031), StringTable.cqw(196006437));
			ApplyRule(StringTable.cqw(196009924), StringTable.cqw(196006411));
			ApplyRule(StringTable.cqw(196010045), StringTable.cqw(196006419));
			ApplyRule(StringTable.cqw(196009995), StringTable.cqw(196006905));
			ApplyRule(StringTable.cqw(196010005), StringTable.cqw(196006862));
			ApplyRule(StringTable.cqw(196010466), StringTable.cqw(196006871));
			ApplyRule(StringTable.cqw(196010436), StringTable.cqw(196006844));
			ApplyRule(StringTable.cqw(196010400), StringTable.cqw(196006789));
			ApplyRule(StringTable.cqw(196010430), StringTable.cqw(196006762));
			ApplyRule(StringTable.cqw(196010362), StringTable.cqw(196006771));
			ApplyRule(StringTable.cqw(196010314), StringTable.cqw(196006747));
			ApplyRule(StringTable.cqw(196010328), StringTable.cqw(196006688));
			ApplyRule(StringTable.cqw(196010278), StringTable.cqw(196006665));
			ApplyRule(StringTable.cqw(196010240), StringTable.cqw(196006686));
			ApplyRule(StringTable.cqw(196011754), StringTable.cqw(196006119));
			ApplyRule(StringTable.cqw(196011773), StringTable.cqw(196006092));
			ApplyRule(StringTable.cqw(196011722), StringTable.cqw(196006101));
			ApplyRule(StringTable.cqw(196011736), StringTable.cqw(196006074));
			ApplyRule(StringTable.cqw(196011685), StringTable.cqw(196006016));
			ApplyRule(StringTable.cqw(196011696), StringTable.cqw(196005993));
			ApplyRule(StringTable.cqw(196011660), StringTable.cqw(196006012));
			ApplyRule(StringTable.cqw(196011670), StringTable.cqw(196005957));
			ApplyRule(StringTable.cqw(196011621), StringTable.cqw(196005930));
			ApplyRule(StringTable.cqw(196011635), StringTable.cqw(196005939));
			ApplyRule(StringTable.cqw(196011610), StringTable.cqw(196005912));
			ApplyRule(StringTable.cqw(196011563), StringTable.cqw(196006369));
			ApplyRule(StringTable.cqw(196011558), StringTable.cqw(196006390));
			ApplyRule(StringTable.cqw(196011573), StringTable.cqw(196006367));
			ApplyRule(StringTable.cqw(196011522), StringTable.cqw(196006308));
			ApplyRule(StringTable.cqw(196008332), StringTable.cqw(196006282));
			ApplyRule(StringTable.cqw(196011543), StringTable.cqw(196006291));
			ApplyRule(StringTable.cqw(196012005), StringTable.cqw(196006265));
			ApplyRule(StringTable.cqw(196012018), StringTable.cqw(196006209));
			ApplyRule(StringTable.cqw(196011949), StringTable.cqw(196006231));
			ApplyRule(StringTable.cqw(196011959), StringTable.cqw(196006204));
			ApplyRule(StringTable.cqw(196011910), StringTable.cqw(196006149));
			ApplyRule(StringTable.cqw(196011880), StringTable.cqw(196007658));
			ApplyRule(StringTable.cqw(196011874), StringTable.cqw(196007664));
			ApplyRule(StringTable.cqw(196011903), StringTable.cqw(196007641));
			ApplyRule(StringTable.cqw(196011851), StringTable.cqw(196007598));
			ApplyRule(StringTable.cqw(196011847), StringTable.cqw(196007606));
			ApplyRule(StringTable.cqw(196011860), StringTable.cqw(196007580));
			ApplyRule(StringTable.cqw(196011221), StringTable.cqw(196007525));
			ApplyRule(StringTable.cqw(196011810), StringTable.cqw(196007499));
			ApplyRule(StringTable.cqw(196011789), StringTable.cqw(196007505));
			ApplyRule(StringTable.cqw(196011805), StringTable.cqw(196007481));
			ApplyRule(StringTable.cqw(196011244), StringTable.cqw(196007438));
			ApplyRule(StringTable.cqw(196011258), StringTable.cqw(196007447));
			ApplyRule(StringTable.cqw(196011255), StringTable.cqw(196007932));
			ApplyRule(StringTable.cqw(196011202), StringTable.cqw(196007877));
			ApplyRule(StringTable.cqw(196008458), StringTable.cqw(196007850));
			ApplyRule(StringTable.cqw(196011193), StringTable.cqw(196007857));
			ApplyRule(StringTable.cqw(196011191), StringTable.cqw(196007814));
			ApplyRule(StringTable.cqw(196011140), StringTable.cqw(196007791));
			ApplyRule(StringTable.cqw(196011157), StringTable.cqw(196007796));
			ApplyRule(StringTable.cqw(196011128), StringTable.cqw(196007773));
			ApplyRule(StringTable.cqw(196011126), StringTable.cqw(196007715));
			ApplyRule(StringTable.cqw(196011074), StringTable.cqw(196007688));
			ApplyRule(StringTable.cqw(196011091), StringTable.cqw(196007697));
			ApplyRule(StringTable.cqw(196011067), StringTable.cqw(196007143));
			ApplyRule(StringTable.cqw(196011017), StringTable.cqw(196007116));
			ApplyRule(StringTable.cqw(196011015), StringTable.cqw(196007125));
			ApplyRule(StringTable.cqw(196011028), StringTable.cqw(196007099));
			ApplyRule(StringTable.cqw(196011508), StringTable.cqw(196007040));
			ApplyRule(StringTable.cqw(196011457), StringTable.cqw(196007016));
			ApplyRule(StringTable.cqw(196011487), StringTable.cqw(196007025));
			ApplyRule(StringTable.cqw(196011434), StringTable.cqw(196006982));
			ApplyRule(StringTable.cqw(196011454), StringTable.cqw(196006956));
			ApplyRule(StringTable.cqw(196011399), StringTable.cqw(196006964));
			ApplyRule(StringTable.cqw(196008980), StringTable.cqw(196006938));
			ApplyRule(StringTable.cqw(196009652), StringTable.cqw(196007395));
			ApplyRule(StringTable.cqw(196011411), StringTable.cqw(196007368));
			ApplyRule(StringTable.cqw(196011361), StringTable.cqw(196007377));
			ApplyRule(StringTable.cqw(196011391), StringTable.cqw(196007335));
			ApplyRule(StringTable.cqw(196011339), StringTable.cqw(196007306));
			ApplyRule(StringTable.cqw(196011355), StringTable.cqw(196007312));
			ApplyRule(StringTable.cqw(196011350), StringTable.cqw(196007289));
			ApplyRule(StringTable.cqw(196011302), StringTable.cqw(196007246));
			ApplyRule(StringTable.cqw(196011316), StringTable.cqw(196007255));
			ApplyRule(StringTable.cqw(196011271), StringTable.cqw(196007228));
			ApplyRule(StringTable.cqw(196011280), StringTable.cqw(196007172));
			ApplyRule(StringTable.cqw(196008692), StringTable.cqw(196004589));
			ApplyRule(StringTable.cqw(196008672), StringTable.cqw(196004594));
			ApplyRule(StringTable.cqw(196008643), StringTable.cqw(196004571));
			ApplyRule(StringTable.cqw(196008670), StringTable.cqw(196004513));
			ApplyRule(StringTable.cqw(196008618), StringTable.cqw(196004534));
			ApplyRule(StringTable.cqw(196008635), StringTable.cqw(196004511));
			ApplyRule(StringTable.cqw(196008587), StringTable.cqw(196004455));
			ApplyRule(StringTable.cqw(196008601), StringTable.cqw(196004428));
			ApplyRule(StringTable.cqw(196008599), StringTable.cqw(196004437));
			ApplyRule(StringTable.cqw(196008547), StringTable.cqw(196004410));
			ApplyRule(StringTable.cqw(196008527), StringTable.cqw(196004355));
			ApplyRule(StringTable.cqw(196008536), StringTable.cqw(196004840));
			ApplyRule(StringTable.cqw(196008533), StringTable.cqw(196004849));
			ApplyRule(StringTable.cqw(196008483), StringTable.cqw(196004807));
			ApplyRule(StringTable.cqw(196008510), StringTable.cqw(196004780));
			ApplyRule(StringTable.cqw(196008476), StringTable.cqw(196004789));
			ApplyRule(StringTable.cqw(196008938), StringTable.cqw(196004762));
			ApplyRule(StringTable.cqw(196008934), StringTable.cqw(196004706));
			ApplyRule(StringTable.cqw(196008949), StringTable.cqw(196004683));
			ApplyRule(StringTable.cqw(196008900), StringTable.cqw(196004688));
			ApplyRule(StringTable.cqw(196008912), StringTable.cqw(196004646));
			ApplyRule(StringTable.cqw(196008865), StringTable.cqw(196004623));
			ApplyRule(StringTable.cqw(196008882), StringTable.cqw(196004631));
			ApplyRule(StringTable.cqw(196008839), StringTable.cqw(196004095));
			ApplyRule(StringTable.cqw(196008850), StringTable.cqw(196004036));
			ApplyRule(StringTable.cqw(196008805), StringTable.cqw(196004013));
			ApplyRule(StringTable.cqw(196008830), StringTable.cqw(196004021));
			ApplyRule(StringTable.cqw(196008781), StringTable.cqw(196003994));
			ApplyRule(StringTable.cqw(196008795), StringTable.cqw(196003939));
			ApplyRule(StringTable.cqw(196008745), StringTable.cqw(196003912));
			ApplyRule(StringTable.cqw(196008743), StringTable.cqw(196003935));
			ApplyRule(StringTable.cqw(196008755), StringTable.cqw(196003876));
			ApplyRule(StringTable.cqw(196008711), StringTable.cqw(196003850));
			ApplyRule(StringTable.cqw(196008727), StringTable.cqw(196003859));
			ApplyRule(StringTable.cqw(196008166), StringTable.cqw(196004345));
			ApplyRule(StringTable.cqw(196008178), StringTable.cqw(196004289));
			ApplyRule(StringTable.cqw(196008130), StringTable.cqw(196004310));
			ApplyRule(StringTable.cqw(196008149), StringTable.cqw(196004287));
			ApplyRule(StringTable.cqw(196008096), StringTable.cqw(196004228));
			ApplyRule(StringTable.cqw(196008077), StringTable.cqw(196004205));
			ApplyRule(StringTable.cqw(196008090), StringTable.cqw(196004211));
			ApplyRule(StringTable.cqw(196008087), StringTable.cqw(196004185));
			ApplyRule(StringTable.cqw(196008052), StringTable.cqw(196004142));
			ApplyRule(StringTable.cqw(196008024), StringTable.cqw(196004151));
			ApplyRule(StringTable.cqw(196007979), StringTable.cqw(196004124));
			ApplyRule(StringTable.cqw(196007994), StringTable.cqw(196005605));
			ApplyRule(StringTable.cqw(196007944), StringTable.cqw(196005578));
			ApplyRule(StringTable.cqw(196007943), StringTable.cqw(196005586));
			ApplyRule(StringTable.cqw(196007958), StringTable.cqw(196005563));
			ApplyRule(StringTable.cqw(196008420), StringTable.cqw(196005504));
			ApplyRule(StringTable.cqw(196008435), StringTable.cqw(196005526));
			ApplyRule(StringTable.cqw(196008384), StringTable.cqw(196005502));
			ApplyRule(StringTable.cqw(196008403), StringTable.cqw(196005447));
			ApplyRule(StringTable.cqw(196008353), StringTable.cqw(196005421));
			ApplyRule(StringTable.cqw(196008344), StringTable.cqw(196005426));
			ApplyRule(StringTable.cqw(196008342), StringTable.cqw(196005403));
			ApplyRule(StringTable.cqw(196008290), StringTable.cqw(196005856));
			ApplyRule(StringTable.cqw(196008318), StringTable.cqw(196005833));
			ApplyRule(StringTable.cqw(196008284), StringTable.cqw(196005855));
			ApplyRule(StringTable.cqw(196008224), StringTable.cqw(196005799));
			ApplyRule(StringTable.cqw(196008242), StringTable.cqw(196005775));
			ApplyRule(StringTable.cqw(196008194), StringTable.cqw(196005780));
			ApplyRule(StringTable.cqw(196008222), StringTable.cqw(196005754));
			ApplyRule(StringTable.cqw(196009708), StringTable.cqw(196005696));
			ApplyRule(StringTable.cqw(196009717), StringTable.cqw(196005672));
			ApplyRule(StringTable.cqw(196008035), StringTable.cqw(196005680));
			ApplyRule(StringTable.cqw(196009667), StringTable.cqw(196005656));
			ApplyRule(StringTable.cqw(196009694), StringTable.cqw(196005089));
			ApplyRule(StringTable.cqw(196009643), StringTable.cqw(196005110));
			ApplyRule(StringTable.cqw(196009656), StringTable.cqw(196005087));
			ApplyRule(StringTable.cqw(196009604), StringTable.cqw(196005028));
			ApplyRule(StringTable.cqw(196009619), StringTable.cqw(196005002));
			ApplyRule(StringTable.cqw(196009592), StringTable.cqw(196005011));
			ApplyRule(StringTable.cqw(196009545), StringTable.cqw(196004984));
			ApplyRule(StringTable.cqw(196009538), StringTable.cqw(196004929));
			ApplyRule(StringTable.cqw(196009556), StringTable.cqw(196004905));
			ApplyRule(StringTable.cqw(196009507), StringTable.cqw(196004926));
			ApplyRule(StringTable.cqw(196009520), StringTable.cqw(196004868));
			ApplyRule(StringTable.cqw(196009474), StringTable.cqw(196005357));
			ApplyRule(StringTable.cqw(196009964), StringTable.cqw(196005362));
			ApplyRule(StringTable.cqw(196009978), StringTable.cqw(196005339));
			ApplyRule(StringTable.cqw(196009929), StringTable.cqw(196005283));
			ApplyRule(StringTable.cqw(196009502), StringTable.cqw(196005257));
			ApplyRule(StringTable.cqw(196009183), StringTable.cqw(196005278));
			ApplyRule(StringTable.cqw(196009135), StringTable.cqw(196005220));
			ApplyRule(StringTable.cqw(196009140), StringTable.cqw(196005197));
			ApplyRule(StringTable.cqw(196009924), StringTable.cqw(196005202));
			ApplyRule(StringTable.cqw(196009936), StringTable.cqw(196005178));
			ApplyRule(StringTable.cqw(196009871), StringTable.cqw(196005123));
			ApplyRule(StringTable.cqw(196009872), StringTable.cqw(196002536));
			ApplyRule(StringTable.cqw(196009838), StringTable.cqw(196002545));
			ApplyRule(StringTable.cqw(196009853), StringTable.cqw(196002502));
			ApplyRule(StringTable.cqw(196009804), StringTable.cqw(196002476));
			ApplyRule(StringTable.cqw(196009809), StringTable.cqw(196002482));
			ApplyRule(StringTable.cqw(196009761), StringTable.cqw(196002459));
			ApplyRule(StringTable.cqw(196009790), StringTable.cqw(196002400));
			ApplyRule(StringTable.cqw(196009743), StringTable.cqw(196002377));
			ApplyRule(StringTable.cqw(196009744), StringTable.cqw(196002398));
			ApplyRule(StringTable.cqw(196009198), StringTable.cqw(196002343));
			ApplyRule(StringTable.cqw(196009203), StringTable.cqw(196002316));
			ApplyRule(StringTable.cqw(196009167), StringTable.cqw(196002322));
			ApplyRule(StringTable.cqw(196009093), StringTable.cqw(196002808));
			ApplyRule(StringTable.cqw(196009105), StringTable.cqw(196002753));
			ApplyRule(StringTable.cqw(196009071), StringTable.cqw(196002775));
			ApplyRule(StringTable.cqw(196009087), StringTable.cqw(196002748));
			ApplyRule(StringTable.cqw(196009034), StringTable.cqw(196002693));
			ApplyRule(StringTable.cqw(196009052), StringTable.cqw(196002667));
			ApplyRule(StringTable.cqw(196009891), StringTable.cqw(196002672));
			ApplyRule(StringTable.cqw(196009000), StringTable.cqw(196002631));
			ApplyRule(StringTable.cqw(196008999), StringTable.cqw(196002607));
			ApplyRule(StringTable.cqw(196009014), StringTable.cqw(196002612));
			ApplyRule(StringTable.cqw(196008967), StringTable.cqw(196002586));
			ApplyRule(StringTable.cqw(196009443), StringTable.cqw(196002018));
			ApplyRule(StringTable.cqw(196009416), StringTable.cqw(196001993));
			ApplyRule(StringTable.cqw(196009412), StringTable.cqw(196002001));
			ApplyRule(StringTable.cqw(196009390), StringTable.cqw(196001958));
			ApplyRule(StringTable.cqw(196009404), StringTable.cqw(196001932));
			ApplyRule(StringTable.cqw(196009355), StringTable.cqw(196001941));
			ApplyRule(StringTable.cqw(196009372), StringTable.cqw(196001914));
			ApplyRule(StringTable.cqw(196009318), StringTable.cqw(196001859));
			ApplyRule(StringTable.cqw(196009333), StringTable.cqw(196001832));
			ApplyRule(StringTable.cqw(196009280), StringTable.cqw(196001854));
			ApplyRule(StringTable.cqw(196009310), StringTable.cqw(196001799));
			ApplyRule(StringTable.cqw(196009275), StringTable.cqw(196002284));
			ApplyRule(StringTable.cqw(196006635), StringTable.cqw(196002290));
			ApplyRule(StringTable.cqw(196009230), StringTable.cqw(196002267));
			ApplyRule(StringTable.cqw(196006629), StringTable.cqw(196002208));
			ApplyRule(StringTable.cqw(196006644), StringTable.cqw(196002185));
			ApplyRule(StringTable.cqw(196006594), StringTable.cqw(196002193));
			ApplyRule(StringTable.cqw(196006610), StringTable.cqw(196002151));
			ApplyRule(StringTable.cqw(196006560), StringTable.cqw(196002127));
			ApplyRule(StringTable.cqw(196006536), StringTable.cqw(196002135));
			ApplyRule(StringTable.cqw(196006559), StringTable.cqw(196002108));
			ApplyRule(StringTable.cqw(196006507), StringTable.cqw(196002053));
			ApplyRule(StringTable.cqw(196006502), StringTable.cqw(196003562));

			var zone = FindZone(StringTable.cqw(196010362));
			if (zone != null)
			{
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010378)), StringTable.cqw(196003571));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196003547)), StringTable.cqw(196006771));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010386)), StringTable.cqw(196003543));
			}
			zone = FindZone(StringTable.cqw(196011563));
			if (zone != null)
			{
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010441)), StringTable.cqw(196003519));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196009990)), StringTable.cqw(196003460));
			}
			zone = FindZone(StringTable.cqw(196011949));
			if (zone != null)
			{
				zone.amc(TimeSpan.Parse(StringTable.cqw(196009990)), StringTable.cqw(196003437));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010283)), StringTable.cqw(196003442));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196011734)), StringTable.cqw(196003419));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196011971)), StringTable.cqw(196003360));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196011998)), StringTable.cqw(196003336));
			}
			zone = FindZone(StringTable.cqw(196011221));
			if (zone != null)
			{
				zone.amc(TimeSpan.Parse(StringTable.cqw(196011598)), StringTable.cqw(196003344));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010057)), StringTable.cqw(196003814));
			}
			zone = FindZone(StringTable.cqw(196008547));
			if (zone != null)
			{
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010374)), StringTable.cqw(196003788));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010386)), StringTable.cqw(196003797));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010350)), StringTable.cqw(196003770));
			}
			zone = FindZone(StringTable.cqw(196007944));
			if (zone != null)
			{
				zone.amc(TimeSpan.Parse(StringTable.cqw(196011734)), StringTable.cqw(196005578));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196011971)), StringTable.cqw(196003715));
			}
			zone = FindZone(StringTable.cqw(196009978));
			if (zone != null)
			{
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010292)), StringTable.cqw(196003691));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010452)), StringTable.cqw(196003696));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196008113)), StringTable.cqw(196003673));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010270)), StringTable.cqw(196003630));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010350)), StringTable.cqw(196003639));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010386)), StringTable.cqw(196003612));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010374)), StringTable.cqw(196003045));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010378)), StringTable.cqw(196003021));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196008256)), StringTable.cqw(196003029));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196011512)), StringTable.cqw(196003005));
			}
			zone = FindZone(StringTable.cqw(196006635));
			if (zone != null)
			{
				zone.amc(TimeSpan.Parse(StringTable.cqw(196010283)), StringTable.cqw(196002949));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196011734)), StringTable.cqw(196002922));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196011971)), StringTable.cqw(196002931));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196011998)), StringTable.cqw(196002907));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196009244)), StringTable.cqw(196002851));
				zone.amc(TimeSpan.Parse(StringTable.cqw(196011838)), StringTable.cqw(196002827));
			}
		}
		catch (Exception)
		{
		}
    }

    public void Reset()
    {
    }

    public void Release()
    {
    }

    public bool Exists
    {
        get
        {
            return true;
        }
    }

    public GeoPoint CurrentTimeZone
    {
        get
        {
            if (!string.IsNullOrEmpty(_tzname))
            {
                // the catalog lists standard offsets
                return GetOffsetInfo(TimeZoneInfo.Local.BaseUtcOffset, _tzname);
            }
            return new GeoPoint();
        }
    }

    public string GetZoneName()
    {
        return _tzname;
    }

    public void SetZoneName(string value)
    {
        _tzname = value;
    }
}
