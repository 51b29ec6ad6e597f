// Stand-in for GPS_POSITION of the Windows Mobile GPS Intermediate Driver (namespace of the SDK sample):
// the record that gpsapi's GPSGetPosition fills, laid out as stubs/gpsapi.c writes it.
using System;
using System.Runtime.InteropServices;

namespace Microsoft.WindowsMobile.Samples.Location
{
    [StructLayout(LayoutKind.Sequential)]
    public class GpsPosition
    {
        private const int ValidUtcTime = 0x1;
        private const int ValidLatitude = 0x2;
        private const int ValidLongitude = 0x4;

        public int dwVersion;
        public int dwSize;
        private int validFields;
        private int flags;
        private short year, month, dayOfWeek, day, hour, minute, second, millisecond;
        private double latitude;
        private double longitude;

        public bool TimeValid
        {
            get { return (validFields & ValidUtcTime) != 0; }
        }

        public DateTime Time
        {
            get { return new DateTime(year, month, day, hour, minute, second, millisecond, DateTimeKind.Utc).ToLocalTime(); }
        }

        public bool LatitudeValid
        {
            get { return (validFields & ValidLatitude) != 0; }
        }

        public bool LongitudeValid
        {
            get { return (validFields & ValidLongitude) != 0; }
        }

        public double Latitude
        {
            get { return latitude; }
        }

        public double Longitude
        {
            get { return longitude; }
        }
    }
}
