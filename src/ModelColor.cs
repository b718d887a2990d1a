/*
 * Builds a recoloured copy of an image on the CPU, as a singleton. CreateModelColorTexture decodes
 * the image and mask bytes into textures and requires equal sizes. It then runs RGBHSBColor on
 * each pixel, which converts to hue, saturation and brightness, adds the H, S and B offsets and
 * converts back into m_NewColor. The scratch arrays and m_NewColor are instance fields reused for
 * every pixel, so RGBHSBColor's result is read from m_NewColor right after each call.
 */
using UnityEngine;

public class ModelColor
{
    private static readonly ModelColor s_Instance = new ModelColor();
    public static ModelColor Instance
    {
        get { return s_Instance; }
    }

    //填充颜色值
    private float m_HValue = 0;
    private float m_SValue = 0;
    private float m_BValue = 0;

    //存储rgb的HSB数据
    private float[] m_hsb = new float[3];
    /// <summary>
    /// m_rearranged holds the channels as 0 to 255 floats, sorted ascending, and m_bRGB keeps their
    /// unsorted byte values for finding which channel was min and max.
    /// </summary>
    private float[] m_rearranged = new float[3];
    float[] m_colval = new float[3];
    int[] m_hsbval = new int[3];
    byte[] m_bRGB = new byte[3];  //填充颜色 
    Color  m_NewColor = new Color();
    public Texture2D CreateModelColorTexture(AssetBundle ImageAsset, AssetBundle MaskAsset)
    {
        float fStart = Time.realtimeSinceStartup;
        if (null == ImageAsset || null == ImageAsset.mainAsset || null == MaskAsset || null == MaskAsset.mainAsset)
        {
            PlayerAssetMgr.DeleteAsset(ImageAsset, true);
            PlayerAssetMgr.DeleteAsset(MaskAsset, true);
            return null;
        }

        TextAsset txtImage = ImageAsset.mainAsset as TextAsset;
        TextAsset txtMask = MaskAsset.mainAsset as TextAsset;
        // Both assets are released on every path, and the decoded textures are destroyed before
        // returning.
        if (txtImage.bytes.Length < 1 || txtMask.bytes.Length < 1)
        {
            PlayerAssetMgr.DeleteAsset(ImageAsset, true);
            PlayerAssetMgr.DeleteAsset(MaskAsset, true);
            return null;
        }
        Texture2D TextureImage = new Texture2D(2,2);
        Texture2D TextureMask = new Texture2D(2,2);
        TextureImage.LoadImage( txtImage.bytes );
        TextureMask.LoadImage( txtMask.bytes );
        PlayerAssetMgr.DeleteAsset(ImageAsset, true);
        PlayerAssetMgr.DeleteAsset(MaskAsset, true);
        int iWidth = TextureImage.width;
        int iHeight = TextureImage.height;
        // The mask must match the image size exactly, otherwise null is returned.
        if ( iWidth != TextureMask.width ||  iHeight != TextureMask.height )
        {
            Object.DestroyImmediate(TextureImage);
            Object.DestroyImmediate(TextureMask);
            return null;
        }

        Texture2D NewTexture = new Texture2D(iWidth,iHeight);
        //获得颜色
        for ( int i = 0; i < iWidth; ++i )
        {
            for ( int j = 0; j < iHeight; ++j )
            {
                Color ImageCol = TextureImage.GetPixel(i,j);
                Color MaskCol = TextureMask.GetPixel(i,j);
                RGBHSBColor(ImageCol,MaskCol);
                NewTexture.SetPixel(i,j,m_NewColor);
            }
        }

        Object.DestroyImmediate(TextureImage);
        Object.DestroyImmediate(TextureMask);
        // Apply with makeNoLongerReadable true frees the CPU copy, so GetPixel can no longer be
        // used on the result.
        NewTexture.Apply(false, true);//执行参数为：是否生成贴图的mip map，是否free内存，并返回贴图(传出的）
        float fEnd = Time.realtimeSinceStartup - fStart;
        ClientLog.Instance.Log("Create HSB color texture time : " + fEnd.ToString());
        return NewTexture;
    }

