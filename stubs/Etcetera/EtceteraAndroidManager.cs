// Stands in for the Prime31-style Etcetera plug-in's Android manager: the events through which the
// photo album and the camera report back: the chosen picture's path, or a cancelled choice. Here only
// EtceteraAndroid raises them.
using System;

public class EtceteraAndroidManager
{
    public static event Action<string> albumChooserSucceededEvent;
    public static event Action<string> photoChooserSucceededEvent;
    public static event Action albumChooserCancelledEvent;
    public static event Action photoChooserCancelledEvent;

    internal static void AlbumChooserSucceeded(string path)
    {
        if (null != albumChooserSucceededEvent)
        {
            albumChooserSucceededEvent(path);
        }
    }

    internal static void PhotoChooserSucceeded(string path)
    {
        if (null != photoChooserSucceededEvent)
        {
            photoChooserSucceededEvent(path);
        }
    }

    internal static void AlbumChooserCancelled()
    {
        if (null != albumChooserCancelledEvent)
        {
            albumChooserCancelledEvent();
        }
    }

    internal static void PhotoChooserCancelled()
    {
        if (null != photoChooserCancelledEvent)
        {
            photoChooserCancelledEvent();
        }
    }
}
