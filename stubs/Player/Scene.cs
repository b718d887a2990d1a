// Stands in for the Unity host: builds the objects of the game's first scene, with the game's own
// components (found by class name, as a scene file names them), and runs the engine stand-in's frames.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Player
{
    public static class Scene
    {
        public const float FrameTime = 1f / 30f;

        // Path of each object and the components on it, parents before children.
        static readonly string[][] Objects =
        {
            new[] { "/CommonScript" },
            new[] { "/CommonScript/GameLogic", "ClientDataLoader", "UIAssetManager", "MusicDemoMain", "PlayerControl", "DynamicUI", "MainLoopScript", "AssetLoader" },
            new[] { "/CommonScript/ClientNetwork", "ClientNetwork", "ClientLogin" },
            new[] { "/CommonScript/OfflinePlay", "OfflinePlay" },
            new[] { "/CommonScript/Chat", "PlayerChat", "SoundRecord" },
            new[] { "/CommonScript/CameraControl" },
            new[] { "/CommonScript/CameraGroup" },
            new[] { "/CommonScript/CameraGroup/CameraParent" },
            new[] { "/CommonScript/CameraGroup/CameraParent2" },
            new[] { "/CommonScript/CameraGroup/TargetParent" },
            new[] { "/CommonScript/CameraGroup/TargetParent2" },
            new[] { "/CommonScript/SoundPlay" },
            new[] { "/CommonScript/SoundPlay/MusicPlayer", "AudioSource" },
            new[] { "/CommonScript/ScreenPoint" },
            new[] { "/CommonScript/ScreenPoint/Center" },
            new[] { "/CommonScript/ResourceCleanup", "ResourceCleanup" },
            new[] { "/CommonScript/UserPicUploaderTools", "UserPicUploaderTools" },
            new[] { "/CommonScript/ModelColorCamera", "Camera" },
            new[] { "/CommonScript/EmptyGameObject" },
            new[] { "/CommonScript/PlatformControl", "PlatformControl" },
            new[] { "/CommonScript/UCChannel", "UcChannelEvent" },
            new[] { "/MainCamera", "Camera" },
            new[] { "/UI Root (2D)", "UIAutoAlignRoot" },
            new[] { "/UI Root (2D)/UICamera", "Camera", "UICamera" },
            new[] { "/UI Root (2D)/UICamera3D", "Camera" },
            new[] { "/UI Root (2D)/UICamera/Anchor" },
            new[] { "/UI Root (2D)/UICamera/Anchor/UIRootPanel", "UIPanel" },
            new[] { "/UI Root (2D)/UICamera/Anchor/UIRootPanel/MusicPlayUIRoot" },
            new[] { "/UI Root (2D)/UICamera/Anchor/UIRootPanel/MusicUIParticleRoot" },
            new[] { "/UI Root (2D)/UICamera3D/Anchor" },
            new[] { "/UI Root (2D)/UICamera3D/Anchor/UIRootPanel", "UIPanel" },
        };

        /// <summary>Builds the scene; returns what could not be added (a component class not in the build).</summary>
        public static List<string> Build()
        {
            System.Reflection.Assembly.Load("Assembly-CSharp");
            System.Reflection.Assembly.Load("UcSdk");
            var missing = new List<string>();
            var made = new Dictionary<string, GameObject>();
            foreach (string[] entry in Objects)
            {
                string path = entry[0];
                int cut = path.LastIndexOf('/');
                var go = new GameObject(path.Substring(cut + 1));
                if (cut > 0)
                {
                    go.transform.parent = made[path.Substring(0, cut)].transform;
                }
                made[path] = go;
                if (path == "/MainCamera")
                {
                    go.tag = "MainCamera";
                }
                for (int i = 1; i < entry.Length; i++)
                {
                    Component c = null;
                    try
                    {
                        // The engine's own components (Camera, AudioSource) by type, the game's scripts by class name.
                        Type engineType = typeof(Camera).Assembly.GetType("UnityEngine." + entry[i]);
                        c = engineType != null ? go.AddComponent(engineType) : go.AddComponent(entry[i]);
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(entry[i] + " on " + path + ": " + e.Message);
                    }
                    if (c == null)
                    {
                        missing.Add(entry[i] + " (" + path + ")");
                    }
                    else if (c is Camera && path.StartsWith("/UI Root"))
                    {
                        ((Camera)c).orthographic = true;
                        ((Camera)c).orthographicSize = 1f;
                        ((Camera)c).nearClipPlane = -10f;
                    }
                }
            }
            AddView("Scene/Logo.bytes", made["/UI Root (2D)/UICamera/Anchor/UIRootPanel"]);
            return missing;
        }

        // A part of the scene kept as a view under assets/ (the stand-in's plain bundle format).
        static void AddView(string file, GameObject parent)
        {
            AssetBundle view = AssetBundle.CreateFromMemory(System.IO.File.ReadAllBytes(Application.dataPath + "/" + file)).assetBundle;
            var go = (GameObject)UnityEngine.Object.Instantiate(view.mainAsset);
            go.name = view.mainAsset.name;
            go.transform.parent = parent.transform;
        }

        public static void Run(int frames)
        {
            for (int i = 0; i < frames; i++)
            {
                EngineLoop.RunFrame(FrameTime);
                // Gives the game server's and gateway's answers time to arrive between frames.
                System.Threading.Thread.Sleep(5);
            }
        }
    }
}