    void RGBHSBColor(Color ImageCol, Color MaskCol)
    {
        m_rearranged[0] = ImageCol.r * 255;
        m_rearranged[1] = ImageCol.g * 255;
        m_rearranged[2] = ImageCol.b * 255;

        m_bRGB[0] = (byte)m_rearranged[0];
        m_bRGB[1] = (byte)m_rearranged[1];
        m_bRGB[2] = (byte)m_rearranged[2];

        int MaxValue_Index = 0;
        int MinValue_Index = 0;
        //冒泡排序
        for ( int i = 0; i < 2; ++i )
        {
            for ( int j = 0; j < 2 - i; ++j )
            {
                if ( m_rearranged[j] > m_rearranged[j + 1] )
                {
                    float fTempValue = m_rearranged[j + 1];
                    m_rearranged[j + 1] = m_rearranged[j];
                    m_rearranged[j] = fTempValue;
                }
            }
        }

        // On ties the later channel wins, so for (200,200,50) the max index becomes 1.
        for ( int i = 0; i < 3; ++i )
        {
            if ( (byte)m_rearranged[0] == m_bRGB[i] )
            {
                MinValue_Index = i;
            }
            if ( (byte)m_rearranged[2] == m_bRGB[i] )
            {
                MaxValue_Index = i;
            }
        }

        m_hsb[2] = m_rearranged[2] / 255;
        // Brightness is max/255 and saturation is 1 - min/max, which is 0 for black.
        m_hsb[1] = m_rearranged[2] > 0 ? 1 - m_rearranged[0] / m_rearranged[2] : 0;
        // This reduces to maxIndex*120 ± 60*(mid-min)/(max-min). The sign is positive when the min
        // channel follows the max one. For (255,128,0) that gives s=1, v=1 and a hue of about 30.1
        // degrees.
        m_hsb[0] = MaxValue_Index * 120 + 60.0f * (m_rearranged[1] / m_hsb[1] / m_rearranged[2] + (1 - 1 / m_hsb[1])) * ((MaxValue_Index - MinValue_Index + 3) % 3 == 1 ? 1 : -1);
        while ( m_hsb[0] < 0 ) m_hsb[0] += 360;
        m_hsb[0] = m_hsb[0] / 360;
        // h is the hue in whole degrees plus the hue offset. Red, green and blue are sampled at
        // h+240, h+120 and h.
        int h = (int)(m_hsb[0] * 360 + m_HValue);
        m_colval[0] = 0;
        m_colval[1] = 0;
        m_colval[2] = 0;
        m_hsbval[0] = h + 240;
        m_hsbval[1] = h + 120;
        m_hsbval[2] = h;
        for (int i = 0; i < 3; ++i )
        {
            // A channel is full within 60 degrees of 240, ramps down to 0 by 120, and is 0 beyond
            // that. For h=30 this gives red 1, green 0.5 and blue 0.
            float fABS = Mathf.Abs(m_hsbval[i] % 360 - 240);
            if (fABS <= 60)
            {
                m_colval[i] = 1;
            }
            else if (60 < fABS && fABS < 120)
            {
                m_colval[i] = 1 - (fABS - 60) / 60;
            }
            else
            {
                m_colval[i] = 0;
            }
            // This blends toward white by 1 - (saturation + offset) and then scales by brightness
            // plus offset. Alpha is copied from the source pixel.
            m_colval[i] += (1 - m_colval[i]) * (1 - (m_hsb[1] + m_SValue));
            m_colval[i] *= (m_hsb[2] + m_BValue);

        }

        m_NewColor.r = m_colval[0];
        m_NewColor.g = m_colval[1];
        m_NewColor.b = m_colval[2];
        m_NewColor.a = ImageCol.a ;
    }
}
