// Stands in for the Unity engine: UnityEngine.Application. Platform, reachability and paths are
// settings of this machine (environment variables), with defaults: the data under the
// repository's assets/ folder (found by walking up from the running program to the folder that
// holds Game.slnx) and the persistent data in this user's local application-data folder.
//   UNITY_PLATFORM               a RuntimePlatform name (default LinuxPlayer)
//   UNITY_INTERNET_REACHABILITY  a NetworkReachability name (default ReachableViaLocalAreaNetwork)
//   UNITY_DATA_PATH              dataPath (default <repository>/assets)
//   UNITY_STREAMING_ASSETS_PATH  streamingAssetsPath (default <dataPath>/StreamingAssets)
//   UNITY_PERSISTENT_DATA_PATH   persistentDataPath (default <local app data>/Game)
//   UNITY_TEMPORARY_CACHE_PATH   temporaryCachePath (default <temp>/Game)
// The phone's user has allowed the camera and microphone (HasUserAuthorization). OpenURL opens
// nothing: the URLs are recorded in OpenedURLs; Quit sets QuitRequested for the host.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        static string dataFolder;
        static string persistentFolder;
        static string cacheFolder;

        public static readonly List<string> OpenedURLs = new List<string>();

        public static bool QuitRequested { get; private set; }

        public static RuntimePlatform platform
        {
            get { return Setting("UNITY_PLATFORM", RuntimePlatform.LinuxPlayer); }
        }

        public static bool isEditor
        {
            get { return platform == RuntimePlatform.WindowsEditor || platform == RuntimePlatform.OSXEditor; }
        }

        public static bool isWebPlayer
        {
            get { return platform == RuntimePlatform.WindowsWebPlayer || platform == RuntimePlatform.OSXWebPlayer; }
        }

        public static bool isPlaying
        {
            get { return true; }
        }

        public static NetworkReachability internetReachability
        {
            get { return Setting("UNITY_INTERNET_REACHABILITY", NetworkReachability.ReachableViaLocalAreaNetwork); }
        }

        public static int targetFrameRate { get; set; } = -1;

        public static string dataPath
        {
            get
            {
                if (dataFolder == null)
                {
                    dataFolder = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
                    if (string.IsNullOrEmpty(dataFolder))
                    {
                        dataFolder = Path.Combine(FindRepositoryRoot(), "assets");
                    }
                }
                return dataFolder;
            }
        }

        public static string streamingAssetsPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("UNITY_STREAMING_ASSETS_PATH");
                return string.IsNullOrEmpty(path) ? dataPath + "/StreamingAssets" : path;
            }
        }

        public static string persistentDataPath
        {
            get
            {
                if (persistentFolder == null)
                {
                    persistentFolder = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                    if (string.IsNullOrEmpty(persistentFolder))
                    {
                        persistentFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Game");
                    }
                    Directory.CreateDirectory(persistentFolder);
                }
                return persistentFolder;
            }
        }

        public static string temporaryCachePath
        {
            get
            {
                if (cacheFolder == null)
                {
                    cacheFolder = Environment.GetEnvironmentVariable("UNITY_TEMPORARY_CACHE_PATH");
                    if (string.IsNullOrEmpty(cacheFolder))
                    {
                        cacheFolder = Path.Combine(Path.GetTempPath(), "Game");
                    }
                    Directory.CreateDirectory(cacheFolder);
                }
                return cacheFolder;
            }
        }

        public static void OpenURL(string url)
        {
            OpenedURLs.Add(url);
            Debug.Log("Application.OpenURL: " + url);
        }

        public static void Quit()
        {
            QuitRequested = true;
        }

        // The phone's user has allowed the camera and the microphone (the recorder stand-in: UnityPlayer).
        public static bool HasUserAuthorization(UserAuthorization mode)
        {
            return true;
        }

        public static AsyncOperation RequestUserAuthorization(UserAuthorization mode)
        {
            return new AsyncOperation();
        }

        static T Setting<T>(string name, T fallback) where T : struct
        {
            T value;
            string text = Environment.GetEnvironmentVariable(name);
            return !string.IsNullOrEmpty(text) && Enum.TryParse(text, true, out value) ? value : fallback;
        }

        static string FindRepositoryRoot()
        {
            foreach (string start in new string[] { AppContext.BaseDirectory, Directory.GetCurrentDirectory() })
            {
                for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
                {
                    if (File.Exists(Path.Combine(dir.FullName, "Game.slnx")))
                    {
                        return dir.FullName;
                    }
                }
            }
            return Directory.GetCurrentDirectory();
        }
    }
}
