// Stands in for the Prime31-style Etcetera plug-in's Android calls. This machine has no photo
// album, camera or location service: the album's choice and the camera's photo are the PNG file that
// GAME_PICTURE_FILE names, copied into the temporary cache folder under the name asked for and reported
// by its path through EtceteraAndroidManager; unset (or no such file), the choice is cancelled. Location
// updates report through CoreLocationManager the position that GAME_LOCATION gives
// (CoreLocationManager.cs); unset, a failure. The image calls work on files at the given path.
using System.IO;
using UnityEngine;

public class EtceteraAndroid
{
    public static void promptForPictureFromAlbum(string name)
    {
        string path = ChosenPicture(name);
        if (path == null)
        {
            EtceteraAndroidManager.AlbumChooserCancelled();
            return;
        }
        EtceteraAndroidManager.AlbumChooserSucceeded(path);
    }

    public static void promptToTakePhoto(string name)
    {
        string path = ChosenPicture(name);
        if (path == null)
        {
            EtceteraAndroidManager.PhotoChooserCancelled();
            return;
        }
        EtceteraAndroidManager.PhotoChooserSucceeded(path);
    }

    // The picture the person chooses (GAME_PICTURE_FILE), copied where the plug-in saves it; null when none.
    static string ChosenPicture(string name)
    {
        string file = System.Environment.GetEnvironmentVariable("GAME_PICTURE_FILE");
        if (string.IsNullOrEmpty(file) || !File.Exists(file))
        {
            return null;
        }
        string path = Path.Combine(Application.temporaryCachePath, name);
        Directory.CreateDirectory(Application.temporaryCachePath);
        File.Copy(file, path, true);
        return path;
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
