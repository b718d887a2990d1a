// Stands in for the location manager of the Prime31-style plug-ins: the events through which the
// device's location service reports. Here only EtceteraAndroid raises them. The service's position
// is the setting GAME_LOCATION, "latitude,longitude[,locality[,administrativeArea]]" (for instance
// "48.8566,2.3522,Paris,Ile-de-France"), reported at once; unset (or unreadable), the update fails.
using System;
using System.Globalization;

public class CoreLocationManager
{
    public static event Action<CoreLocationData> locationServicesDidUpdate;
    public static event Action<bool> locationServicesDidFailed;

    internal static void ReportLocation()
    {
        string[] parts = (Environment.GetEnvironmentVariable("GAME_LOCATION") ?? string.Empty).Split(',');
        CoreLocationData data = new CoreLocationData();
        if (parts.Length < 2
            || !float.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out data.latitude)
            || !float.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out data.longitude))
        {
            LocationFailed(false);
            return;
        }
        data.locality = parts.Length > 2 ? parts[2].Trim() : string.Empty;
        data.administrativeArea = parts.Length > 3 ? parts[3].Trim() : string.Empty;
        if (null != locationServicesDidUpdate)
        {
            locationServicesDidUpdate(data);
        }
    }

    internal static void LocationFailed(bool serviceDisallowed)
    {
        if (null != locationServicesDidFailed)
        {
            locationServicesDidFailed(serviceDisallowed);
        }
    }
}
