// Stands in for the Prime31-style Etcetera plug-in's Android calls. This machine has no photo
// album, camera or location service: the prompts report a cancelled choice through
// EtceteraAndroidManager. Location updates report through CoreLocationManager the position that
// GAME_LOCATION gives (CoreLocationManager.cs); unset, a failure. The image calls work on files at
// the given path.
using System.IO;
using UnityEngine;

public class EtceteraAndroid
{
    public static void promptForPictureFromAlbum(string name)
    {
        EtceteraAndroidManager.AlbumChooserCancelled();
    }

    public static void promptToTakePhoto(string name)
    {
        EtceteraAndroidManager.PhotoChooserCancelled();
    }

    public static Texture2D textureFromFileAtPath(string filePath)
    {
        if (!File.Exists(filePath))
        {
            return null;
        }
        Texture2D texture = new Texture2D(2, 2);
        texture.LoadImage(File.ReadAllBytes(filePath));
        return texture;
    }

    public static Vector2 getImageSizeAtPath(string filePath)
    {
        Texture2D texture = textureFromFileAtPath(filePath);
        return (null == texture) ? Vector2.zero : new Vector2(texture.width, texture.height);
    }

    // No image encoder here: the file keeps its size.
    public static void scaleImageAtPath(string filePath, float scale)
    {
    }

    public static void startUpdatingLocation()
    {
        CoreLocationManager.ReportLocation();
    }

    public static void stopUpdatingLocation()
    {
    }
}
