/*
 * Attaches a chat-bubble decoration that takes its place and its sliced sprite from a target
 * background. Reset releases the current asset, stores the new id and reruns Start. An id of zero
 * or less leaves nothing shown.
 */
using UnityEngine;

public class VipChatFacade : MonoBehaviour
{
    int m_iUID;
    int m_iResId;

    public GameObject TargetBackground;

    void Start()
    {
        if (m_iResId <= 0)
        {
            return;
        }

        // Without TargetBackground, nothing is created, even for a valid id.
        if (null != TargetBackground)
        {
            UISlicedSprite sprite = TargetBackground.GetComponent<UISlicedSprite>();
            VipAssetLoadParam_ChatFacade loadparam = new VipAssetLoadParam_ChatFacade(this.gameObject.transform, Vector3.zero, Vector3.one, Quaternion.identity, sprite);
            loadparam._vPos = TargetBackground.transform.localPosition;
            loadparam._vScale = TargetBackground.transform.localScale;
            loadparam._qRot = TargetBackground.transform.localRotation;
            // A held asset is released first, so rerunning Start does not leave an earlier handle
            // alive.
            if (m_iUID > 0)
            {
                OnDestroy();
            }
            m_iUID = VipAssetMgr.Instance.Create(ResId, false, loadparam);
        }
    }

    void OnDestroy()
    {
        VipAssetMgr.Instance.Destroy(m_iUID);
        // Zeroing the handle marks that nothing is held, which the m_iUID > 0 check in Start
        // relies on.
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
