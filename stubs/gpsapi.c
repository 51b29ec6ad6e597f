/*
 * Stand-in for the Windows Mobile GPS Intermediate Driver gpsapi.dll: a GPS receiver whose fix is given by
 * the environment variable GPS_FIX ("latitude,longitude" in decimal degrees, e.g. GPS_FIX=35.6892,51.3890).
 * Without the variable, or if it does not parse, there is no device: GPSOpenDevice returns NULL.
 * GPSGetPosition fills the record that stubs/Microsoft.WindowsMobile.Samples.Location.cs (GpsPosition)
 * lays out: the head of GPS_POSITION up to the longitude.
 */
#define _GNU_SOURCE
#include <locale.h>
#include <stdint.h>
#include <stdlib.h>
#include <sys/time.h>
#include <time.h>

#define GPS_VALID_UTC_TIME  0x1
#define GPS_VALID_LATITUDE  0x2
#define GPS_VALID_LONGITUDE 0x4
#define ERROR_INVALID_PARAMETER 87

typedef struct {
    int32_t version;
    int32_t size;
    int32_t validFields;
    int32_t flags;
    int16_t year, month, dayOfWeek, day, hour, minute, second, milliseconds;   /* SYSTEMTIME, UTC */
    double latitude;
    double longitude;
} GPS_POSITION_HEAD;

/* Reads GPS_FIX; returns 1 with the fix, 0 if it is absent or malformed. Independent of the locale. */
static int read_fix(double *lat, double *lon)
{
    const char *s = getenv("GPS_FIX");
    char *end;
    locale_t c;
    int ok = 0;

    if (!s) return 0;
    c = newlocale(LC_NUMERIC_MASK, "C", (locale_t)0);
    if (!c) return 0;
    *lat = strtod_l(s, &end, c);
    if (end != s) {
        while (*end == ' ') end++;
        if (*end == ',') {
            s = end + 1;
            *lon = strtod_l(s, &end, c);
            while (*end == ' ') end++;
            ok = end != s && *end == 0 && *lat >= -90 && *lat <= 90 && *lon >= -180 && *lon <= 180;
        }
    }
    freelocale(c);
    return ok;
}

void *GPSOpenDevice(void *hNewLocationData, void *hDeviceStateChange, const char *name, int flags)
{
    double lat, lon;
    (void)hNewLocationData; (void)hDeviceStateChange; (void)name; (void)flags;
    return read_fix(&lat, &lon) ? (void *)1 : NULL;
}

int32_t GPSCloseDevice(void *hDevice)
{
    (void)hDevice;
    return 0;
}

int32_t GPSGetPosition(void *hDevice, void *pos, int maxAge, int flags)
{
    GPS_POSITION_HEAD *p = pos;
    struct timeval tv;
    struct tm utc;
    double lat, lon;

    (void)maxAge; (void)flags;
    if (!hDevice || !read_fix(&lat, &lon)) return 1;
    if (!p || p->size < (int32_t)sizeof *p) return ERROR_INVALID_PARAMETER;
    gettimeofday(&tv, NULL);
    gmtime_r(&tv.tv_sec, &utc);
    p->validFields = GPS_VALID_UTC_TIME | GPS_VALID_LATITUDE | GPS_VALID_LONGITUDE;
    p->flags = 0;
    p->year = (int16_t)(utc.tm_year + 1900);
    p->month = (int16_t)(utc.tm_mon + 1);
    p->dayOfWeek = (int16_t)utc.tm_wday;
    p->day = (int16_t)utc.tm_mday;
    p->hour = (int16_t)utc.tm_hour;
    p->minute = (int16_t)utc.tm_min;
    p->second = (int16_t)utc.tm_sec;
    p->milliseconds = (int16_t)(tv.tv_usec / 1000);
    p->latitude = lat;
    p->longitude = lon;
    return 0;
}

/* Nothing reads the device state. */
int32_t GPSGetDeviceState(void *pDevice)
{
    (void)pDevice;
    return 1;
}
