/*
 * Fills one effect summary row with a description, a charm value and an icon sprite. It finds the
 * children in Awake; SetValue skips any child that was not found.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Present/PresentEffectSummary")]
public class PresentEffectSummary : MonoBehaviour 
{
    UILabel txtDesc;
    UILabel txtCharmVal;
    UISprite spIcon;

    private void Awake()
    {
        txtDesc = NGUITools.FindChildComponent<UILabel>(gameObject, "Desc");
        txtCharmVal = NGUITools.FindChildComponent<UILabel>(gameObject, "Val");
        spIcon = NGUITools.FindChildComponent<UISprite>(gameObject, "Icon");
    }

    public void SetValue(int charmVal, string spriteName, string desc)
    {
        if(null != txtDesc) 
            txtDesc.text = desc;
        if (null != txtCharmVal) 
            txtCharmVal.text = charmVal.ToString();
        if (null != spIcon) 
            spIcon.spriteName = spriteName;
    }
}
