// Stands in for the iTween tweening plug-in: MoveTo along a path, RotateTo, ShakePosition and
// AudioTo, each a component on the target that advances with the engine's frames and, when done,
// sends its "oncomplete" message to "oncompletetarget" (the target itself by default). Stop ends
// every tween on an object. Hashtable keys are matched without regard to case. Every tween runs
// linear, the one ease type the game names.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType
    {
        linear,
    }

    enum Kind
    {
        Move,
        Rotate,
        Shake,
        Audio,
    }

    Kind m_Kind;
    Hashtable m_Args;
    float m_Time;
    float m_Elapsed;
    Vector3[] m_Path;
    bool m_OrientToPath;
    object m_LookTarget;
    Quaternion m_FromRotation;
    Quaternion m_ToRotation;
    Vector3 m_ShakeAmount;
    Vector3 m_ShakeOrigin;
    AudioSource m_Audio;
    float m_FromVolume;
    float m_ToVolume;
    float m_FromPitch;
    float m_ToPitch;

    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(args.Length / 2);
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            table[args[i]] = args[i + 1];
        }
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        // Of the hash, only path, movetopath, time, speed, orienttopath, looktarget and the
        // oncomplete keys are read. In this stub, delay, easetype, looptype and the like are
        // ignored, while iTween honors them.
        Vector3[] nodes = ToPoints(Arg(args, "path"));
        if (null == target || null == nodes || nodes.Length == 0)
        {
            return;
        }
        bool moveToPath = !(Arg(args, "movetopath") is bool) || (bool)Arg(args, "movetopath");
        Vector3[] path = nodes;
        if (moveToPath)
        {
            path = new Vector3[nodes.Length + 1];
            path[0] = target.transform.position;
            Array.Copy(nodes, 0, path, 1, nodes.Length);
        }
        else
        {
            target.transform.position = nodes[0];
        }

        float time = ToFloat(Arg(args, "time"), 1f);
        object speed = Arg(args, "speed");
        if (null != speed && ToFloat(speed, 0f) > 0f)
        {
            float length = 0f;
            for (int i = 1; i < path.Length; i++)
            {
                length += Vector3.Distance(path[i - 1], path[i]);
            }
            time = length / ToFloat(speed, 0f);
        }

        iTween tween = Launch(target, Kind.Move, args, time);
        tween.m_Path = path;
        tween.m_OrientToPath = Arg(args, "orienttopath") is bool && (bool)Arg(args, "orienttopath");
        tween.m_LookTarget = Arg(args, "looktarget");
    }

    public static void RotateTo(GameObject target, Vector3 rotation, float time)
    {
        if (null == target)
        {
            return;
        }
        iTween tween = Launch(target, Kind.Rotate, null, time);
        tween.m_FromRotation = target.transform.rotation;
        tween.m_ToRotation = Quaternion.Euler(rotation);
    }

    public static void ShakePosition(GameObject target, Vector3 amount, float time)
    {
        if (null == target)
        {
            return;
        }
        iTween tween = Launch(target, Kind.Shake, null, time);
        tween.m_ShakeAmount = amount;
        tween.m_ShakeOrigin = target.transform.position;
    }

    public static void AudioTo(GameObject target, float volume, float pitch, float time)
    {
        AudioSource audio = (null == target) ? null : target.GetComponent<AudioSource>();
        if (null == audio)
        {
            return;
        }
        iTween tween = Launch(target, Kind.Audio, null, time);
        tween.m_Audio = audio;
        tween.m_FromVolume = audio.volume;
        tween.m_ToVolume = volume;
        tween.m_FromPitch = audio.pitch;
        tween.m_ToPitch = pitch;
    }

    public static void Stop(GameObject target)
    {
        if (null == target)
        {
            return;
        }
        foreach (iTween tween in target.GetComponents<iTween>())
        {
            tween.enabled = false;
            Destroy(tween);
        }
    }

    // A new tween replaces one of the same kind still running on the target.
    static iTween Launch(GameObject target, Kind kind, Hashtable args, float time)
    {
        foreach (iTween old in target.GetComponents<iTween>())
        {
            if (old.m_Kind == kind && old.enabled)
            {
                old.enabled = false;
                Destroy(old);
            }
        }
        iTween tween = target.AddComponent<iTween>();
        tween.m_Kind = kind;
        tween.m_Args = args;
        tween.m_Time = time;
        return tween;
    }

    void Update()
    {
        m_Elapsed += Time.deltaTime;
        // Progress is linear in elapsed time whatever easetype says, while iTween's default ease
        // is easeOutExpo.
        float t = (m_Time <= 0f) ? 1f : Mathf.Clamp01(m_Elapsed / m_Time);
        Apply(t, t >= 1f);
        if (t >= 1f)
        {
            enabled = false;
            Destroy(this);
            Complete();
        }
    }

    void Apply(float t, bool last)
    {
        Transform tr = transform;
        switch (m_Kind)
        {
            case Kind.Move:
                Vector3 before = tr.position;
                tr.position = PathPoint(t);
                if (m_LookTarget is Transform)
                {
                    tr.LookAt((Transform)m_LookTarget);
                }
                else if (m_LookTarget is Vector3)
                {
                    tr.LookAt((Vector3)m_LookTarget);
                }
                else if (m_OrientToPath && (tr.position - before).sqrMagnitude > 0f)
                {
                    tr.rotation = Quaternion.LookRotation(tr.position - before);
                }
                break;
            case Kind.Rotate:
                // Slerp takes the shortest turn between the two rotations, while iTween eases each
                // Euler angle on its own, so the poses in between can differ.
                tr.rotation = Quaternion.Slerp(m_FromRotation, m_ToRotation, t);
                break;
            case Kind.Shake:
                if (last)
                {
                    tr.position = m_ShakeOrigin;
                }
                else
                {
                    float left = 1f - t;
                    tr.position = m_ShakeOrigin + new Vector3(
                        UnityEngine.Random.Range(-m_ShakeAmount.x, m_ShakeAmount.x) * left,
                        UnityEngine.Random.Range(-m_ShakeAmount.y, m_ShakeAmount.y) * left,
                        UnityEngine.Random.Range(-m_ShakeAmount.z, m_ShakeAmount.z) * left);
                }
                break;
            case Kind.Audio:
                if (null != m_Audio)
                {
                    m_Audio.volume = Mathf.Lerp(m_FromVolume, m_ToVolume, t);
                    m_Audio.pitch = Mathf.Lerp(m_FromPitch, m_ToPitch, t);
                }
                break;
        }
    }

    // A Catmull-Rom curve through the path's points, each segment taking an equal share of t.
    Vector3 PathPoint(float t)
    {
        int count = m_Path.Length;
        if (count == 1)
        {
            return m_Path[0];
        }
        float u = t * (count - 1);
        int i = Mathf.Min((int)u, count - 2);
        u -= i;
        // At the path's ends the first or last point is repeated as the outer control point, while
        // iTween adds a control point mirrored beyond each end, so the curve near the ends has a
        // different shape.
        Vector3 p0 = m_Path[Mathf.Max(i - 1, 0)];
        Vector3 p1 = m_Path[i];
        Vector3 p2 = m_Path[i + 1];
        Vector3 p3 = m_Path[Mathf.Min(i + 2, count - 1)];
        return 0.5f * ((2f * p1) + (p2 - p0) * u + (2f * p0 - 5f * p1 + 4f * p2 - p3) * (u * u)
                       + (3f * p1 - p0 - 3f * p2 + p3) * (u * u * u));
    }

    void Complete()
    {
        string method = Arg(m_Args, "oncomplete") as string;
        if (string.IsNullOrEmpty(method))
        {
            return;
        }
        GameObject receiver = Arg(m_Args, "oncompletetarget") as GameObject;
        if (null == receiver)
        {
            receiver = gameObject;
        }
        object param = Arg(m_Args, "oncompleteparams");
        if (null == param)
        {
            receiver.SendMessage(method, SendMessageOptions.DontRequireReceiver);
        }
        else
        {
            receiver.SendMessage(method, param, SendMessageOptions.DontRequireReceiver);
        }
    }

    static object Arg(Hashtable args, string key)
    {
        if (null == args)
        {
            return null;
        }
        foreach (DictionaryEntry entry in args)
        {
            if (string.Equals(entry.Key as string, key, StringComparison.OrdinalIgnoreCase))
            {
                return entry.Value;
            }
        }
        return null;
    }

    static float ToFloat(object value, float fallback)
    {
        if (null == value)
        {
            return fallback;
        }
        return Convert.ToSingle(value);
    }

    static Vector3[] ToPoints(object path)
    {
        Transform[] transforms = path as Transform[];
        if (null == transforms)
        {
            return path as Vector3[];
        }
        Vector3[] points = new Vector3[transforms.Length];
        for (int i = 0; i < transforms.Length; i++)
        {
            points[i] = transforms[i].position;
        }
        return points;
    }
}
