// Stands in for the Unity host and a person's touches: starts the game's first scene and reads plain
// commands, one a line, from standard input or from the files named on the command line.
using System;
using System.IO;
using System.Text;
using UnityEngine;

namespace Player
{
    /// <summary>
    /// Main builds the scene, lists components missing from the build on standard error, runs one
    /// frame, then runs each command line, skipping blank lines and lines starting with "#". A
    /// failing command prints its error and the loop goes on; "quit" or Application.QuitRequested
    /// ends it, and OnApplicationQuit is then sent to every object. Input commands each run one
    /// frame afterwards, "home" sends OnApplicationPause true then false, and "type" adds a newline
    /// to the text.
    /// </summary>
    public static class Program
    {
        const string Help =
            "commands: frames N | click PATH | press PATH | drag PATH DX DY | release PATH | type PATH TEXT | copy TEXT | key KEYCODE | home | screen | quit";

        public static int Main(string[] args)
        {
            foreach (string missing in Scene.Build())
            {
                Console.Error.WriteLine("not in the build: " + missing);
            }
            Scene.Run(1);
            TextReader input = args.Length > 0 ? new StringReader(ReadAll(args)) : Console.In;
            string line;
            while ((line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#"))
                {
                    continue;
                }
                if (line == "quit")
                {
                    break;
                }
                try
                {
                    Console.Write(Execute(line));
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine(line + ": " + e.Message);
                }
                if (Application.QuitRequested)
                {
                    break;
                }
            }
            EngineLoop.SendToAll("OnApplicationQuit", null);
            return 0;
        }

        static string ReadAll(string[] files)
        {
            var all = new StringBuilder();
            foreach (string file in files)
            {
                all.AppendLine(File.ReadAllText(file));
            }
            return all.ToString();
        }

        /// <summary>Runs one command and returns what it prints.</summary>
        public static string Execute(string line)
        {
            string[] words = line.Split(new[] { ' ' }, 2);
            string rest = words.Length > 1 ? words[1].Trim() : "";
            switch (words[0])
            {
                case "frames":
                    Scene.Run(int.Parse(rest));
                    return "";
                case "click":
                    if (!UICamera.Click(Find(rest)))
                    {
                        return "not clickable: " + rest + "\n";
                    }
                    Scene.Run(1);
                    return "";
                case "press":
                case "release":
                    UICamera.Press(Find(rest), words[0] == "press");
                    Scene.Run(1);
                    return "";
                case "drag":
                    string[] move = rest.Split(' ');
                    UICamera.Move(Find(string.Join(" ", move, 0, move.Length - 2)), new Vector2(float.Parse(move[move.Length - 2]), float.Parse(move[move.Length - 1])));
                    Scene.Run(1);
                    return "";
                case "type":
                    int space = FindPathEnd(rest);
                    if (!UICamera.Type(Find(rest.Substring(0, space)), rest.Substring(space).TrimStart() + "\n"))
                    {
                        return "no input at: " + rest.Substring(0, space) + "\n";
                    }
                    Scene.Run(1);
                    return "";
                case "key":
                    Input.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), rest));
                    Scene.Run(1);
                    return "";
                case "home":
                    EngineLoop.SendToAll("OnApplicationPause", true);
                    EngineLoop.SendToAll("OnApplicationPause", false);
                    Scene.Run(1);
                    return "";
                case "copy":
                    GUIUtility.systemCopyBuffer = rest;
                    return "";
                case "screen":
                    return Screen.Print();
                default:
                    return Help + "\n";
            }
        }

        static GameObject Find(string path)
        {
            GameObject go = GameObject.Find(path);
            if (go == null)
            {
                throw new ArgumentException("no active object at " + path);
            }
            return go;
        }

        // A path may hold spaces ("/UI Root (2D)/..."): it ends at the first space after which
        // what comes before names an object.
        static int FindPathEnd(string rest)
        {
            for (int i = rest.Length - 1; i > 0; i--)
            {
                if (rest[i] == ' ' && GameObject.Find(rest.Substring(0, i)) != null)
                {
                    return i;
                }
            }
            return rest.Length;
        }
    }
}
