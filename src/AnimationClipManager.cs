/*
 * Caches animation clips loaded from asset bundles, counting references by asset name and
 * registering each clip on the Animation component of the same GameObject. Start must run before
 * GetAnimClip or DeleteAnimClip, because it sets the shared instance and creates the list.
 * GetAnimClip adds a reference and DeleteAnimClip removes one. A clip is stopped, removed and
 * destroyed only when its count reaches zero.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimationClipManager : MonoBehaviour
{
	private static AnimationClipManager s_Instance = null;
	public static AnimationClipManager Instance
	{
		get
		{
			return s_Instance;
		}
	}

	public class AnimClipRef
	{
		public AnimationClip clip = null;
		public int iRef = 0;
		public string szName = string.Empty;
	}
	List<AnimClipRef> m_AnimList = null;

	Animation m_Animation = null;

	void Start()
	{
		s_Instance = this;
		m_Animation = GetComponent<Animation>();
		m_AnimList = new List<AnimClipRef>();
	}

	//For Anim
	public AnimationClip GetAnimClip(AssetBundle AssetData, ParamData paramData)
	{
		// Without an Animation component the clip comes straight from the bundle and is not
		// counted, so DeleteAnimClip will not find it later.
		if (null == m_Animation)
		{
			return GetAnimClipFromAsset(AssetData);
		}
		else
		{
			// A name that is already cached only gains a reference and returns the shared clip, so
			// the bundle's clip is not added a second time.
			foreach (AnimClipRef animRef in m_AnimList)
			{
				if (animRef.szName.Equals(paramData.szAssetName))
				{
					animRef.iRef += 1;
					return animRef.clip;
				}
			}

			AnimationClip Clip = GetAnimClipFromAsset(AssetData);
			if (null == Clip)
			{
				return null;
			}
			m_Animation.AddClip(Clip, paramData.szAssetName);
			AnimClipRef newAnimClip = new AnimClipRef();
			// The stored clip is read back from the Animation state registered under that name.
			newAnimClip.clip = m_Animation[paramData.szAssetName].clip;
			newAnimClip.szName = paramData.szAssetName;
			newAnimClip.iRef = 1;

			m_AnimList.Add(newAnimClip);

			return newAnimClip.clip;
		}
	}

	public void DeleteAnimClip(string szName)
	{
		foreach (AnimClipRef animRef in m_AnimList)
		{
			if (animRef.szName.Equals(szName))
			{
				animRef.iRef -= 1;

				if (animRef.iRef <= 0)
				{
					if (null != m_Animation)
					{
						m_Animation.Stop(szName);
						m_Animation.RemoveClip(szName);
					}

					if (null != animRef.clip)
					{
						GameObject.DestroyImmediate(animRef.clip, true);
					}
					m_AnimList.Remove(animRef);
				}

				// Leaving right after Remove stops the foreach from advancing over a list it has
				// just changed, which would throw.
				break;
			}
		}
	}

	AnimationClip GetAnimClipFromAsset(AssetBundle AssetFile)
	{
		if (null != AssetFile && null != AssetFile.mainAsset)
		{
			// The "as" cast gives null when the main asset is not an AnimationClip, and
			// GetAnimClip then returns null without caching anything.
			return AssetFile.mainAsset as AnimationClip;
		}
		return null;
	}
}
