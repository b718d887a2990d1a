/*
 * Keeps one camera trail and any number of target trails, registered and removed by type, and
 * advances them each frame through UpdateManually, targets first and the camera last.
 */
using System.Collections.Generic;
using UnityEngine;

public class CameraPathTrailMgr : MonoBehaviour
{
    CameraPathTrail m_CameraTrail;
    List<CameraPathTrail> m_TargetTrailList = new List<CameraPathTrail>();

    public void AddPathTrail(CameraPathTrail trail, CameraPathTrail.ETrailType type)
    {
        if (type == CameraPathTrail.ETrailType.ETrail_Target)
        {
            m_TargetTrailList.Add(trail);
            return;
        }
        if (type == CameraPathTrail.ETrailType.ETrail_Camera)
        {
            m_CameraTrail = trail;
        }
    }

    /// <summary>
    /// For targets, only the first matching entry is removed; the break is needed because changing
    /// the list inside the foreach would make its next step throw. The camera slot is cleared only
    /// if it still holds this same trail.
    /// </summary>
    public void DeletaPathTrail(CameraPathTrail trail, CameraPathTrail.ETrailType type)
    {
        if (type == CameraPathTrail.ETrailType.ETrail_Target)
        {
            foreach (CameraPathTrail tmp in m_TargetTrailList)
            {
                if (tmp == trail)
                {
                    m_TargetTrailList.Remove(tmp);
                    break;
                }
            }
            return;
        }
        if (type == CameraPathTrail.ETrailType.ETrail_Camera
            && m_CameraTrail == trail)
        {
            m_CameraTrail = null;
        }
    }

    /// <summary>
    /// Runs after every Update of the frame.
    /// </summary>
    void LateUpdate()
    {
        foreach (CameraPathTrail tmp in m_TargetTrailList)
        {
            if (tmp != null)
            {
                tmp.UpdateManually();
            }
        }
        if (m_CameraTrail != null)
        {
            m_CameraTrail.UpdateManually();
        }
    }
}
