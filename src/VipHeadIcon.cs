/*
 * Attaches an avatar-frame decoration in front of a head icon's foreground object. Reset releases
 * the current asset, stores the new id and reruns Start. An id of zero or less leaves nothing
 * shown.
 */
using UnityEngine;
 

public class VipHeadIcon : MonoBehaviour
{
    int m_iUID;
    int m_iResId;

    public GameObject TargetFore;                         
   

    void Start()
    {
        if (m_iResId <= 0)
        {
            return;
        }

        VipAssetLoadParam_Head loadparam = new VipAssetLoadParam_Head(this.gameObject.transform, Vector3.zero, Vector3.one, Quaternion.identity, TargetFore);
        // Unlike the chat facade, the asset is created even without TargetFore; it then sits at
        // this object's origin.
        if (null != TargetFore )
        {
            // The position is the foreground's, shifted by 10 units on z. Scale is forced to one,
            // and rotation is copied.
            loadparam._vPos = new Vector3(TargetFore.transform.localPosition.x,
                TargetFore.transform.localPosition.y, TargetFore.transform.localPosition.z - 10f);
            loadparam._vScale = Vector3.one;
            loadparam._qRot = TargetFore.transform.localRotation;
        }
        // A held asset is released first, so rerunning Start keeps at most one handle.
        if (m_iUID > 0)
        {
            OnDestroy();
        }
        m_iUID = VipAssetMgr.Instance.Create(ResId, false, loadparam);
    }

    void OnDestroy()
    {
        VipAssetMgr.Instance.Destroy(m_iUID);
        m_iUID = 0;
    }

    public void Reset(int iResId)
    {
        OnDestroy();
        ResId = iResId;
        Start();
    }

    public int ResId
    {
        get
        {
            return m_iResId;
        }
        set
        {
            m_iResId = value;
        }
    }
} 
