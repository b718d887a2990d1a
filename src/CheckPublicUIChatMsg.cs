/*
 * MonoBehaviour that deactivates its assigned object ten seconds after the latest ResetTimer call;
 * each call cancels the pending hide.
 */
using UnityEngine;

class CheckPublicUIChatMsg : MonoBehaviour
{
    GameObject m_Obj;
    public CheckPublicUIChatMsg()
    {
    }

    public void SetCtrl(GameObject obj)
    {
        m_Obj = obj;
    }

    public void ResetTimer()
    {
        CancelInvoke("Hide");
        Invoke("Hide", 10f);
    }

    private void Hide()
    {
        if (null != m_Obj)
        {
            m_Obj.SetActive(false);
        }
    }
}
