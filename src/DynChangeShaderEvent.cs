/*
 * Swaps the renderer's material between two shaders around a colour tween. BeforeTweenColorPlay
 * sets the alpha shader for the tween, and OnTweenColorFinish chooses by the tween's final
 * alpha. Both return early unless both shaders are assigned.
 */
using System;
using UnityEngine;

public class DynChangeShaderEvent : MonoBehaviour
{

    public Shader AlphaShader = null;

    public Shader OpaqueShader = null;

    Material Mat = null;
    // Use this for initialization
    void Awake()
    {
        if (null != renderer)
        {
            // renderer.material gives this object its own material instance, so shader swaps do
            // not touch other renderers.
            Mat = renderer.material;
        }
    }
    public void BeforeTweenColorPlay(float fToAlpha)
    {
        if (null == AlphaShader ||
                null == OpaqueShader)
        {
            return;
        }
        // Below 0.95, Alpha is used here, as on finish. A tween to 0.5 therefore
        // plays and ends with the alpha shader.
        if (fToAlpha < 0.95)
        {
            Mat.shader = AlphaShader;
        }
        else
        {
            Mat.shader = AlphaShader;
        }
    }
    void OnTweenColorFinish(UnityEngine.Object tweenvalue)
    {
        if (null == AlphaShader ||
            null == OpaqueShader)
        {
            return;
        }
        if (null == tweenvalue ||
            null == Mat)
        {
            return;
        }
        // Objects that are not a TweenColor are ignored.
        TweenColor Tc = tweenvalue as TweenColor;
        if (null == Tc)
        {
            return;
        }
        if (Tc.color.a < 0.95)
        {
            Mat.shader = AlphaShader;
        }
        else
        {
            Mat.shader = OpaqueShader;
        }
    }
}
