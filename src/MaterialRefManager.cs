/*
 * Answers material and texture lookups for a model from the material data ConfigUpdate holds for
 * it. Each method fetches the model's entry and scans its material property list in order. A
 * missing model or list gives null, or String.Empty for the property-name lookup, which is the
 * same value that lookup returns when nothing matches.
 */
using System;
using System.Collections.Generic;

/// <summary> 图像数据管理器 </summary>
public class MaterialRefManager
{
    private static readonly MaterialRefManager s_Instance = new MaterialRefManager();
    public static MaterialRefManager Instance
    {
        get { return s_Instance; }
    }
#region 函数
    /// <summary>
    /// 获取模型上所有的材质上指定的贴图名
    /// </summary>
    /// <param name="szObjName">模型名 </param>
    /// <returns>贴图名列表</returns>
    public List<String> GetObjectAllMaterialTexture( String szObjName )
    {
        MaterialInObject matInObj = ConfigUpdate.Instance.GetMaterialInObject( szObjName );
        if( null == matInObj || null == matInObj.ListMaterialProperty )
        {
            return null;
        }
        // The result interleaves names: each new material name is followed by its texture names.
        // For example, material A with t1 and t2, then B with t3, gives A, t1, t2, B, t3.
        List< String > listTexName = new List< string >();
        for( int i = 0, icnt = matInObj.ListMaterialProperty.Count; i < icnt; ++i )
        {
            MaterialPropertyList matPropList = matInObj.ListMaterialProperty[ i ];
            // Contains checks the whole list, texture names included. A repeated material is
            // skipped along with its textures, and so is a material whose name equals an earlier
            // texture. Texture names are added without that check.
            if( String.IsNullOrEmpty( matPropList.SzMaterialName ) || listTexName.Contains( matPropList.SzMaterialName ) )
            {
                continue;
            }
            listTexName.Add( matPropList.SzMaterialName );
            if( null != matPropList.ListNames && matPropList.ListNames.Count > 0 )
            {
                for( int j = 0, jcnt = matPropList.ListNames.Count; j < jcnt; ++j )
                {
                    listTexName.Add( matPropList.ListNames[ j ].SzTextureName );
                }
            }
         }
         // The list is empty, not null, when the model has entries but none with a material name.
         return listTexName;
    }

    /// <summary>
    /// 获取模型上指定材质的属性和贴图信息
    /// </summary>
    /// <param name="szObjName">模型名 </param>
    /// <param name="szMatName">材质名 </param>
    /// <returns>贴图信息</returns>
    public MaterialPropertyList GetObjectMaterialTexture( String szObjName, String szMatName )
    {
        MaterialInObject matInObj = ConfigUpdate.Instance.GetMaterialInObject( szObjName );
        if( null == matInObj || null == matInObj.ListMaterialProperty )
        {
            return null;
        }
        for( int i = 0, icnt = matInObj.ListMaterialProperty.Count; i < icnt; ++i )
        {
            MaterialPropertyList matPropList = matInObj.ListMaterialProperty[ i ];
            // String.Equals is ordinal and case sensitive, and the first entry with that material
            // name wins.
            if( String.Equals( matPropList.SzMaterialName, szMatName ) )
            {
                return matPropList;
            }
        }
        return null;
    }

    /// <summary>
    /// 查找材质上纹理的属性名
    /// </summary>
    /// <param name="szObjName">模型名</param>
    /// <param name="szMatName">材质名 </param>
    /// <param name="szTexName">贴图名 </param>
    /// <returns>属性名</returns>
    public String GetObjectMaterialPropertyName( String szObjName, String szMatName, String szTexName )
    {
        MaterialInObject matInObj = ConfigUpdate.Instance.GetMaterialInObject( szObjName );
        if( null == matInObj || null == matInObj.ListMaterialProperty )
        {
            return String.Empty;
        }
        for( int i = 0, icnt = matInObj.ListMaterialProperty.Count; i < icnt; ++i )
        {
            MaterialPropertyList matPropList = matInObj.ListMaterialProperty[ i ];
            // Every entry with the material name is searched, and the first texture match across
            // them gives the property name.
            if( String.Equals( szMatName, matPropList.SzMaterialName )
                && null != matPropList.ListNames && matPropList.ListNames.Count > 0 )
            {
                for( int j = 0, jcnt = matPropList.ListNames.Count; j < jcnt; ++j )
                {
                    if( String.Equals( szTexName, matPropList.ListNames[ j ].SzTextureName ) )
                    {
                        return matPropList.ListNames[ j ].SzPropertyName;
                    }
                }
            }
        }
        return String.Empty;
    }
#endregion
}
