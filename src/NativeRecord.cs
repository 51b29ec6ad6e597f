using System;
using System.Runtime.InteropServices;

public delegate void RecordEventHandler(object sender, PayloadEventArgs args);

public delegate void ObjectEventHandler(object sender, GpsPositionEventArgs args);

/// <summary>
/// The GPS device state (GPS_DEVICE) read from a native buffer.
/// </summary>
public sealed class NativeRecord
{
    // dwVersion, dwSize, dwServiceState, dwDeviceState, FILETIME, WCHAR[16], WCHAR[16], WCHAR[64]
    public static int RecordSize = 216;

    private int serviceState;
    private int deviceState;

    public NativeRecord(IntPtr buffer)
    {
        serviceState = Marshal.ReadInt32(buffer, 8);
        deviceState = Marshal.ReadInt32(buffer, 12);
    }
}
