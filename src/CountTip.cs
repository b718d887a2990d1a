/*
 * A Unity component whose setters push the count and visibility into child widgets; the getters
 * return only the cached fields.
 */
using UnityEngine;

// 数目提示（新邮件、未读语音、点赞数等）：子节点的文字显示数目，Visible 控制整个提示的显隐
[AddComponentMenu("welroro/Common/CountTip")]
public class CountTip : MonoBehaviour
{
    private int count = 0;
    private bool visible = true;

    public int Count
    {
        get { return count; }
        set
        {
            count = value;
            // Only the first UILabel found gets the text; with none, the count is kept but not
            // shown.
            UILabel txtCount = GetComponentInChildren<UILabel>();
            if (null != txtCount)
            {
                txtCount.text = value.ToString();
            }
        }
    }

    public bool Visible
    {
        get { return visible; }
        set
        {
            visible = value;
            // Passing true also reaches inactive children.
            foreach (UIWidget widget in GetComponentsInChildren<UIWidget>(true))
            {
                widget.enabled = value;
            }
        }
    }
}
