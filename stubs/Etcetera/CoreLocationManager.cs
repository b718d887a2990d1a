// Stands in for the location manager of the Prime31-style plug-ins: the events through which the
// device's location service reports. Here only EtceteraAndroid raises them.
using System;

public class CoreLocationManager
{
    public static event Action<CoreLocationData> locationServicesDidUpdate;
    public static event Action<bool> locationServicesDidFailed;

    internal static void LocationFailed(bool serviceDisallowed)
    {
        if (null != locationServicesDidFailed)
        {
            locationServicesDidFailed(serviceDisallowed);
        }
    }
}
