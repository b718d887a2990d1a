/*
 * An item icon held on one UITexture: changing it to another item lets go of the old icon, and the
 * texture is shown once the new icon is on it.
 */
using UnityEngine;

public class ItemIconLoaderWidget
{
    private int m_nItemID;
    private UITexture m_Tex;

    public static ItemIconLoaderWidget ChangeItemIconWidget(ItemIconLoaderWidget widget, int nItemID, UITexture tex)
    {
        if (null != widget && widget.m_nItemID == nItemID && widget.m_Tex == tex)
        {
            return widget;
        }
        ReleaseItemIconWidget(widget);

        widget = new ItemIconLoaderWidget();
        widget.m_nItemID = nItemID;
        widget.m_Tex = tex;
        ItemIconLoader.Instance.LoadIcon(nItemID, tex, widget.OnIconLoaded, null);
        return widget;
    }

    public static void ReleaseItemIconWidget(ItemIconLoaderWidget widget)
    {
        if (null == widget || null == widget.m_Tex)
        {
            return;
        }
        ItemIconLoader.Instance.Delete(widget.m_nItemID);
        widget.m_Tex.mainTexture = ItemIconLoader.Instance.DefaultTex;
        widget.m_Tex = null;
    }

    private void OnIconLoaded(object obj)
    {
        if (null != m_Tex)
        {
            m_Tex.gameObject.SetActive(true);
        }
    }
}
