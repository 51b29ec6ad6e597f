/*
 * Builds an in-memory catalog of time zone records, each with a name and one or more UTC offsets,
 * and answers queries that turn a zone name plus an offset into a latitude/longitude point. The
 * constructor first fills the record array and then runs a long series of rule assignments against
 * those records by name, so every later lookup depends on both steps having run in that order.
 * Name matching is a case-insensitive linear scan that stops at the first hit, and the lookup,
 * rule and location methods all use it. A settable zone name, empty until set, is combined with
 * the machine's standard UTC offset to produce the current location. Only listener registration
 * takes the instance lock; the query paths take none.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

/// <summary>
/// Holds one array of zone records for its whole life and changes those records only during
/// construction. All public queries walk the array from the start, so their cost grows with the
/// number of records, and record order decides which record wins when two names compare equal. The
/// class is sealed, so the construction sequence and the query behaviour below cannot be changed by
/// a subclass.
/// </summary>
public sealed class TimeZoneCatalog : IEventSource
{
    /// <summary>
    /// Assigned once in the constructor and never replaced afterwards. The records inside it are
    /// changed in place by the rule pass that follows. Array order matters: name lookups return the
    /// first match, and zone-name queries list their results in this order.
    /// </summary>
    private TimeZoneRecord[] _timeZones;
    /// <summary>
    /// Multicast delegate that holds the registered listeners. It starts as null and is changed
    /// only through the two synchronized registration methods, which combine delegates into it or
    /// remove them from it.
    /// </summary>
    private EventHandler _timeZoneChanged;
    /// <summary>
    /// Starts as the empty string, which the current-location property treats as "no zone chosen"
    /// and answers with a default point. Any non-empty value is looked up case-insensitively
    /// against the record names.
    /// </summary>
    private string _tzname = string.Empty;

    /// <summary>
    /// Runs the two setup steps in a fixed order. The rule pass and every name lookup iterate the
    /// record array, so the array must exist before any rule is applied.
    /// </summary>
    public TimeZoneCatalog()
    {
        // Not inside any try block. If one of the offset strings cannot be parsed, TimeSpan.Parse
        // throws and the exception leaves the constructor, so no instance is created.
        InitializeTimeZones();
        // Must run second. If it ran before the array was assigned, the first foreach over the
        // null array would throw. That exception would be caught by the rule pass's catch-all,
        // which would leave every record silently without rules.
        LoadRules();
    }

    /// <summary>
    /// Synchronized makes the method hold a lock on this instance for its whole body. This keeps
    /// the read-modify-write of the delegate field from losing updates when two threads register at
    /// once. Any outside code that locks on the same instance competes for the same lock.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddListener(EventHandler value)
    {
        // Delegate.Combine builds a new invocation list with the handler appended. Passing null
        // leaves the list as it was. Adding the same handler twice puts it in the list twice.
        _timeZoneChanged += value;
    }

    /// <summary>
    /// Takes the same instance lock as AddListener, so an add and a remove cannot interleave and
    /// overwrite each other's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveListener(EventHandler value)
    {
        // Delegate.Remove takes out the last occurrence of the handler. If the handler is not
        // registered, the list is left as it was. Removing the only handler sets the field back to
        // null.
        _timeZoneChanged -= value;
    }

    private void InitializeTimeZones()
    {
        // Each record gets a name string and an array of offsets parsed from the string table.
        // Most records have one offset; eight are built with several, and those eight are exactly
        // the records that get per-offset rule calls later in the rule pass. Many records reuse
        // the same offset entry, so those offsets parse to equal TimeSpan values, and the
        // exact-equality key checks in the queries rely on that. The name entries used here are
        // the keys that the rule pass must repeat for its calls to find the matching record.
        _timeZones = new TimeZoneRecord[]
		
		#region Timezones
		{
			new TimeZoneRecord(StringTable.Get(196010087), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010091))
			}),
			new TimeZoneRecord(StringTable.Get(196010053), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196010031), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196010045), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196009995), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196010005), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196010466), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196010436), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010441))
			}),
			new TimeZoneRecord(StringTable.Get(196010400), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196010430), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196010362), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010378)),
				TimeSpan.Parse(StringTable.Get(196010374)),
				TimeSpan.Parse(StringTable.Get(196010386)),
				TimeSpan.Parse(StringTable.Get(196010350))
			}),
			new TimeZoneRecord(StringTable.Get(196010314), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196010328), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196010278), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010283))
			}),
			new TimeZoneRecord(StringTable.Get(196010240), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196011754), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010270))
			}),
			new TimeZoneRecord(StringTable.Get(196011773), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196011722), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196011736), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011685), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011734))
			}),
			new TimeZoneRecord(StringTable.Get(196011696), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011660), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196011670), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011674))
			}),
			new TimeZoneRecord(StringTable.Get(196011621), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196011635), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011610), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196011563), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010441)),
				TimeSpan.Parse(StringTable.Get(196009990)),
				TimeSpan.Parse(StringTable.Get(196010283))
			}),
			new TimeZoneRecord(StringTable.Get(196011558), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010386))
			}),
			new TimeZoneRecord(StringTable.Get(196011573), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196011522), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196011543), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196012005), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010350))
			}),
			new TimeZoneRecord(StringTable.Get(196012018), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011949), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990)),
				TimeSpan.Parse(StringTable.Get(196010283)),
				TimeSpan.Parse(StringTable.Get(196011734)),
				TimeSpan.Parse(StringTable.Get(196011971)),
				TimeSpan.Parse(StringTable.Get(196011998))
			}),
			new TimeZoneRecord(StringTable.Get(196011959), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011960))
			}),
			new TimeZoneRecord(StringTable.Get(196011910), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010283))
			}),
			new TimeZoneRecord(StringTable.Get(196011880), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011874), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011903), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196011851), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010386))
			}),
			new TimeZoneRecord(StringTable.Get(196011847), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010283))
			}),
			new TimeZoneRecord(StringTable.Get(196011860), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196011810), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011789), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011838))
			}),
			new TimeZoneRecord(StringTable.Get(196011805), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011734))
			}),
			new TimeZoneRecord(StringTable.Get(196011244), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011258), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010441))
			}),
			new TimeZoneRecord(StringTable.Get(196011255), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196011202), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011221), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598)),
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011193), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011191), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196011140), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196011157), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196011128), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010283))
			}),
			new TimeZoneRecord(StringTable.Get(196011126), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196011074), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011734))
			}),
			new TimeZoneRecord(StringTable.Get(196011091), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011067), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196011017), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196011015), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196011028), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196011508), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011512))
			}),
			new TimeZoneRecord(StringTable.Get(196011457), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196011487), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011434), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196011454), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011838))
			}),
			new TimeZoneRecord(StringTable.Get(196011399), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011411), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196011361), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011391), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196011339), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196011355), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196011350), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010441))
			}),
			new TimeZoneRecord(StringTable.Get(196011302), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196011316), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196011271), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010378))
			}),
			new TimeZoneRecord(StringTable.Get(196011280), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011734))
			}),
			new TimeZoneRecord(StringTable.Get(196008672), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011960))
			}),
			new TimeZoneRecord(StringTable.Get(196008692), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196008643), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010441))
			}),
			new TimeZoneRecord(StringTable.Get(196008670), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010283))
			}),
			new TimeZoneRecord(StringTable.Get(196008618), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011734))
			}),
			new TimeZoneRecord(StringTable.Get(196008635), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010386))
			}),
			new TimeZoneRecord(StringTable.Get(196008587), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196008601), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196008599), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011674))
			}),
			new TimeZoneRecord(StringTable.Get(196008547), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010374)),
				TimeSpan.Parse(StringTable.Get(196010386)),
				TimeSpan.Parse(StringTable.Get(196010350))
			}),
			new TimeZoneRecord(StringTable.Get(196008527), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008563))
			}),
			new TimeZoneRecord(StringTable.Get(196008536), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196008533), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196008483), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196008510), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196008458), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196008476), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010283))
			}),
			new TimeZoneRecord(StringTable.Get(196008938), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010374))
			}),
			new TimeZoneRecord(StringTable.Get(196008934), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196008949), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010270))
			}),
			new TimeZoneRecord(StringTable.Get(196008900), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196008912), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011512))
			}),
			new TimeZoneRecord(StringTable.Get(196008865), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010374))
			}),
			new TimeZoneRecord(StringTable.Get(196008882), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010374))
			}),
			new TimeZoneRecord(StringTable.Get(196008839), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196008850), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010270))
			}),
			new TimeZoneRecord(StringTable.Get(196008805), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010350))
			}),
			new TimeZoneRecord(StringTable.Get(196008830), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196008781), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196008795), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196008745), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196008743), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196008755), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196008711), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196008727), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196008166), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010386))
			}),
			new TimeZoneRecord(StringTable.Get(196008178), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196008130), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196008149), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196008096), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010386))
			}),
			new TimeZoneRecord(StringTable.Get(196008077), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008113))
			}),
			new TimeZoneRecord(StringTable.Get(196008090), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196008087), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196008035), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010378))
			}),
			new TimeZoneRecord(StringTable.Get(196008052), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010378))
			}),
			new TimeZoneRecord(StringTable.Get(196008024), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196007979), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196007994), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196007944), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011734)),
				TimeSpan.Parse(StringTable.Get(196011971)),
				TimeSpan.Parse(StringTable.Get(196011998))
			}),
			new TimeZoneRecord(StringTable.Get(196007943), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010378))
			}),
			new TimeZoneRecord(StringTable.Get(196007958), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196008420), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196008435), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010386))
			}),
			new TimeZoneRecord(StringTable.Get(196008384), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009990))
			}),
			new TimeZoneRecord(StringTable.Get(196008403), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196008353), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196008332), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008368))
			}),
			new TimeZoneRecord(StringTable.Get(196008344), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196008342), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011512))
			}),
			new TimeZoneRecord(StringTable.Get(196008290), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011674))
			}),
			new TimeZoneRecord(StringTable.Get(196008318), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196008284), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008256))
			}),
			new TimeZoneRecord(StringTable.Get(196008224), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011512))
			}),
			new TimeZoneRecord(StringTable.Get(196008242), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010270))
			}),
			new TimeZoneRecord(StringTable.Get(196008194), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196008222), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196009708), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008256))
			}),
			new TimeZoneRecord(StringTable.Get(196009717), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009721))
			}),
			new TimeZoneRecord(StringTable.Get(196009667), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196009694), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196009643), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008113))
			}),
			new TimeZoneRecord(StringTable.Get(196009656), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010374))
			}),
			new TimeZoneRecord(StringTable.Get(196009652), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196009604), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008113))
			}),
			new TimeZoneRecord(StringTable.Get(196009619), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010378))
			}),
			new TimeZoneRecord(StringTable.Get(196009592), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196009545), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008113))
			}),
			new TimeZoneRecord(StringTable.Get(196009538), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010386))
			}),
			new TimeZoneRecord(StringTable.Get(196009556), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196009507), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196009520), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196009474), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196009502), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196009964), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196009978), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292)),
				TimeSpan.Parse(StringTable.Get(196010452)),
				TimeSpan.Parse(StringTable.Get(196008113)),
				TimeSpan.Parse(StringTable.Get(196010270)),
				TimeSpan.Parse(StringTable.Get(196010350)),
				TimeSpan.Parse(StringTable.Get(196010386)),
				TimeSpan.Parse(StringTable.Get(196010374)),
				TimeSpan.Parse(StringTable.Get(196010378)),
				TimeSpan.Parse(StringTable.Get(196008256)),
				TimeSpan.Parse(StringTable.Get(196011512))
			}),
			new TimeZoneRecord(StringTable.Get(196009929), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196009924), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008256))
			}),
			new TimeZoneRecord(StringTable.Get(196009936), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196009891), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196009871), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196009872), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196009838), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196009853), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196009804), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196009809), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010386))
			}),
			new TimeZoneRecord(StringTable.Get(196009761), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196009790), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196009743), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008256))
			}),
			new TimeZoneRecord(StringTable.Get(196009744), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196009198), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196009203), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196009167), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011674))
			}),
			new TimeZoneRecord(StringTable.Get(196009183), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196009135), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196009140), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196009093), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196009105), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008563))
			}),
			new TimeZoneRecord(StringTable.Get(196009071), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196009087), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196009034), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196009052), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196009000), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010386))
			}),
			new TimeZoneRecord(StringTable.Get(196008999), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010270))
			}),
			new TimeZoneRecord(StringTable.Get(196009014), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196008967), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010350))
			}),
			new TimeZoneRecord(StringTable.Get(196008980), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196009443), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196009416), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196009468))
			}),
			new TimeZoneRecord(StringTable.Get(196009412), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196009390), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010057))
			}),
			new TimeZoneRecord(StringTable.Get(196009404), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196009355), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008113))
			}),
			new TimeZoneRecord(StringTable.Get(196009372), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008113))
			}),
			new TimeZoneRecord(StringTable.Get(196009318), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011512))
			}),
			new TimeZoneRecord(StringTable.Get(196009333), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196009280), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196009310), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196009275), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196009230), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196006635), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010283)),
				TimeSpan.Parse(StringTable.Get(196011734)),
				TimeSpan.Parse(StringTable.Get(196011971)),
				TimeSpan.Parse(StringTable.Get(196011998)),
				TimeSpan.Parse(StringTable.Get(196009244)),
				TimeSpan.Parse(StringTable.Get(196011838))
			}),
			new TimeZoneRecord(StringTable.Get(196006629), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010270))
			}),
			new TimeZoneRecord(StringTable.Get(196006644), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196008256))
			}),
			new TimeZoneRecord(StringTable.Get(196006594), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010452))
			}),
			new TimeZoneRecord(StringTable.Get(196006610), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010350))
			}),
			new TimeZoneRecord(StringTable.Get(196006560), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011512))
			}),
			new TimeZoneRecord(StringTable.Get(196006536), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010067))
			}),
			new TimeZoneRecord(StringTable.Get(196006559), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196010292))
			}),
			new TimeZoneRecord(StringTable.Get(196006507), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			}),
			new TimeZoneRecord(StringTable.Get(196006502), new TimeSpan[]
			{
				TimeSpan.Parse(StringTable.Get(196011598))
			})
		};
		#endregion
    }

    /// <summary>
    /// Returns the names of every record whose location map has the given offset as a key. The
    /// result can hold many names because many records share an offset. For example, if three
    /// records were given the same offset, all three names come back, in array order.
    /// </summary>
    public List<string> ZoneNamesAt(TimeSpan ts)
    {
        // A new list is made on each call, so callers may sort or change it without touching the
        // catalog.
        var names = new List<string>();
        // A full scan with no early exit. Every record is checked, because several of them can
        // match one offset.
        foreach (var tz in _timeZones)
        {
            // Keys are compared by exact TimeSpan equality, down to the tick. new TimeSpan(5, 30,
            // 0) matches TimeSpan.FromMinutes(330), but it does not match a value that is one tick
            // larger.
            if (tz.Locations.ContainsKey(ts))
            {
                // A name is added once for each matching record. If two records had the same name
                // and both matched, that name would appear twice.
                names.Add(tz.Name);
            }
        }
        // When nothing matches, an empty list is returned rather than null, so callers can iterate
        // it without a null check.
        return names;
    }

    /// <summary>
    /// A case-insensitive linear lookup by name that returns the first match. GetLocation and the
    /// per-offset blocks of the rule pass both use it, and ApplyRule repeats the same comparison
    /// inline.
    /// </summary>
    public TimeZoneRecord FindZone(string name)
    {
        // Scans in array order. Because it returns at the first match, any later record whose name
        // compares equal can never be returned here.
        foreach (var tz in _timeZones)
        {
            // Both sides are lower-cased with the current culture on every iteration, so "ABC"
            // matches a record named "abc". A null name throws NullReferenceException on the first
            // record. With an empty array the loop body never runs and null is returned.
            if (tz.Name.ToLower() == name.ToLower())
            {
                // The live record is returned, not a copy, so the caller sees any later changes
                // made to it.
                return tz;
            }
        }
        // Null means no record matched. GetLocation and the rule pass both check for it before
        // using the result.
        return null;
    }

    /// <summary>
    /// Looks up the record by name, then reads the entry stored under the exact offset. It returns
    /// a point built from that entry's decimal-degree latitude and longitude, or a freshly
    /// constructed default point when either the name or the offset is missing. It never returns
    /// null.
    /// </summary>
    public GeoPoint GetLocation(TimeSpan currentUtcOffset, string timeZoneName)
    {
        // Created up front, so an unknown zone or an unknown offset both return this untouched
        // default point rather than null.
        var location = new GeoPoint();
        // A null name reaches FindZone and throws there. It is not turned into a default point.
        var tz = FindZone(timeZoneName);
        // The && stops evaluation when the record is null, so the location map is read only for a
        // record that was found. An offset that is present in another record's map does not count
        // here.
        if (tz != null && tz.Locations.ContainsKey(currentUtcOffset))
        {
            // The indexer is read again for the longitude on the next line. Both reads use the
            // same key that ContainsKey just confirmed, so neither can throw KeyNotFoundException.
            location.SetLatitude(tz.Locations[currentUtcOffset].Latitude.DecimalDegrees);
            // Latitude and longitude are set in separate calls from the same map entry, so the two
            // values always come from one record and one offset.
            location.SetLongitude(tz.Locations[currentUtcOffset].Longitude.DecimalDegrees);
        }
        return location;
    }

    /// <summary>
    /// Uses a new Rule for given TimeZone.
    /// </summary>
    private void ApplyRule(string timeZoneKey, string newRule)
    {
        // Walks the array in order and applies the rule to the first record whose name matches. If
        // no name matches, nothing happens and no exception is raised.
        foreach (var tz in _timeZones)
        {
            // Uses the same culture-based lower-case comparison as FindZone, so a key differing
            // only in case from a record name still finds that record. A null key throws here;
            // inside the rule pass that throw is caught and ends the whole remaining sequence.
            if (tz.Name.ToLower() == timeZoneKey.ToLower())
            {
                // Passes the whole rule string to the record's single-argument overload. How the
                // string is turned into coordinates is decided inside the record.
                tz.SetLocation(newRule);
                // Stops at the first match, which matches FindZone's first-wins rule. A later
                // record with an equal name therefore never receives a rule through this method.
                break;
            }
        }
    }

    /// <summary>
    /// Applies one rule string to each named record, then applies per-offset rules to the eight
    /// records built with several offsets. The whole sequence sits in one try with an empty catch.
    /// Any failure, such as a parse error or a null from the string table, stops every call after
    /// it while the constructor still completes, so records later in the sequence may be left
    /// without rules.
    /// </summary>
    private void LoadRules()
    {
        // One try covers every call below, so the calls are not isolated from each other: the
        // first exception ends the pass at that point.
        try
        {
            // Each call passes a record-name key from the same table entries used in the array
            // above, plus a rule string. A key that matches no record is skipped silently. The
            // calls run strictly in order, so when a key appears more than once, the record
            // receives the later rule after the earlier one.
            ApplyRule(StringTable.Get(196010053), StringTable.Get(196006519));
			ApplyRule(StringTable.Get(196010087), StringTable.Get(196006492));
			ApplyRule(StringTable.Get(196010053), StringTable.Get(196006519));
			ApplyRule(StringTable.Get(196010031), StringTable.Get(196006437));
			ApplyRule(StringTable.Get(196009924), StringTable.Get(196006411));
			ApplyRule(StringTable.Get(196010045), StringTable.Get(196006419));
			ApplyRule(StringTable.Get(196009995), StringTable.Get(196006905));
			ApplyRule(StringTable.Get(196010005), StringTable.Get(196006862));
			ApplyRule(StringTable.Get(196010466), StringTable.Get(196006871));
			ApplyRule(StringTable.Get(196010436), StringTable.Get(196006844));
			ApplyRule(StringTable.Get(196010400), StringTable.Get(196006789));
			ApplyRule(StringTable.Get(196010430), StringTable.Get(196006762));
			ApplyRule(StringTable.Get(196010362), StringTable.Get(196006771));
			ApplyRule(StringTable.Get(196010314), StringTable.Get(196006747));
			ApplyRule(StringTable.Get(196010328), StringTable.Get(196006688));
			ApplyRule(StringTable.Get(196010278), StringTable.Get(196006665));
			ApplyRule(StringTable.Get(196010240), StringTable.Get(196006686));
			// The order here does not follow the array order. ApplyRule searches the whole array
			// for every call, so the position of a call has no effect on which record it finds.
			ApplyRule(StringTable.Get(196011754), StringTable.Get(196006119));
			ApplyRule(StringTable.Get(196011773), StringTable.Get(196006092));
			ApplyRule(StringTable.Get(196011722), StringTable.Get(196006101));
			ApplyRule(StringTable.Get(196011736), StringTable.Get(196006074));
			ApplyRule(StringTable.Get(196011685), StringTable.Get(196006016));
			ApplyRule(StringTable.Get(196011696), StringTable.Get(196005993));
			ApplyRule(StringTable.Get(196011660), StringTable.Get(196006012));
			ApplyRule(StringTable.Get(196011670), StringTable.Get(196005957));
			ApplyRule(StringTable.Get(196011621), StringTable.Get(196005930));
			ApplyRule(StringTable.Get(196011635), StringTable.Get(196005939));
			ApplyRule(StringTable.Get(196011610), StringTable.Get(196005912));
			ApplyRule(StringTable.Get(196011563), StringTable.Get(196006369));
			ApplyRule(StringTable.Get(196011558), StringTable.Get(196006390));
			ApplyRule(StringTable.Get(196011573), StringTable.Get(196006367));
			ApplyRule(StringTable.Get(196011522), StringTable.Get(196006308));
			// This key belongs to a record that sits much further down the array than its
			// neighbours here. That does not matter, because each call runs a full scan of its
			// own.
			ApplyRule(StringTable.Get(196008332), StringTable.Get(196006282));
			ApplyRule(StringTable.Get(196011543), StringTable.Get(196006291));
			ApplyRule(StringTable.Get(196012005), StringTable.Get(196006265));
			ApplyRule(StringTable.Get(196012018), StringTable.Get(196006209));
			ApplyRule(StringTable.Get(196011949), StringTable.Get(196006231));
			ApplyRule(StringTable.Get(196011959), StringTable.Get(196006204));
			ApplyRule(StringTable.Get(196011910), StringTable.Get(196006149));
			ApplyRule(StringTable.Get(196011880), StringTable.Get(196007658));
			ApplyRule(StringTable.Get(196011874), StringTable.Get(196007664));
			ApplyRule(StringTable.Get(196011903), StringTable.Get(196007641));
			ApplyRule(StringTable.Get(196011851), StringTable.Get(196007598));
			ApplyRule(StringTable.Get(196011847), StringTable.Get(196007606));
			ApplyRule(StringTable.Get(196011860), StringTable.Get(196007580));
			ApplyRule(StringTable.Get(196011221), StringTable.Get(196007525));
			ApplyRule(StringTable.Get(196011810), StringTable.Get(196007499));
			ApplyRule(StringTable.Get(196011789), StringTable.Get(196007505));
			ApplyRule(StringTable.Get(196011805), StringTable.Get(196007481));
			ApplyRule(StringTable.Get(196011244), StringTable.Get(196007438));
			ApplyRule(StringTable.Get(196011258), StringTable.Get(196007447));
			ApplyRule(StringTable.Get(196011255), StringTable.Get(196007932));
			ApplyRule(StringTable.Get(196011202), StringTable.Get(196007877));
			ApplyRule(StringTable.Get(196008458), StringTable.Get(196007850));
			ApplyRule(StringTable.Get(196011193), StringTable.Get(196007857));
			ApplyRule(StringTable.Get(196011191), StringTable.Get(196007814));
			ApplyRule(StringTable.Get(196011140), StringTable.Get(196007791));
			ApplyRule(StringTable.Get(196011157), StringTable.Get(196007796));
			ApplyRule(StringTable.Get(196011128), StringTable.Get(196007773));
			ApplyRule(StringTable.Get(196011126), StringTable.Get(196007715));
			ApplyRule(StringTable.Get(196011074), StringTable.Get(196007688));
			ApplyRule(StringTable.Get(196011091), StringTable.Get(196007697));
			ApplyRule(StringTable.Get(196011067), StringTable.Get(196007143));
			ApplyRule(StringTable.Get(196011017), StringTable.Get(196007116));
			ApplyRule(StringTable.Get(196011015), StringTable.Get(196007125));
			ApplyRule(StringTable.Get(196011028), StringTable.Get(196007099));
			ApplyRule(StringTable.Get(196011508), StringTable.Get(196007040));
			ApplyRule(StringTable.Get(196011457), StringTable.Get(196007016));
			ApplyRule(StringTable.Get(196011487), StringTable.Get(196007025));
			ApplyRule(StringTable.Get(196011434), StringTable.Get(196006982));
			ApplyRule(StringTable.Get(196011454), StringTable.Get(196006956));
			ApplyRule(StringTable.Get(196011399), StringTable.Get(196006964));
			ApplyRule(StringTable.Get(196008980), StringTable.Get(196006938));
			ApplyRule(StringTable.Get(196009652), StringTable.Get(196007395));
			ApplyRule(StringTable.Get(196011411), StringTable.Get(196007368));
			ApplyRule(StringTable.Get(196011361), StringTable.Get(196007377));
			ApplyRule(StringTable.Get(196011391), StringTable.Get(196007335));
			ApplyRule(StringTable.Get(196011339), StringTable.Get(196007306));
			ApplyRule(StringTable.Get(196011355), StringTable.Get(196007312));
			ApplyRule(StringTable.Get(196011350), StringTable.Get(196007289));
			ApplyRule(StringTable.Get(196011302), StringTable.Get(196007246));
			ApplyRule(StringTable.Get(196011316), StringTable.Get(196007255));
			ApplyRule(StringTable.Get(196011271), StringTable.Get(196007228));
			ApplyRule(StringTable.Get(196011280), StringTable.Get(196007172));
			// Every call repeats a linear scan over all records, so the pass does roughly one scan
			// per call multiplied by the record count. This happens once, during construction.
			ApplyRule(StringTable.Get(196008692), StringTable.Get(196004589));
			ApplyRule(StringTable.Get(196008672), StringTable.Get(196004594));
			ApplyRule(StringTable.Get(196008643), StringTable.Get(196004571));
			ApplyRule(StringTable.Get(196008670), StringTable.Get(196004513));
			ApplyRule(StringTable.Get(196008618), StringTable.Get(196004534));
			ApplyRule(StringTable.Get(196008635), StringTable.Get(196004511));
			ApplyRule(StringTable.Get(196008587), StringTable.Get(196004455));
			ApplyRule(StringTable.Get(196008601), StringTable.Get(196004428));
			ApplyRule(StringTable.Get(196008599), StringTable.Get(196004437));
			ApplyRule(StringTable.Get(196008547), StringTable.Get(196004410));
			ApplyRule(StringTable.Get(196008527), StringTable.Get(196004355));
			ApplyRule(StringTable.Get(196008536), StringTable.Get(196004840));
			ApplyRule(StringTable.Get(196008533), StringTable.Get(196004849));
			ApplyRule(StringTable.Get(196008483), StringTable.Get(196004807));
			ApplyRule(StringTable.Get(196008510), StringTable.Get(196004780));
			ApplyRule(StringTable.Get(196008476), StringTable.Get(196004789));
			ApplyRule(StringTable.Get(196008938), StringTable.Get(196004762));
			ApplyRule(StringTable.Get(196008934), StringTable.Get(196004706));
			ApplyRule(StringTable.Get(196008949), StringTable.Get(196004683));
			ApplyRule(StringTable.Get(196008900), StringTable.Get(196004688));
			ApplyRule(StringTable.Get(196008912), StringTable.Get(196004646));
			ApplyRule(StringTable.Get(196008865), StringTable.Get(196004623));
			ApplyRule(StringTable.Get(196008882), StringTable.Get(196004631));
			ApplyRule(StringTable.Get(196008839), StringTable.Get(196004095));
			ApplyRule(StringTable.Get(196008850), StringTable.Get(196004036));
			ApplyRule(StringTable.Get(196008805), StringTable.Get(196004013));
			ApplyRule(StringTable.Get(196008830), StringTable.Get(196004021));
			ApplyRule(StringTable.Get(196008781), StringTable.Get(196003994));
			ApplyRule(StringTable.Get(196008795), StringTable.Get(196003939));
			ApplyRule(StringTable.Get(196008745), StringTable.Get(196003912));
			ApplyRule(StringTable.Get(196008743), StringTable.Get(196003935));
			ApplyRule(StringTable.Get(196008755), StringTable.Get(196003876));
			ApplyRule(StringTable.Get(196008711), StringTable.Get(196003850));
			ApplyRule(StringTable.Get(196008727), StringTable.Get(196003859));
			ApplyRule(StringTable.Get(196008166), StringTable.Get(196004345));
			ApplyRule(StringTable.Get(196008178), StringTable.Get(196004289));
			ApplyRule(StringTable.Get(196008130), StringTable.Get(196004310));
			ApplyRule(StringTable.Get(196008149), StringTable.Get(196004287));
			ApplyRule(StringTable.Get(196008096), StringTable.Get(196004228));
			ApplyRule(StringTable.Get(196008077), StringTable.Get(196004205));
			ApplyRule(StringTable.Get(196008090), StringTable.Get(196004211));
			ApplyRule(StringTable.Get(196008087), StringTable.Get(196004185));
			ApplyRule(StringTable.Get(196008052), StringTable.Get(196004142));
			ApplyRule(StringTable.Get(196008024), StringTable.Get(196004151));
			ApplyRule(StringTable.Get(196007979), StringTable.Get(196004124));
			ApplyRule(StringTable.Get(196007994), StringTable.Get(196005605));
			// The rule string used here is passed again later, as the first per-offset rule for
			// the same record.
			ApplyRule(StringTable.Get(196007944), StringTable.Get(196005578));
			ApplyRule(StringTable.Get(196007943), StringTable.Get(196005586));
			ApplyRule(StringTable.Get(196007958), StringTable.Get(196005563));
			ApplyRule(StringTable.Get(196008420), StringTable.Get(196005504));
			ApplyRule(StringTable.Get(196008435), StringTable.Get(196005526));
			ApplyRule(StringTable.Get(196008384), StringTable.Get(196005502));
			ApplyRule(StringTable.Get(196008403), StringTable.Get(196005447));
			ApplyRule(StringTable.Get(196008353), StringTable.Get(196005421));
			ApplyRule(StringTable.Get(196008344), StringTable.Get(196005426));
			ApplyRule(StringTable.Get(196008342), StringTable.Get(196005403));
			ApplyRule(StringTable.Get(196008290), StringTable.Get(196005856));
			ApplyRule(StringTable.Get(196008318), StringTable.Get(196005833));
			ApplyRule(StringTable.Get(196008284), StringTable.Get(196005855));
			ApplyRule(StringTable.Get(196008224), StringTable.Get(196005799));
			ApplyRule(StringTable.Get(196008242), StringTable.Get(196005775));
			ApplyRule(StringTable.Get(196008194), StringTable.Get(196005780));
			ApplyRule(StringTable.Get(196008222), StringTable.Get(196005754));
			ApplyRule(StringTable.Get(196009708), StringTable.Get(196005696));
			ApplyRule(StringTable.Get(196009717), StringTable.Get(196005672));
			ApplyRule(StringTable.Get(196008035), StringTable.Get(196005680));
			ApplyRule(StringTable.Get(196009667), StringTable.Get(196005656));
			ApplyRule(StringTable.Get(196009694), StringTable.Get(196005089));
			ApplyRule(StringTable.Get(196009643), StringTable.Get(196005110));
			ApplyRule(StringTable.Get(196009656), StringTable.Get(196005087));
			ApplyRule(StringTable.Get(196009604), StringTable.Get(196005028));
			ApplyRule(StringTable.Get(196009619), StringTable.Get(196005002));
			ApplyRule(StringTable.Get(196009592), StringTable.Get(196005011));
			ApplyRule(StringTable.Get(196009545), StringTable.Get(196004984));
			ApplyRule(StringTable.Get(196009538), StringTable.Get(196004929));
			ApplyRule(StringTable.Get(196009556), StringTable.Get(196004905));
			ApplyRule(StringTable.Get(196009507), StringTable.Get(196004926));
			ApplyRule(StringTable.Get(196009520), StringTable.Get(196004868));
			ApplyRule(StringTable.Get(196009474), StringTable.Get(196005357));
			ApplyRule(StringTable.Get(196009964), StringTable.Get(196005362));
			ApplyRule(StringTable.Get(196009978), StringTable.Get(196005339));
			ApplyRule(StringTable.Get(196009929), StringTable.Get(196005283));
			ApplyRule(StringTable.Get(196009502), StringTable.Get(196005257));
			ApplyRule(StringTable.Get(196009183), StringTable.Get(196005278));
			ApplyRule(StringTable.Get(196009135), StringTable.Get(196005220));
			ApplyRule(StringTable.Get(196009140), StringTable.Get(196005197));
			// This key already received a different rule earlier in the sequence. Since the calls
			// run in order, this one reaches the record second.
			ApplyRule(StringTable.Get(196009924), StringTable.Get(196005202));
			ApplyRule(StringTable.Get(196009936), StringTable.Get(196005178));
			ApplyRule(StringTable.Get(196009871), StringTable.Get(196005123));
			ApplyRule(StringTable.Get(196009872), StringTable.Get(196002536));
			ApplyRule(StringTable.Get(196009838), StringTable.Get(196002545));
			ApplyRule(StringTable.Get(196009853), StringTable.Get(196002502));
			ApplyRule(StringTable.Get(196009804), StringTable.Get(196002476));
			ApplyRule(StringTable.Get(196009809), StringTable.Get(196002482));
			ApplyRule(StringTable.Get(196009761), StringTable.Get(196002459));
			ApplyRule(StringTable.Get(196009790), StringTable.Get(196002400));
			ApplyRule(StringTable.Get(196009743), StringTable.Get(196002377));
			ApplyRule(StringTable.Get(196009744), StringTable.Get(196002398));
			ApplyRule(StringTable.Get(196009198), StringTable.Get(196002343));
			ApplyRule(StringTable.Get(196009203), StringTable.Get(196002316));
			ApplyRule(StringTable.Get(196009167), StringTable.Get(196002322));
			ApplyRule(StringTable.Get(196009093), StringTable.Get(196002808));
			ApplyRule(StringTable.Get(196009105), StringTable.Get(196002753));
			ApplyRule(StringTable.Get(196009071), StringTable.Get(196002775));
			ApplyRule(StringTable.Get(196009087), StringTable.Get(196002748));
			ApplyRule(StringTable.Get(196009034), StringTable.Get(196002693));
			ApplyRule(StringTable.Get(196009052), StringTable.Get(196002667));
			ApplyRule(StringTable.Get(196009891), StringTable.Get(196002672));
			ApplyRule(StringTable.Get(196009000), StringTable.Get(196002631));
			ApplyRule(StringTable.Get(196008999), StringTable.Get(196002607));
			ApplyRule(StringTable.Get(196009014), StringTable.Get(196002612));
			ApplyRule(StringTable.Get(196008967), StringTable.Get(196002586));
			ApplyRule(StringTable.Get(196009443), StringTable.Get(196002018));
			ApplyRule(StringTable.Get(196009416), StringTable.Get(196001993));
			ApplyRule(StringTable.Get(196009412), StringTable.Get(196002001));
			ApplyRule(StringTable.Get(196009390), StringTable.Get(196001958));
			ApplyRule(StringTable.Get(196009404), StringTable.Get(196001932));
			ApplyRule(StringTable.Get(196009355), StringTable.Get(196001941));
			ApplyRule(StringTable.Get(196009372), StringTable.Get(196001914));
			ApplyRule(StringTable.Get(196009318), StringTable.Get(196001859));
			ApplyRule(StringTable.Get(196009333), StringTable.Get(196001832));
			ApplyRule(StringTable.Get(196009280), StringTable.Get(196001854));
			ApplyRule(StringTable.Get(196009310), StringTable.Get(196001799));
			ApplyRule(StringTable.Get(196009275), StringTable.Get(196002284));
			ApplyRule(StringTable.Get(196006635), StringTable.Get(196002290));
			ApplyRule(StringTable.Get(196009230), StringTable.Get(196002267));
			ApplyRule(StringTable.Get(196006629), StringTable.Get(196002208));
			ApplyRule(StringTable.Get(196006644), StringTable.Get(196002185));
			ApplyRule(StringTable.Get(196006594), StringTable.Get(196002193));
			ApplyRule(StringTable.Get(196006610), StringTable.Get(196002151));
			ApplyRule(StringTable.Get(196006560), StringTable.Get(196002127));
			ApplyRule(StringTable.Get(196006536), StringTable.Get(196002135));
			ApplyRule(StringTable.Get(196006559), StringTable.Get(196002108));
			ApplyRule(StringTable.Get(196006507), StringTable.Get(196002053));
			// Last single-rule call. The per-offset blocks below all run after it, so for each
			// multi-offset record the final SetLocation call it receives is a per-offset one.
			ApplyRule(StringTable.Get(196006502), StringTable.Get(196003562));

			// Unlike ApplyRule, each block here looks the record up once and then makes several
			// calls on it. The null check means a missing name simply skips that block.
			var zone = FindZone(StringTable.Get(196010362));
			if (zone != null)
			{
				// This overload takes an offset as well as a rule, so each offset of a
				// multi-offset record can be given its own rule. TimeSpan.Parse runs inside the
				// try, so a bad offset string here abandons this block and every block after it.
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010378)), StringTable.Get(196003571));
				// The rule string here is the same one ApplyRule gave this record earlier, now
				// passed with an explicit offset.
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196003547)), StringTable.Get(196006771));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010386)), StringTable.Get(196003543));
			}
			zone = FindZone(StringTable.Get(196011563));
			if (zone != null)
			{
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010441)), StringTable.Get(196003519));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196009990)), StringTable.Get(196003460));
			}
			// The five offsets set here are the same five entries, in the same order, that this
			// record was built with in the array.
			zone = FindZone(StringTable.Get(196011949));
			if (zone != null)
			{
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196009990)), StringTable.Get(196003437));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010283)), StringTable.Get(196003442));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196011734)), StringTable.Get(196003419));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196011971)), StringTable.Get(196003360));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196011998)), StringTable.Get(196003336));
			}
			// This record was built with two offsets, and both get a per-offset rule here.
			zone = FindZone(StringTable.Get(196011221));
			if (zone != null)
			{
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196011598)), StringTable.Get(196003344));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010057)), StringTable.Get(196003814));
			}
			// All three offsets this record was built with get a per-offset rule here, in
			// construction order.
			zone = FindZone(StringTable.Get(196008547));
			if (zone != null)
			{
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010374)), StringTable.Get(196003788));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010386)), StringTable.Get(196003797));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010350)), StringTable.Get(196003770));
			}
			zone = FindZone(StringTable.Get(196007944));
			if (zone != null)
			{
				// Reuses the rule string that ApplyRule gave this record, this time tied to one
				// specific offset.
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196011734)), StringTable.Get(196005578));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196011971)), StringTable.Get(196003715));
			}
			// The largest block. The ten offsets are the same ten entries, in the same order, as
			// in this record's constructor array, so each offset gets its own rule.
			zone = FindZone(StringTable.Get(196009978));
			if (zone != null)
			{
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010292)), StringTable.Get(196003691));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010452)), StringTable.Get(196003696));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196008113)), StringTable.Get(196003673));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010270)), StringTable.Get(196003630));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010350)), StringTable.Get(196003639));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010386)), StringTable.Get(196003612));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010374)), StringTable.Get(196003045));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010378)), StringTable.Get(196003021));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196008256)), StringTable.Get(196003029));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196011512)), StringTable.Get(196003005));
			}
			// The six offsets set here match, in order, the six this record was built with.
			zone = FindZone(StringTable.Get(196006635));
			if (zone != null)
			{
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196010283)), StringTable.Get(196002949));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196011734)), StringTable.Get(196002922));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196011971)), StringTable.Get(196002931));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196011998)), StringTable.Get(196002907));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196009244)), StringTable.Get(196002851));
				zone.SetLocation(TimeSpan.Parse(StringTable.Get(196011838)), StringTable.Get(196002827));
			}
		}
		catch (Exception)
		{
		}
    }

    /// <summary>
    /// Changes no state. The records and the chosen zone name stay as they are, so calling it at
    /// any point has no visible effect.
    /// </summary>
    public void Reset()
    {
    }

    /// <summary>
    /// Also changes no state. The catalog can still be queried after this call, and the listener
    /// list is left as it was.
    /// </summary>
    public void Release()
    {
    }

    /// <summary>
    /// The getter returns a constant, so callers never see false, whatever the zone name is or
    /// however the rule pass ended.
    /// </summary>
    public bool Exists
    {
        get
        {
            return true;
        }
    }

    /// <summary>
    /// Gives the location for the chosen zone name at the machine's standard offset, or a default
    /// point when no name has been set.
    /// </summary>
    public GeoPoint CurrentLocation
    {
        get
        {
            // IsNullOrEmpty also catches a null passed to SetZoneName, so a null name gives the
            // default point instead of reaching FindZone and throwing.
            if (!string.IsNullOrEmpty(_tzname))
            {
                // the catalog lists standard offsets
                return GetLocation(TimeZoneInfo.Local.BaseUtcOffset, _tzname);
            }
            // Reached before any zone name is set. GetLocation also returns a default point when
            // the name or the offset is unknown, so callers cannot tell those cases apart from "no
            // name set".
            return new GeoPoint();
        }
    }

    /// <summary>
    /// Returns the stored name exactly as it was set, without normalizing case. The lookups in
    /// CurrentLocation compare case-insensitively anyway.
    /// </summary>
    public string GetZoneName()
    {
        return _tzname;
    }

    /// <summary>
    /// Accepts any value without checking it against the catalog. An unknown name is stored as
    /// given and makes CurrentLocation return a default point. Setting the name does not invoke the
    /// listener delegate.
    /// </summary>
    public void SetZoneName(string value)
    {
        _tzname = value;
    }
}
