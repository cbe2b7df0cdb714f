/*
 * Holds several integer settings, a format string and a time zone. The zone and its index into the
 * system zone list are kept in step. SetZone derives the index from the zone, and SetZoneIndex
 * derives the zone from the index. An out-of-range index falls back to the local zone.
 */
using System;
using System.Collections.ObjectModel;

public sealed class TimeZoneSetting
{
    /// <summary>
    /// Loaded once in the static constructor and used by both zone setters.
    /// </summary>
    public static ReadOnlyCollection<TimeZoneInfo> SystemTimeZones;

    private int zoneIndex;

    private TimeZoneInfo zone;

    private int mode;

    private int scale;

    private int precision;

    private int step;

    private string format;

    static TimeZoneSetting()
    {
        SystemTimeZones = TimeZoneInfo.GetSystemTimeZones();
    }

    public TimeZoneSetting()
    {
        SetMode(0);
        SetScale(8);
        SetPrecision(10);
        SetStep(1);
        SetFormat(string.Empty);
        SetZone(TimeZoneInfo.Local);
    }

    public int GetMode()
    {
        return mode;
    }

    public void SetMode(int p)
    {
        mode = p;
    }

    public int GetScale()
    {
        return scale;
    }

    public void SetScale(int p)
    {
        scale = p;
    }

    public int GetPrecision()
    {
        return precision;
    }

    public void SetPrecision(int p)
    {
        precision = p;
    }

    public int GetStep()
    {
        return step;
    }

    public void SetStep(int p)
    {
        step = p;
    }

    public string GetFormat()
    {
        return format;
    }

    public void SetFormat(string p)
    {
        format = p;
    }

    public int GetZoneIndex()
    {
        return zoneIndex;
    }

    public void SetZoneIndex(int p)
    {
        zoneIndex = p;
        // Example: -1, or an index past the end, both end in SetZone(TimeZoneInfo.Local), which
        // overwrites zoneIndex with the local zone's position.
        if (zoneIndex >= 0)
        {
            if (zoneIndex < TimeZoneSetting.SystemTimeZones.Count)
            {
                zone = TimeZoneSetting.SystemTimeZones[zoneIndex];
            }
            else
            {
                SetZone(TimeZoneInfo.Local);
            }
        }
        else
        {
            SetZone(TimeZoneInfo.Local);
        }
    }

    public TimeZoneInfo GetZone()
    {
        return zone;
    }

    public void SetZone(TimeZoneInfo p)
    {
        zone = p;
        // IndexOf returns -1 when the zone is not in the list, so zoneIndex can be -1 while zone
        // is set.
        zoneIndex = TimeZoneSetting.SystemTimeZones.IndexOf(zone);
    }
}
