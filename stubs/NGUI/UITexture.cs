// Stands in for NGUI: UITexture, a widget that shows a whole texture through a material.
using UnityEngine;

public class UITexture : UIWidget
{
    [SerializeField] Material mMat;
    [SerializeField] Texture mTex;
    [SerializeField] Shader mShader;

    public override Material material
    {
        get { return mMat; }
        set
        {
            if (mMat != value)
            {
                mMat = value;
                MarkAsChanged();
            }
        }
    }

    public override Texture mainTexture
    {
        get { return (mTex != null) ? mTex : base.mainTexture; }
        set
        {
            if (mTex != value)
            {
                mTex = value;
                MarkAsChanged();
            }
        }
    }

    public Shader shader
    {
        get { return (mMat != null) ? mMat.shader : mShader; }
        set
        {
            mShader = value;
            if (mMat != null) mMat.shader = value;
        }
    }

    /// <summary>
    /// Scales the widget to the pixel size of its texture.
    /// </summary>
    public override void MakePixelPerfect()
    {
        Texture tex = mainTexture;
        if (tex != null)
        {
            Vector3 scale = cachedTransform.localScale;
            scale.x = tex.width;
            scale.y = tex.height;
            scale.z = 1f;
            cachedTransform.localScale = scale;
        }
        base.MakePixelPerfect();
    }
}
