/*
 * Merges every skinned mesh under SkinModel into one new SkinnedMeshRenderer added to PlayerModel,
 * and either object defaults to this object. Start gathers the renderers, and CombineAspect joins
 * their submeshes, materials and bones. Bones are rebound by name to the transforms found under
 * PlayerModel.
 */
using UnityEngine;
using System.Collections.Generic;


public class SkinMeshCombineEditorView : MonoBehaviour
{
    public GameObject PlayerModel;
    public GameObject SkinModel;
    
    void Start ()
    {
        if (null == PlayerModel)
        {
            PlayerModel = this.gameObject;
        }
        if (null == SkinModel)
        {
            SkinModel = this.gameObject;
        }
        SkinnedMeshRenderer[] CombineSkins = SkinModel.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (CombineSkins.Length < 1)
        {
            return;
        }
        SkinnedMeshRenderer AddToSkin = PlayerModel.AddComponent<SkinnedMeshRenderer>();

        CombineAspect(AddToSkin, CombineSkins, PlayerModel.transform);
    }

    /// <summary>
    /// Each source submesh becomes its own submesh, and materials are appended in the same renderer
    /// order. For example, renderers with 2 and 1 submeshes give 3 combine entries, 3 submeshes and
    /// the materials in matching order. Bones with no same-named transform under RootBone keep the
    /// source renderer's own bone in the bone list.
    /// </summary>
    private void CombineAspect(SkinnedMeshRenderer AddToSkin, SkinnedMeshRenderer[] CombineSkins, Transform RootBone)
    {
        if (null == AddToSkin || CombineSkins.Length < 1)
        {
            return;
        }
        List<CombineInstance> combineMeshs = new List<CombineInstance>();
        List<BoneMerge> combineBones = new List<BoneMerge>();

        List<Material> lstMats = new List<Material>();

        for (int i = 0; i < CombineSkins.Length; i++)
        {
            SkinnedMeshRenderer meshRenderer = CombineSkins[i];

            ////保存材质
            if (meshRenderer.materials.Length > 0)
            {
                lstMats.AddRange(meshRenderer.materials);
            }

            if (meshRenderer.bones.Length > 0)
            {
                for (int j = 0; j < meshRenderer.bones.Length; j++)
                {
                    Transform TargetBone = FindChild(meshRenderer.bones[j].name, RootBone);
                    if (null == TargetBone)
                    {
                        TargetBone = meshRenderer.bones[j];
                    }
                    if (null != TargetBone)
                    {
                        BoneMerge bm = new BoneMerge();
                        bm.Bone = TargetBone;
                        bm.bMerged = false;
                        bm.ParentName = string.Empty;
                        combineBones.Add(bm);
                    }
                }                
            }
            
            for (int j = 0; j < meshRenderer.sharedMesh.subMeshCount; j++)
            {
                CombineInstance ci = new CombineInstance();
                ci.mesh = meshRenderer.sharedMesh;
                ci.subMeshIndex = j;
                combineMeshs.Add(ci);
            }
        }

        if (combineMeshs.Count > 0)
        {
            AddToSkin.sharedMesh = new Mesh();
            // With mergeSubMeshes and useMatrices false, submeshes stay separate and vertices keep
            // each mesh's own local space.
            AddToSkin.sharedMesh.CombineMeshes(combineMeshs.ToArray(), false, false);
            AddToSkin.materials = lstMats.ToArray();
            List<Transform> t = new List<Transform>();
            for (int i = 0; i < combineBones.Count; i++)
            {
                t.Add(combineBones[i].Bone);
            }
            AddToSkin.bones = t.ToArray();
        }
    }

    /// <summary>
    /// One bone found under the root. Only Bone is read when the bones array is built, in list
    /// order.
    /// </summary>
    class BoneMerge
    {
        public Transform Bone;
        public string ParentName;
        public bool bMerged;
    }

    /// <summary>
    /// Depth-first search by exact name that returns the first match in child order. Parent itself
    /// is never compared, and null means no match.
    /// </summary>
    Transform FindChild(string BoneName, Transform Parent)
    {
        for (int i = 0; i < Parent.childCount; i++)
        {
            Transform child = Parent.GetChild(i);
            if (child.name == BoneName)
            {
                return child;
            }
            if (child.childCount > 0)
            {
                child = FindChild(BoneName, child);
                if (null != child)
                {
                    return child;
                }
            }
        }
        return null;
    }
}
