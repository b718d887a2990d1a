/*
 * Renders a source texture into an off-screen target through a camera on the same object, then
 * copies the result into a new RGB24 Texture2D. The public methods set the quad corner, offset and
 * rotation fields. DoRender then drives one manual camera render, and during that render
 * OnPostRender draws the textured quad with ColorMaterial using those fields.
 */
using UnityEngine;

[AddComponentMenu("welroro/PhotoPicker/TextureTrandformRender")]
public class TextureTrandformRender : MonoBehaviour {
	Camera m_RenderCamera;
	public Material ColorMaterial;
	float m_Rotate;
	Vector2 m_Pos0 = Vector2.zero;
	Vector2 m_Pos1 = Vector2.zero;
	Vector2 m_Offset = Vector2.zero;

	void Start () {
		m_RenderCamera = gameObject.GetComponent<Camera>();
		// Kept disabled so the camera renders only when DoRender calls Render.
		m_RenderCamera.enabled = false;
	}

	public Texture2D TransformTexture2D (Texture texSrc, int destWidth, int destHeight) {
		m_Pos0.x = 0;
		m_Pos0.y = 0;
		m_Pos1.x = 1;
		m_Pos1.y = 1;
		m_Offset = Vector2.zero;
		m_Rotate = 0;

		return DoRender(texSrc, destWidth, destHeight);
	}

	public Texture2D TransformTexture2DStretch (Texture2D texSrc, Vector2 vTextureSize, Vector4 clipRange, bool isRotate, float fRotate, int destWidth, int destHeight) {
		// Quad sizes are the texture size divided by the clip size. With a size of 200x100 and a
		// clip width and height of 100, the unrotated quad runs from (-1,-0.5) to (1,0.5), centred
		// on the origin, so the rotation in OnPostRender turns it about its middle.
		float fRatio = vTextureSize.x / clipRange.z;
		float fRatioClip = vTextureSize.y / clipRange.w;

		// When rotated, the texture's width and height trade places in the corner sums.
		if(true == isRotate) {
			m_Offset.x = -clipRange.x / clipRange.z;
			m_Offset.y = -clipRange.y / clipRange.w;
			m_Pos0.x = 0 - vTextureSize.y * 0.5f / clipRange.w;
			m_Pos0.y = 0 - vTextureSize.x * 0.5f / clipRange.z;
			m_Pos1.x = m_Pos0.x + fRatioClip;
			m_Pos1.y = m_Pos0.y + fRatio;
		}
		else {
			m_Offset.x = -clipRange.x / clipRange.z;
			m_Offset.y = -clipRange.y / clipRange.w;
			m_Pos0.x = 0 - vTextureSize.x * 0.5f / clipRange.z;
			m_Pos0.y = 0 - vTextureSize.y * 0.5f / clipRange.w;
			m_Pos1.x = m_Pos0.x + fRatio;
			m_Pos1.y = m_Pos0.y + fRatioClip;
		}
		m_Rotate = fRotate;

		return DoRender(texSrc, destWidth, destHeight);
	}
	private Texture2D DoRender (Texture texSrc, int destWidth, int destHeight) {
		if( null == texSrc || null == m_RenderCamera || null == ColorMaterial ) {
			return null;
		}

		RenderTexture rt = RenderTexture.GetTemporary( destWidth, destHeight );
		if( false == rt.Create() ) {
			RenderTexture.ReleaseTemporary( rt );
			return null ;
		}
		Texture2D texDest = new Texture2D(destWidth, destHeight, TextureFormat.RGB24, false);
		if( null == texDest ) {
			RenderTexture.ReleaseTemporary( rt );
			return null;
		}
		ColorMaterial.SetTexture("_MainTex", texSrc);
		m_RenderCamera.enabled = true;
		m_RenderCamera.targetTexture = rt;
		m_RenderCamera.Render();

		// ReadPixels reads from the active render texture, so the target is made active for the
		// copy and the previous one is restored afterwards.
		RenderTexture curRenderTexture = RenderTexture.active;
		RenderTexture.active = rt;
		texDest.ReadPixels(new Rect(0, 0, destWidth, destHeight), 0, 0);
		texDest.Apply();
		RenderTexture.active = curRenderTexture;
		m_RenderCamera.targetTexture = null;
		m_RenderCamera.enabled = false;
		RenderTexture.ReleaseTemporary( rt );

		return texDest;
	}
	void OnPostRender () {
		GL.PushMatrix();
		GL.LoadOrtho();
		GL.PushMatrix();
		GL.LoadIdentity();
		Matrix4x4 mat = new Matrix4x4();
		// The translation centres the quad at 0.5 plus the offset, in the 0..1 orthographic space
		// that LoadOrtho sets up.
		mat.SetTRS(new Vector3(0.5f + m_Offset.x, 0.5f + m_Offset.y, 0), Quaternion.Euler(0, 0, m_Rotate), Vector3.one);
		GL.MultMatrix (mat);
		for (int pass = 0; pass < ColorMaterial.passCount; pass++) {
			ColorMaterial.SetPass(pass);
			GL.Begin( GL.QUADS );

			GL.TexCoord2(0, 0);
			GL.Vertex3(m_Pos0.x, m_Pos0.y, 0);

			GL.TexCoord2(0, 1);
			GL.Vertex3(m_Pos0.x, m_Pos1.y, 0);

			GL.TexCoord2(1, 1);
			GL.Vertex3(m_Pos1.x, m_Pos1.y, 0);

			GL.TexCoord2(1, 0);
			GL.Vertex3(m_Pos1.x, m_Pos0.y, 0);
			
			GL.End();
		}
		GL.PopMatrix();
		GL.PopMatrix();
	}
}
