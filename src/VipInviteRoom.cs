/*
 * Attaches an invite-room decoration that copies the local position, scale and rotation of
 * TargetBack. Reset releases the current asset, stores the new id and reruns Start. An id of zero
 * or less leaves nothing shown.
 */
using UnityEngine;

public class VipInviteRoom : MonoBehaviour
{
    int m_iUID;
    int m_iResId;

    public GameObject TargetBack;                


    void Start()
    {
        if (m_iResId <= 0)
        {
            return;
        }

        VipAssetLoadParam loadparam = new VipAssetLoadParam(this.gameObject.transform, Vector3.zero, Vector3.one, Quaternion.identity);
        // Without TargetBack, the asset is still created at this object's origin.
        if (null != TargetBack)
        {
            loadparam._vPos = TargetBack.transform.localPosition;
            loadparam._vScale = TargetBack.transform.localScale;
            loadparam._qRot = TargetBack.transform.localRotation;
        }
        // A held asset is released first, so at most one handle is kept.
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
