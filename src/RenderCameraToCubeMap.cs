/*
 * Draws a Render button in OnGUI. When it is clicked on an object that has a Camera, it renders
 * that camera into a temporary cubemap while every MirrorReflection is switched off. It then
 * copies each of the six faces, flipped vertically, into a Texture2D and encodes that as PNG.
 * Finally it destroys both temporary textures.
 */
using UnityEngine;

[ExecuteInEditMode]
public class RenderCameraToCubeMap : MonoBehaviour
{
    /// <summary>
    /// Edge length in pixels of the cubemap faces and of the copy texture. GetPixels returns
    /// iTextureSize*iTextureSize colours per face, which must match the size of tex for SetPixels.
    /// </summary>
    int iTextureSize = 1024;
    void OnGUI()
    {
        if (GUI.Button(new Rect(100, 100, 80, 40), "Render!"))
        {
            Camera cm = GetComponent<Camera>();
            if (null != cm)
            {
                Cubemap cubemap = new Cubemap(iTextureSize, TextureFormat.RGB24, false);
                // HideAndDontSave keeps the temporary textures out of the hierarchy and out of
                // scene saving, so they must be destroyed by hand at the end.
                cubemap.hideFlags = HideFlags.HideAndDontSave;

                Texture2D tex = new Texture2D(iTextureSize, iTextureSize, TextureFormat.RGB24, false);
                tex.hideFlags = HideFlags.HideAndDontSave;
                MirrorReflection[] reflectors = FindSceneObjectsOfType(typeof(MirrorReflection)) as MirrorReflection[];
                // state always gets at least one slot, so an empty search still allocates length
                // 1. It holds each reflector's enabled flag so the loop after rendering can put it
                // back.
                bool[] state = new bool[(reflectors != null && reflectors.Length > 0) ? reflectors.Length : 1];
                if (reflectors != null && reflectors.Length > 0)
                {
                    for (int i = 0; i < reflectors.Length; ++i)
                    {
                        state[i] = reflectors[i].enabled;
                        reflectors[i].enabled = false;
                    }
                }
                cm.RenderToCubemap(cubemap);

                if (reflectors != null && reflectors.Length > 0)
                {
                    for (int i = 0; i < reflectors.Length; ++i)
                    {
                        reflectors[i].enabled = state[i];
                    }
                }

                for (int i = 0; i < 6; i++)
                {
                    CubemapFace face = CubemapFace.PositiveX;
                    // Maps the loop index to faces in the order -X, -Y, -Z, +X, +Y, +Z. The
                    // PositiveX default is always replaced, because every i from 0 to 5 has a
                    // case.
                    switch (i)
                    {
                        case 0:
                            face = CubemapFace.NegativeX;
                            break;
                        case 1:
                            face = CubemapFace.NegativeY;
                            break;
                        case 2:
                            face = CubemapFace.NegativeZ;
                            break;
                        case 3:
                            face = CubemapFace.PositiveX;
                            break;
                        case 4:
                            face = CubemapFace.PositiveY;
                            break;
                        case 5:
                            face = CubemapFace.PositiveZ;
                            break;
                    }

                    Color[] col = cubemap.GetPixels(face);
                    int iHalfSize = iTextureSize / 2;

                    // Flips the face vertically. For each column x, it swaps row iTop with row
                    // iBottom and moves both inward until the middle. With size 1024, row 0 swaps
                    // with 1023 and row 511 with 512, which is 512 swaps per column.
                    for (int x = 0; x < iTextureSize; ++x)
                    {
                        int iTop = 0;
                        int iBottom = iTextureSize - 1;
                        while (iTop < iHalfSize)
                        {	
                            Color temColor = col[x + iTop * iTextureSize];
                            col[x + iTop * iTextureSize] = col[x + iBottom * iTextureSize];
                            col[x + iBottom * iTextureSize] = temColor;

                            iTop++;	
                            iBottom--;
                        }
                    }
                    tex.SetPixels(col);
                    
                    // tex is reused for each of the six faces, so each encode sees only the
                    // current face.
                    byte[] bytes = tex.EncodeToPNG();
                }
                // DestroyImmediate is used because the component also runs in edit mode, where
                // deferred Destroy is not allowed.
                DestroyImmediate(cubemap);
                DestroyImmediate(tex);
            }
        }
    }
}
