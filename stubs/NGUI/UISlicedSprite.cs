// Stands in for NGUI: UISlicedSprite, a sprite whose border stays unscaled; here it keeps its scale.
using UnityEngine;

public class UISlicedSprite : UISprite
{
    public override void MakePixelPerfect()
    {
        Vector3 scale = cachedTransform.localScale;
        base.MakePixelPerfect();
        cachedTransform.localScale = scale;
    }
}
