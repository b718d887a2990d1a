/*
 * Describes where one voice widget goes, namely a widget index, a parent object and a local
 * position, plus the SpeakerData built from the raw sound string. Equality uses only index and
 * parent, so the sound data does not distinguish two params.
 */
using System;
using UnityEngine;

public class SpeakerParam : IEquatable<SpeakerParam>
{
    public int nWidgetIndex;
    public GameObject objParent;
    public Vector3 vPos;
    public SpeakerData data;

	public static string splitFlag = "SND:";


    public SpeakerParam(int index, GameObject parent, Vector3 pos, string SndData, ESpeakerType type)
    {
        nWidgetIndex = index;
        objParent = parent;
        vPos = pos;
        data = new SpeakerData(SndData,type);
    }

    public bool Equals(SpeakerParam p)
    {
        if (null == p)
        {
            return false;
        }

        if (nWidgetIndex != p.nWidgetIndex)
        {
            return false;
        }
        
        if (objParent != p.objParent)
        {
            return false;
        }

        return true;
    }

    public override bool Equals(object obj)
    {
        return Equals((SpeakerParam)obj);
    }
    
    /// <summary>
    /// Joins the two hash codes as strings, using 0 when there is no parent, and hashes the result.
    /// Params that are equal under Equals give equal hashes.
    /// </summary>
    public override int GetHashCode()
    {
        string tmpStr = string.Empty;
        tmpStr += nWidgetIndex.GetHashCode().ToString();
        tmpStr += (null == objParent) ? 0.ToString() : objParent.GetHashCode().ToString();
        return tmpStr.GetHashCode();
    }
}
