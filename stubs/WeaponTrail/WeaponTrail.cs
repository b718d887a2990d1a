// Stands in for the weapon trail plug-in's WeaponTrail: each Itterate records where the object is
// at that moment, UpdateTrail drops the points older than `time` seconds, ClearTrail drops them
// all. The trail's mesh is not built: nothing is drawn here.
using System.Collections.Generic;
using UnityEngine;

public class WeaponTrail : MonoBehaviour
{
    public float time = 0.5f;

    readonly List<Vector3> m_Points = new List<Vector3>();
    readonly List<float> m_Times = new List<float>();

    public void Itterate(float itterateTime)
    {
        m_Points.Insert(0, transform.position);
        m_Times.Insert(0, itterateTime);
    }

    public void UpdateTrail(float currentTime, float deltaTime)
    {
        while (m_Times.Count > 0 && currentTime - m_Times[m_Times.Count - 1] > time)
        {
            m_Points.RemoveAt(m_Points.Count - 1);
            m_Times.RemoveAt(m_Times.Count - 1);
        }
    }

    public void ClearTrail()
    {
        m_Points.Clear();
        m_Times.Clear();
    }
}
