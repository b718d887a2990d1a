// Stands in for NGUI: UIFilledSprite, a sprite shown only up to a fraction (fillAmount, 0 to 1).
using UnityEngine;

public class UIFilledSprite : UISprite
{
    [SerializeField] float mFillAmount = 1f;

    public float fillAmount
    {
        get { return mFillAmount; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mFillAmount != val)
            {
                mFillAmount = val;
                MarkAsChanged();
            }
        }
    }
}
