/*
 * Recolours a chat label's text and outline from a decoration resource, and puts the label's own
 * colours back when the id is zero or less. Reset stores the id and reruns Start. No asset is
 * created, so there is nothing to release.
 */
using UnityEngine;

public class VipChatFontColor : MonoBehaviour
{
    int m_iResId;
    public GameObject TargetLabel;

    /// <summary>
    /// Color.clear means "not yet saved". The label's own colours are saved only the first time a
    /// resource colour is applied, so later Resets cannot overwrite them with resource colours.
    /// </summary>
    Color m_oldColor = Color.clear;
    Color m_oldEffColor = Color.clear;

    void Start()
    {
        UILabel label = null;
        if (null != TargetLabel)
        {
            label = TargetLabel.GetComponent<UILabel>();
        }
        if (m_iResId > 0)
        {
            ActivityResource vipRes = GlobalScriptInstanceMgr.Instance._DataLoader.GetActivityResource(m_iResId);
            if (vipRes != null && null != label)
            {
                if (m_oldColor == Color.clear)
                {
                    m_oldColor = label.color;
                }
                if (m_oldEffColor == Color.clear)
                {
                    m_oldEffColor = label.effectColor;
                }
                // Each channel of the resource's RGBColor and OuterRGB is cast to a byte to build
                // a Color32.
                label.color = new Color32((byte)vipRes.RGBColor.R, (byte)vipRes.RGBColor.G, (byte)vipRes.RGBColor.B, (byte)vipRes.RGBColor.A);
                label.effectColor = new Color32((byte)vipRes.OuterRGB.R, (byte)vipRes.OuterRGB.G, (byte)vipRes.OuterRGB.B, (byte)vipRes.OuterRGB.A);
            }
        }
        else
        {
            // With an id of zero or less, only colours that were saved are restored. A label whose
            // own colour was Color.clear cannot be told apart from "not saved" and is left as it
            // is.
            if (null != label)
            {
                if (m_oldColor != Color.clear)
                {
                    label.color = m_oldColor;
                }
                if (m_oldEffColor != Color.clear)
                {
                    label.effectColor = m_oldEffColor;
                } 
            }
        }
    }

    void OnDestroy()
    {

    }

    public void Reset(int iResId)
    {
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
