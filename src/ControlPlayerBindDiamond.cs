/*
 * Shows the player's bound-diamond balance from Bag on its UILabel, and refreshes it on every
 * UpdateMoney event and once at Awake.
 */
using UnityEngine;

public class ControlPlayerBindDiamond : MonoBehaviour
{
    private UILabel m_Label;

    void Awake()
    {
        EventMgr.Instance.RegisterEvent(EEventType.UpdateMoney, UpdateMoney);

        m_Label = gameObject.GetComponent<UILabel>();

        // The argument is ignored; the call only draws the current balance straight away.
        UpdateMoney(0);
    }

    void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.UpdateMoney, UpdateMoney);
    }

    private void UpdateMoney(object obj)
    {
        if (null == m_Label)
            return;       

        m_Label.text = Bag.Instance.BindDiamond.ToString();     
    }
}
