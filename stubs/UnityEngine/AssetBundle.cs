// Stands in for the Unity engine: UnityEngine.AssetBundle, read from the stand-in's own plain
// bundle format (UTF-8 text, but for the bytes of a text, image or audio asset):
//
//   The file opens with the 8-byte signature "UnityWeb" (the one AssetLoader checks), a space, the
//   kind of the main asset, optionally a space and the asset's name, and a line break.
//     UnityWeb text [name]    the rest of the file is the bytes of a TextAsset
//     UnityWeb image [name]   the rest of the file is a PNG (or JPEG) image: a Texture2D
//     UnityWeb audio [name]   the rest of the file is a sound's data: an AudioClip (plays nothing)
//     UnityWeb material [name] a Material (the rest is skipped; every property is taken to exist)
//     UnityWeb prefab         the rest is a tree of GameObjects, one item a line:
//
//       Name              a GameObject. Every line indented deeper than a GameObject's line, up
//                         to the next line indented as much as it or less, belongs to it: its
//                         settings, its components and its children. The first line is the root,
//                         the bundle's mainAsset.
//       :ClassName        a component of that GameObject, found by class name in the loaded
//                         assemblies; the lines indented under it set its fields or properties
//       key = value       under a GameObject: active, tag, layer, position, rotation (Euler
//                         degrees) or scale (all local); under a component: a field or property
//       # comment         skipped, as are blank lines
//
//   Values are read as the field's type wants them: numbers; true or false; text as it stands, or
//   in double quotes with \n, \t, \" and \\ escapes; enums by name; vectors, rects and rotations as
//   numbers separated by spaces ("0 1.5 0"); colours as "r g b [a]" (0 to 1) or #RRGGBB[AA]; a
//   GameObject, Transform or component as the path of a GameObject below the root
//   ("Buttons/OK", "." for the root); a Mesh or Material as its name (a blank one); arrays and lists as items separated by " | "; null.
//
// Example:
//   UnityWeb prefab
//   MessageBox
//     layer = 8
//     :MessageBoxLogic
//       okButton = Buttons/OK
//     Buttons
//       OK
//         position = 0 -40 0
//         :UILabel
//           text = "OK"
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public sealed class AssetBundle : Object
    {
        const string Signature = "UnityWeb";

        Object main;

        public Object mainAsset
        {
            get { return main; }
        }

        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary)
        {
            return new AssetBundleCreateRequest(Read(binary, "memory"));
        }

        // Unloads the bundle; with unloadAllLoadedObjects its assets are destroyed too.
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects && main != null)
            {
                DestroyImmediate(main);
            }
            main = null;
            DestroyImmediate(this);
        }

        // The bundle in data, or null (with the reason logged) when it cannot be read.
        internal static AssetBundle Read(byte[] data, string source)
        {
            try
            {
                return Parse(data);
            }
            catch (FormatException e)
            {
                Debug.LogError("AssetBundle " + source + ": " + e.Message);
                return null;
            }
        }

        static AssetBundle Parse(byte[] data)
        {
            if (data == null || data.Length < Signature.Length || Encoding.ASCII.GetString(data, 0, Signature.Length) != Signature)
            {
                throw new FormatException("no UnityWeb signature");
            }
            int end = Array.IndexOf(data, (byte)'\n');
            if (end < 0)
            {
                end = data.Length;
            }
            string[] head = Encoding.UTF8.GetString(data, Signature.Length, end - Signature.Length).Trim().Split(new char[] { ' ' }, 2);
            string kind = head[0];
            string assetName = head.Length > 1 ? head[1].Trim() : "";
            byte[] body = new byte[Math.Max(0, data.Length - end - 1)];
            Array.Copy(data, Math.Min(end + 1, data.Length), body, 0, body.Length);

            AssetBundle bundle = new AssetBundle();
            switch (kind)
            {
                case "text":
                    bundle.main = new TextAsset(assetName, body);
                    break;
                case "image":
                    Texture2D texture = new Texture2D(2, 2);
                    if (!texture.LoadImage(body))
                    {
                        throw new FormatException("the image is no PNG or JPEG");
                    }
                    texture.name = assetName;
                    bundle.main = texture;
                    break;
                case "audio":
                    bundle.main = new AudioClip(assetName, body);
                    break;
                case "material":
                    bundle.main = new Material((Shader)null) { name = assetName };
                    break;
                case "prefab":
                    bundle.main = new PrefabReader(Encoding.UTF8.GetString(body)).Read();
                    break;
                default:
                    throw new FormatException("unknown kind of asset '" + kind + "'");
            }
            return bundle;
        }

        // Builds the GameObject tree of a prefab: objects and components first, then the
        // settings, so that a reference may name an object further down.
        sealed class PrefabReader
        {
            sealed class Setting
            {
                internal object target;
                internal string key;
                internal string value;
                internal int line;
            }

            readonly string[] lines;
            readonly List<Setting> settings = new List<Setting>();
            readonly HashSet<Component> named = new HashSet<Component>();
            GameObject root;

            internal PrefabReader(string text)
            {
                lines = text.Replace("\r\n", "\n").Split('\n');
            }

            internal GameObject Read()
            {
                // The stack holds the open items (GameObject or component) with their indents.
                List<KeyValuePair<int, object>> open = new List<KeyValuePair<int, object>>();
                for (int i = 0; i < lines.Length; i++)
                {
                    string raw = lines[i];
                    string item = raw.Trim();
                    if (item.Length == 0 || item.StartsWith("#"))
                    {
                        continue;
                    }
                    int indent = 0;
                    while (indent < raw.Length && (raw[indent] == ' ' || raw[indent] == '\t'))
                    {
                        indent++;
                    }
                    while (open.Count > 0 && open[open.Count - 1].Key >= indent)
                    {
                        open.RemoveAt(open.Count - 1);
                    }
                    object owner = open.Count > 0 ? open[open.Count - 1].Value : null;
                    int eq = item.IndexOf(" = ", StringComparison.Ordinal);
                    if (eq < 0 && item.EndsWith(" =", StringComparison.Ordinal))
                    {
                        eq = item.Length - 2;
                    }
                    if (eq >= 0)
                    {
                        if (owner == null)
                        {
                            throw Error(i, "a setting outside any GameObject");
                        }
                        Setting s = new Setting();
                        s.target = owner;
                        s.key = item.Substring(0, eq).Trim();
                        s.value = item.Substring(eq + 2).Trim();
                        s.line = i;
                        settings.Add(s);
                        continue;
                    }
                    GameObject parent = owner as GameObject;
                    if (owner != null && parent == null)
                    {
                        throw Error(i, "'" + item + "' stands under a component");
                    }
                    if (item.StartsWith(":"))
                    {
                        if (parent == null)
                        {
                            throw Error(i, "a component outside any GameObject");
                        }
                        string className = item.Substring(1).Trim();
                        Type type = GameObject.FindType(className);
                        if (type == null || !typeof(Component).IsAssignableFrom(type))
                        {
                            throw Error(i, "no component class named " + className);
                        }
                        // A component that another one required is already there: the line
                        // names that one, unless a line before named it.
                        Component c = parent.GetComponent(type);
                        if (c == null || named.Contains(c))
                        {
                            c = parent.AddComponent(type);
                        }
                        named.Add(c);
                        open.Add(new KeyValuePair<int, object>(indent, c));
                        continue;
                    }
                    GameObject go = GameObject.CreateAsset(item);
                    if (parent != null)
                    {
                        go.transform.SetParent(parent.transform, false);
                    }
                    else if (root == null)
                    {
                        root = go;
                    }
                    else
                    {
                        throw Error(i, "a second root GameObject '" + item + "'");
                    }
                    open.Add(new KeyValuePair<int, object>(indent, go));
                }
                if (root == null)
                {
                    throw new FormatException("the prefab holds no GameObject");
                }
                foreach (Setting s in settings)
                {
                    Apply(s);
                }
                return root;
            }

            void Apply(Setting s)
            {
                GameObject go = s.target as GameObject;
                if (go != null)
                {
                    switch (s.key)
                    {
                        case "active":
                            go.SetActive((bool)Convert(s, typeof(bool), s.value));
                            return;
                        case "tag":
                            go.tag = s.value;
                            return;
                        case "layer":
                            go.layer = (int)Convert(s, typeof(int), s.value);
                            return;
                        case "position":
                            go.transform.localPosition = (Vector3)Convert(s, typeof(Vector3), s.value);
                            return;
                        case "rotation":
                            go.transform.localRotation = (Quaternion)Convert(s, typeof(Quaternion), s.value);
                            return;
                        case "scale":
                            go.transform.localScale = (Vector3)Convert(s, typeof(Vector3), s.value);
                            return;
                    }
                    throw Error(s.line, "a GameObject has no setting '" + s.key + "'");
                }
                const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
                for (Type t = s.target.GetType(); t != null; t = t.BaseType)
                {
                    FieldInfo field = t.GetField(s.key, Flags | BindingFlags.DeclaredOnly);
                    if (field != null)
                    {
                        field.SetValue(s.target, Convert(s, field.FieldType, s.value));
                        return;
                    }
                    PropertyInfo property = t.GetProperty(s.key, Flags | BindingFlags.DeclaredOnly);
                    if (property != null && property.CanWrite)
                    {
                        property.SetValue(s.target, Convert(s, property.PropertyType, s.value));
                        return;
                    }
                }
                throw Error(s.line, s.target.GetType().Name + " has no field '" + s.key + "'");
            }

            object Convert(Setting s, Type type, string value)
            {
                if (value == "null" && !type.IsValueType)
                {
                    return null;
                }
                if (type == typeof(string))
                {
                    return Unquote(value);
                }
                if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
                {
                    Type element = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                    string[] items = value.Length == 0 ? new string[0] : value.Split(new string[] { " | " }, StringSplitOptions.None);
                    IList list = type.IsArray ? (IList)Array.CreateInstance(element, items.Length) : (IList)Activator.CreateInstance(type);
                    for (int i = 0; i < items.Length; i++)
                    {
                        object item = Convert(s, element, items[i].Trim());
                        if (type.IsArray)
                        {
                            list[i] = item;
                        }
                        else
                        {
                            list.Add(item);
                        }
                    }
                    return list;
                }
                if (type == typeof(Mesh))
                {
                    return new Mesh { name = Unquote(value) };
                }
                if (type == typeof(Material))
                {
                    return new Material((Shader)null) { name = Unquote(value) };
                }
                if (typeof(Object).IsAssignableFrom(type))
                {
                    return Reference(s, type, value);
                }
                FieldInfo nameField = type.GetField("name");
                if (type.IsClass && nameField != null && nameField.FieldType == typeof(string) && type.GetConstructor(Type.EmptyTypes) != null)
                {
                    object named = Activator.CreateInstance(type);
                    nameField.SetValue(named, Unquote(value));
                    return named;
                }
                try
                {
                    if (type.IsEnum)
                    {
                        return Enum.Parse(type, value, true);
                    }
                    if (type == typeof(bool))
                    {
                        return bool.Parse(value);
                    }
                    if (type.IsPrimitive || type == typeof(decimal))
                    {
                        return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                    }
                    if (type == typeof(Color) || type == typeof(Color32))
                    {
                        Color c = ParseColor(value);
                        return type == typeof(Color) ? (object)c : (Color32)c;
                    }
                    float[] n = Numbers(value);
                    if (type == typeof(Vector2) && n.Length == 2)
                    {
                        return new Vector2(n[0], n[1]);
                    }
                    if (type == typeof(Vector3) && n.Length == 3)
                    {
                        return new Vector3(n[0], n[1], n[2]);
                    }
                    if (type == typeof(Vector4) && n.Length == 4)
                    {
                        return new Vector4(n[0], n[1], n[2], n[3]);
                    }
                    if (type == typeof(Quaternion) && n.Length == 3)
                    {
                        return Quaternion.Euler(n[0], n[1], n[2]);
                    }
                    if (type == typeof(Rect) && n.Length == 4)
                    {
                        return new Rect(n[0], n[1], n[2], n[3]);
                    }
                }
                catch (Exception e) when (e is FormatException || e is OverflowException || e is ArgumentException || e is InvalidCastException)
                {
                    throw Error(s.line, "'" + value + "' is no " + type.Name);
                }
                throw Error(s.line, "'" + value + "' is no " + type.Name);
            }

            object Reference(Setting s, Type type, string path)
            {
                Transform t = path == "." ? root.transform : root.transform.Find(path);
                if (t == null)
                {
                    throw Error(s.line, "no GameObject at '" + path + "' below the root");
                }
                if (type.IsAssignableFrom(typeof(GameObject)))
                {
                    return t.gameObject;
                }
                if (typeof(Component).IsAssignableFrom(type))
                {
                    Component c = t.GetComponent(type);
                    if (c == null)
                    {
                        throw Error(s.line, "'" + path + "' has no " + type.Name);
                    }
                    return c;
                }
                throw Error(s.line, "a " + type.Name + " cannot be given by path");
            }

            static float[] Numbers(string value)
            {
                string[] parts = value.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                float[] result = new float[parts.Length];
                for (int i = 0; i < parts.Length; i++)
                {
                    result[i] = float.Parse(parts[i], NumberStyles.Float, CultureInfo.InvariantCulture);
                }
                return result;
            }

            static Color ParseColor(string value)
            {
                if (value.StartsWith("#"))
                {
                    string hex = value.Substring(1);
                    if (hex.Length != 6 && hex.Length != 8)
                    {
                        throw new FormatException();
                    }
                    byte[] b = new byte[4] { 0, 0, 0, 255 };
                    for (int i = 0; i < hex.Length / 2; i++)
                    {
                        b[i] = byte.Parse(hex.Substring(i * 2, 2), NumberStyles.HexNumber);
                    }
                    return new Color32(b[0], b[1], b[2], b[3]);
                }
                float[] n = Numbers(value);
                if (n.Length == 3)
                {
                    return new Color(n[0], n[1], n[2]);
                }
                if (n.Length == 4)
                {
                    return new Color(n[0], n[1], n[2], n[3]);
                }
                throw new FormatException();
            }

            static string Unquote(string value)
            {
                if (value.Length < 2 || value[0] != '"' || value[value.Length - 1] != '"')
                {
                    return value;
                }
                StringBuilder result = new StringBuilder();
                for (int i = 1; i < value.Length - 1; i++)
                {
                    char c = value[i];
                    if (c == '\\' && i + 1 < value.Length - 1)
                    {
                        char next = value[++i];
                        result.Append(next == 'n' ? '\n' : next == 't' ? '\t' : next);
                    }
                    else
                    {
                        result.Append(c);
                    }
                }
                return result.ToString();
            }

            static FormatException Error(int line, string message)
            {
                return new FormatException("prefab line " + (line + 2) + ": " + message);
            }
        }
    }
}
