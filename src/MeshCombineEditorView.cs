/*
 * On Start, merges the meshes of all MeshFilters under SkinModel into the first filter. Each
 * source submesh stays a separate submesh with a matching material list, and the other filters'
 * objects are deactivated. Both model fields fall back to this object when unassigned.
 */
using UnityEngine;
using System.Collections.Generic;

public class MeshCombineEditorView : MonoBehaviour 
{
	public GameObject PlayerModel;
	public GameObject SkinModel;
	
	void Start ()
	{
		if(null == PlayerModel)
		{
			PlayerModel = gameObject;			
		}
		
		if(null == SkinModel)
		{
			SkinModel = gameObject;			
		}
		
		MeshFilter[] CombineSkins = SkinModel.GetComponentsInChildren<MeshFilter>();
		if(CombineSkins.Length < 1)
		{return;}
		
		CombineAspect(CombineSkins);
	}
	
	
	private void CombineAspect(MeshFilter[] CombineSkins)   
	{             
		if(CombineSkins.Length < 1) 
		{
			return;
		}
		List<CombineInstance> combineInstances = new List<CombineInstance>();
		List<Material> materials = new List<Material>();
		for (int i=0; i < CombineSkins.Length; i++)//实现解析MeshFilter   
		{                    
			MeshFilter aCombineSkin = CombineSkins[i];    	
			Renderer aRenderer = aCombineSkin.GetComponent<Renderer>();
			// A missing renderer gives no materials, so its submeshes get null entries and the
			// material list stays aligned with the combine instances.
			Material[] mats = (null != aRenderer) ? aRenderer.sharedMaterials : new Material[0];
			for(int j =0; j<aCombineSkin.sharedMesh.subMeshCount; j++)
			{
				CombineInstance combine = new CombineInstance();                    
				combine.mesh = aCombineSkin.sharedMesh;                    
				combine.subMeshIndex = j;
				combineInstances.Add(combine);
				// Filters with 2 and 1 submeshes give three instances and three materials, in that
				// order.
				materials.Add(j < mats.Length ? mats[j] : null);
			}
		    if (i != 0)                    
				CombineSkins[i].gameObject.SetActive(false);                
			}         
		
		if(combineInstances.Count > 0)
		{             
			// The mesh is replaced only after the loop has read the first filter's original mesh.
			// mergeSubMeshes false keeps the submeshes apart, and useMatrices false ignores the
			// transforms.
			CombineSkins[0].sharedMesh = new Mesh();                          
			CombineSkins[0].sharedMesh.CombineMeshes(combineInstances.ToArray(), false, false);        
		}
		Renderer firstRenderer = CombineSkins[0].GetComponent<Renderer>();
		if(combineInstances.Count > 0 && null != firstRenderer)
		{
			firstRenderer.sharedMaterials = materials.ToArray();
		}
	}
}
