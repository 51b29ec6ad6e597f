/*
 * Wraps the Windows Mobile GPS API through P/Invoke, opening the device with two auto-reset events
 * that the driver signals on new positions and on device state changes. Subscribing a handler, or
 * opening while handlers exist, starts a background thread. That thread waits on those events plus
 * a third status event and raises the matching .NET event with a freshly read position or device
 * state. Close shuts the device, wakes that thread through the status event, and then frees the
 * handles under the lock the thread holds while it runs.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using Microsoft.WindowsMobile.Samples.Location;

public sealed class GpsDevice
{
    [DllImport("coredll.dll")]
	private static extern int CloseHandle(
    IntPtr hObject);

    [DllImport("coredll.dll")]
	private static extern IntPtr CreateEvent(
		IntPtr securityAttributes,
		int manualReset,
		int initialsState,
		System.Text.StringBuilder name);

    [DllImport("coredll.dll")]
	private static extern int EventModify(
	IntPtr hObject,
	int iFlags);

    [DllImport("gpsapi.dll")]
	private static extern int GPSCloseDevice(
		IntPtr hGpsDevice);

    [DllImport("gpsapi.dll")]
	private static extern int GPSGetDeviceState(
		IntPtr pGpsDevice);

    [DllImport("gpsapi.dll")]
	private static extern int GPSGetPosition(
		IntPtr hGpsDevice,
		IntPtr pGpsPosition,
		int dwMaximumAge,
		int dwFlags);

    [DllImport("gpsapi.dll")]
	private static extern IntPtr GPSOpenDevice(
		IntPtr hNewLocationData,
		IntPtr hDeviceStateChange,
		string szDeviceName,
		int dwFlags);

    [DllImport("coredll.dll")]
	private static extern int WaitForMultipleObjects(
		int count,
		IntPtr handles,
		int fWaitAll,
		int dwMilliseconds);

	private IntPtr _devStateEvent = IntPtr.Zero;
	private IntPtr _hGPS = IntPtr.Zero;
	private IntPtr _posEvent = IntPtr.Zero;
	private IntPtr _statusEvent = IntPtr.Zero;
	/// <summary>
	/// Caches a successful open or probe; once true, CheckAvailability returns it without touching
	/// the driver.
	/// </summary>
	private bool _available = false;
    private Thread _thread;

	private event RecordEventHandler _devStatusChanged;

	private event ObjectEventHandler _posChanged;

	public GpsDevice()
	{
	}

	public void SubscribeStateChanged(RecordEventHandler val)
	{
		_devStatusChanged += val;
		NotifyServiceThread();
	}

	public void UnsubscribeStateChanged(RecordEventHandler val)
	{
	    _devStatusChanged -= val;
	}

	public void SubscribePositionChanged(ObjectEventHandler val)
	{
	    _posChanged += val;
	    NotifyServiceThread();
	}

	public void UnsubscribePositionChanged(ObjectEventHandler val)
	{
        _posChanged -= val;
	}

	public void Close()
	{
		if (_hGPS != IntPtr.Zero)
		{
			GPSCloseDevice(_hGPS);
			_hGPS = IntPtr.Zero;
		}

		// This runs before taking the lock because the service thread holds the lock for its whole
		// wait loop; the lock below is only acquired once that thread has left the loop.
		if (_statusEvent != IntPtr.Zero)
			EventModify(_statusEvent, 0x00000003);

		lock (this)
		{
			if (_posEvent != IntPtr.Zero)
			{
				CloseHandle(_posEvent);
				_posEvent = IntPtr.Zero;
			}

			if (_devStateEvent != IntPtr.Zero)
			{
				CloseHandle(_devStateEvent);
				_devStateEvent = IntPtr.Zero;
			}

			if (_statusEvent != IntPtr.Zero)
			{
				CloseHandle(_statusEvent);
				_statusEvent = IntPtr.Zero;
			}
		}
	}

	private void NotifyServiceThread()
	{
		// Only one thread runs at a time, and only with an open device; the thread clears _thread
		// on exit, so a later subscribe or Open can start a new one.
		if(_thread == null && _hGPS != IntPtr.Zero)
		{
			_thread = new Thread(new ThreadStart(StatusThreadEntry));
			_thread.Start();
		}
	}

	~GpsDevice()
	{
		Close();
	}

	public NativeRecord GetDeviceState()
	{
		NativeRecord info = null;

		IntPtr buffer = Placeholder.LocalAlloc(NativeRecord.RecordSize);
		// The first two 32-bit fields of the request are the structure version, 1, and its size in
		// bytes; the driver fills the rest, and any result other than S_OK leaves info null.
		System.Runtime.InteropServices.Marshal.WriteInt32(buffer, 1);
		System.Runtime.InteropServices.Marshal.WriteInt32(buffer, 4, NativeRecord.RecordSize); 

		if (GPSGetDeviceState(buffer) == 0) // S_OK
		{ 
			info = new NativeRecord(buffer); 
		}
		Placeholder.LocalFree(buffer);

		return info;
	}

	public GpsPosition GetPosition()
	{
		return GetPositionWithin(TimeSpan.Zero);
	}

	public GpsPosition GetPositionWithin(TimeSpan maxAge)
	{
		GpsPosition pos = null;

		if (IsOpen())
		{
			IntPtr buffer = Placeholder.LocalAlloc(Marshal.SizeOf(typeof(GpsPosition)));
			pos = new GpsPosition();
			pos.dwVersion = 1;
			pos.dwSize = Marshal.SizeOf(typeof(GpsPosition));
			Marshal.StructureToPtr(pos, buffer, false);

			// If this call fails, the returned object is the request structure with only its
			// version and size set, not null.
			if (GPSGetPosition(_hGPS, buffer, 500000, 0) == 0) // S_OK
			{
				pos = (GpsPosition)Marshal.PtrToStructure(buffer, typeof(GpsPosition));
				// A zero maxAge skips the freshness check. Otherwise, with a maxAge of 10 s, a fix
				// stamped 15 s ago is older than now minus 10 s and is dropped, as is any fix
				// without a valid time.
				if (maxAge != TimeSpan.Zero)
				{
					if (!pos.TimeValid || DateTime.Now - maxAge > pos.Time)
					{
						pos = null;
					}
				}
			}
			Placeholder.LocalFree(buffer);
		} 
		return pos;
	}

	public void Open()
	{
		if (!IsOpen())
		{
			try
			{
				_posEvent = CreateEvent(IntPtr.Zero, 0, 0, null);
				_devStateEvent = CreateEvent(IntPtr.Zero, 0, 0, null);
				_statusEvent = CreateEvent(IntPtr.Zero, 0, 0, null);

				// A zero handle means the open failed, and Close then releases the three events
				// just created.
				_hGPS = GPSOpenDevice(_posEvent, _devStateEvent, null, 0);

				if (_posChanged != null ||
					_devStatusChanged != null)
				{
					NotifyServiceThread();
				}
				_available = _hGPS != IntPtr.Zero;
				if (!_available)
					Close();
			}
			catch
			{
				_available = false;
			}
		}
	}

	private void StatusThreadEntry()
	{
		lock(this) // don't allow Close until we are finished
		{
#pragma warning disable 168
			bool running = true;

			// Twelve bytes hold three 32-bit handles in an order that makes WaitForMultipleObjects
			// return 0 for the status event, 1 for device state and 2 for a new position.
			IntPtr waitHandles = Placeholder.LocalAlloc(12);

			System.Runtime.InteropServices.Marshal.WriteInt32(waitHandles, 0, _statusEvent.ToInt32());
			System.Runtime.InteropServices.Marshal.WriteInt32(waitHandles, 4, _devStateEvent.ToInt32());
			System.Runtime.InteropServices.Marshal.WriteInt32(waitHandles, 8, _posEvent.ToInt32());

			while (running)
			{
				// Waits without timeout for any one of the three; any other return value falls to
				// default and the loop waits again.
				int res = WaitForMultipleObjects(3, waitHandles, 0, -1);
				switch (res)
				{
					case 0: // Close
						running = false;
						break;
					case 1: // devState
						if (_devStatusChanged != null)
						{
							_devStatusChanged(this, new PayloadEventArgs(GetDeviceState()));
						}
						break;
					case 2: // pos
						if (_posChanged != null)
						{
							_posChanged(this, new GpsPositionEventArgs(GetPosition()));
						}
						break;
					default:
						break;
				}
			}
			Placeholder.LocalFree(waitHandles);
#pragma warning restore 168

			_thread = null;
		}
	}

	public bool CheckAvailability()
	{
		try
		{
			if (_available)
			{
				return true;
			}

			// Probes by opening and immediately closing the device on temporary events, leaving
			// the instance's own handles untouched; any exception counts as unavailable.
			IntPtr hPositionEvent = IntPtr.Zero;
			IntPtr hDeviceStateEvent = IntPtr.Zero;
			IntPtr hDevice = IntPtr.Zero;
			try
			{
				hPositionEvent = CreateEvent(IntPtr.Zero, 0, 0, null);
				hDeviceStateEvent = CreateEvent(IntPtr.Zero, 0, 0, null);
				hDevice = GPSOpenDevice(hPositionEvent, hDeviceStateEvent, null, 0);

				if (hDevice != IntPtr.Zero)
				{
					GPSCloseDevice(hDevice);
					hDevice = IntPtr.Zero;
					_available = true;
				}

				return _available;
			}
			catch (Exception)
			{
			}
			finally
			{
				try
				{
					CloseHandle(hPositionEvent);
				}
				catch { }

				try
				{
					CloseHandle(hDeviceStateEvent);
				}
				catch { }
			}
			return false;
		}
		catch (Exception)
		{
			return false;
		}
	}

	public bool IsOpen()
	{
		return _hGPS != IntPtr.Zero;
	} 
}
