/*
 * Does the same recolouring on the GPU. CreateModelColorTexture loads the textures and clamped HSB
 * values into ColorMaterial, points the camera on this object at a new RenderTexture and renders
 * it. During each render, OnPostRender draws a quad over the whole target with every pass of the
 * material. The camera is disabled again afterwards, so it draws only on demand, and the caller
 * owns the returned texture.
 */
using UnityEngine;

public class ModelColorRender : MonoBehaviour
{

    private Camera m_RenderCamera = null;
    public Material ColorMaterial = null;
    void Start()
    {
        m_RenderCamera = gameObject.GetComponent<Camera>();
    }

    public RenderTexture CreateModelColorTexture(Texture MainTex, Texture MaskTex, float HValue, float SValue, float BValue)
    {
        if ( null == m_RenderCamera || null == ColorMaterial )
        {
            return null;
        }
        if (null == MainTex || null == MaskTex)
        {
            return null;
        }
        ColorMaterial.SetTexture("_MainTex", MainTex);
        ColorMaterial.SetTexture("_MaskTex", MaskTex);
        ColorMaterial.SetFloat("_HValue", Mathf.Clamp(HValue, -180, 180));
        ColorMaterial.SetFloat("_SValue", Mathf.Clamp(SValue, -1, 1));
        ColorMaterial.SetFloat("_BValue", Mathf.Clamp(BValue, -1, 1));
        // The target has the main texture's size and no depth buffer. It is destroyed if it cannot
        // be created, and null is returned.
        RenderTexture RenderT = new RenderTexture(MainTex.width, MainTex.height, 0, RenderTextureFormat.Default);
        if (!RenderT.Create())
        {
            Object.DestroyImmediate(RenderT);
            return null;
        }
        
        RenderTexture.active = RenderT;
        //渲染摄像机的设置
        m_RenderCamera.enabled = true; 
        m_RenderCamera.targetTexture = RenderT;
        m_RenderCamera.Render();
        m_RenderCamera.Render();
        m_RenderCamera.targetTexture = null;
        m_RenderCamera.enabled = false;
        RenderTexture.active = null;
        return RenderT;
    }

    void OnPostRender()
    {
        if(null == ColorMaterial)
        {
            return;
        }
        // LoadOrtho maps the viewport to 0..1, so the quad covers the whole target texture.
        GL.PushMatrix();
        GL.LoadOrtho();
        for (int i = 0; i < ColorMaterial.passCount; i++)
        {
            ColorMaterial.SetPass(i);
            GL.Begin(GL.QUADS);
            GL.Vertex3(0, 0, 0);
            GL.TexCoord2(0, 1);
            GL.Vertex3(0, 1, 0);
            GL.TexCoord2(1, 1);
            GL.Vertex3(1, 1, 0);
            GL.TexCoord2(1, 0);
            GL.Vertex3(1, 0, 0);
            GL.TexCoord2(0, 0);
            GL.End();
        }
        GL.PopMatrix();

    }
}
