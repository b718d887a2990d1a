/*
 * Shows a short stack of floating "+amount" tips for gained attributes. Init reads the timings
 * from the default ini reader, caches the item template and parent under the given UI root, and
 * hides the template. AddAttrTip clones the template through CreateAttrItem into an AttrItem,
 * which picks and lays out its sprites, and then re-stacks the list. ProcessAttr, called
 * repeatedly, expires old tips; each one fades and is destroyed after s_FadeOut seconds.
 */
using UnityEngine;
using System.Collections.Generic;

public class AttrTip {

	// 时间
	static public float s_TimeOut = 5;
	static public float s_FadeOut = 1;

	public class AttrValue
	{
		public EAttrType 	eType;
		public long			lValue;

		public AttrValue()
		{
		}

	};

	/// <summary>
	/// One tip on screen: it owns its cloned GameObject and the sprites and label found beneath it,
	/// and keeps its creation time for expiry.
	/// </summary>
	public class AttrItem
	{
		private GameObject 	m_Obj;
		private UISprite 	m_IconSprite;
		private UISprite	m_NameSprite;
		private UILabel		m_Label;
		private float		m_fTime;

		public AttrItem()
		{
		}

		public bool IsOverTime()
		{
			// Uses unscaled real time, so tips still expire while Time.timeScale is zero; with
			// s_TimeOut 5, a tip created at 10.0 counts as over from 15.0.
			if(Time.realtimeSinceStartup - m_fTime >= s_TimeOut)
			{
				return true;
			}
			return false;
		}

		public void SetPos(Vector3 pos)
		{
			if(null == m_Obj)
			{
				return;
			}
			// Only y changes; x and z keep the values the clone was given.
			m_Obj.transform.localPosition = new Vector3(m_Obj.transform.localPosition.x, pos.y, m_Obj.transform.localPosition.z);
		}

		public void Init(GameObject obj, string strRoot, AttrValue attr)
		{
			m_fTime = Time.realtimeSinceStartup;

			m_Obj = obj;
			{
				GameObject gameObject = null;
				// GameObject.Find matches only active objects, so strRoot must name the already
				// activated clone; a missing child leaves its field null, and later steps skip it.
				gameObject = GameObject.Find(strRoot+"/Icon");
				if(null != gameObject)
				{
					m_IconSprite = gameObject.GetComponent<UISprite>();
				}
			}
			{
				GameObject gameObject = null;
				gameObject = GameObject.Find(strRoot+"/Name");
				if(null != gameObject)
				{
					m_NameSprite = gameObject.GetComponent<UISprite>();
				}
			}
			{
				GameObject gameObject = null;
				gameObject = GameObject.Find(strRoot+"/Label");
				if(null != gameObject)
				{
					m_Label = gameObject.GetComponent<UILabel>();
				}
			}
			{
				// 显示
				string strSprite = string.Empty;
				string strFont = string.Empty;

				// Types not listed leave both sprite names empty.
				switch(attr.eType)
				{
				case EAttrType.Coin:
					strSprite = "Sprite0";
					strFont = "SpriteFont0";
					break;
				case EAttrType.Diamond:
					strSprite = "Sprite1";
					strFont = "SpriteFont1";
					break;
				case EAttrType.Popular:
					strSprite = "Sprite2";
					strFont = "SpriteFont2";
					break;
				case EAttrType.Exp:
					strSprite = "Sprite3";
					strFont = "SpriteFont3";
					break;

				case EAttrType.Point:
					strSprite = "Sprite4";
					strFont = "SpriteFont4";
					break;
				case EAttrType.BindDiamond:
					strSprite = "Sprite5";
					strFont = "SpriteFont5";
					break;
				case EAttrType.Jewels:
					strSprite = "Sprite6";
					strFont = "SpriteFont6";
					break;
				case EAttrType.VipLiveness:
					strSprite = "Sprite7";
					strFont = "SpriteFont7";
					break;
				case EAttrType.Charm:
					strSprite = "Sprite8";
					strFont = "SpriteFont8";
					break;
				}

				float nameX = 0f;
				Vector3 nameV3 = Vector3.zero;
				if(null != m_NameSprite)
				{
					m_NameSprite.spriteName = strFont;
					m_NameSprite.MakePixelPerfect();

					nameX = m_NameSprite.gameObject.transform.localScale.x;
					nameV3 = m_NameSprite.gameObject.transform.localPosition;
				}

				if(null != m_IconSprite)
				{
					m_IconSprite.spriteName = strSprite;
					m_IconSprite.MakePixelPerfect();

					// The icon goes left of the name with an 8-unit gap. With the name at x 0 and
					// scale x 100 and an icon of scale x 40: 0 - 50 - 20 - 8 = -78.
					Vector3 pos = m_IconSprite.gameObject.transform.localPosition;
					pos.x = nameV3.x;
					pos.x -= nameX * 0.5f;
					pos.x -= m_IconSprite.gameObject.transform.localScale.x * 0.5f;
					pos.x -= 8;
					m_IconSprite.gameObject.transform.localPosition = pos;
				}

				if(null != m_Label)
				{
					m_Label.text = "+"+ attr.lValue.ToString();

					// The label starts 8 units right of the name's right edge: 0 + 50 + 8 = 58.
					// Without a name sprite, both offsets are measured from x 0.
					Vector3 pos = m_Label.gameObject.transform.localPosition;
					pos.x = nameV3.x;
					pos.x += nameX * 0.5f;
					pos.x += 8;
					m_Label.gameObject.transform.localPosition = pos;
				}
			}
		}

		public void FadeOut(float fTime)
		{
			if(null != m_IconSprite)
			{
				TweenColor.Begin(m_IconSprite.gameObject, fTime, new Color(1, 1, 1, 0));
			}

			if(null != m_NameSprite)
			{
				TweenColor.Begin(m_NameSprite.gameObject, fTime, new Color(1, 1, 1, 0));
			}
			if(null != m_Label)
			{
				TweenColor.Begin(m_Label.gameObject, fTime, new Color(1, 1, 1, 0));
			}
		}

		public void Destory()
		{
			// 渐隐
			FadeOut(s_FadeOut);

			// The destroy is delayed by the same s_FadeOut as the fade, so the object goes away
			// when the fade ends.
			if(null != m_Obj)
			{
				GameObject.Destroy(m_Obj, s_FadeOut);
			}
		}
	};

	// 数据
	List<AttrItem> 	m_lstItems = new List<AttrItem>();
	GameObject		m_objCopy;		// 拷贝模版
	GameObject		m_objParent;	// 父节点
	Vector3			m_vSrcPos;		// 初始坐标
	Vector3			m_vTargetPos;	// 结束坐标

	string			m_strRoot;
	int				m_Id;
	float			m_fLastTime;	// 最后一次更新的时间

	public void AddAttrTip(EAttrType eType, long lValue)
	{
		AttrValue attr = new AttrValue();
		attr.eType = eType;
		attr.lValue = lValue;

		AttrItem value = CreateAttrItem(attr);
		if(null == value)
		{
			return;
		}

		// At most four tips are kept; on a fifth, the oldest at index 0 is faded and removed
		// first.
		if(m_lstItems.Count >= 4)
		{
			// 移除最上面的节点
			AttrItem item = m_lstItems[0];
			if(null != item)
			{
				item.Destory();
			}
			m_lstItems.RemoveAt(0);
		}

		m_lstItems.Add(value);

		for(int i = 0; i < m_lstItems.Count; ++i)
		{
			if(null == m_lstItems[i])
			{
				continue;
			}

			Vector3 pos = Vector3.zero;
			// Restacks by index, 50 units apart: index 0 at y 0 and index 3 at y -150.
			pos.y = -50 * i;
			m_lstItems[i].SetPos(pos);
		}
	}

	public void ProcessAttr()
	{
		if(m_lstItems.Count <= 0)
		{
			return;
		}

		// Removes at most one expired tip per call. The break also avoids skipping the element
		// that shifts into index i. Remaining tips are not re-stacked here.
		for(int i = 0; i < m_lstItems.Count; ++i)
		{
			if(null == m_lstItems[i])
			{
				continue;
			}
			
			// 超时了
			if(m_lstItems[i].IsOverTime() == true)
			{
				// 销毁
				m_lstItems[i].Destory();
				
				// 删除节点
				m_lstItems.RemoveAt(i);
				break;
			}
		}
	}

	public void Init(string strRoot)
	{
		// Keys under section info override the statics, with 5 and 1 as defaults.
		if(null != GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader)
		{
			s_TimeOut = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("info", "timeout", 5);
			s_FadeOut = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader.GetFloat("info", "fadeout", 1);
		}

		m_strRoot = strRoot;
		GameObject gameObject = null;

		gameObject = GameObject.Find( strRoot +"/Parent/InitPos");
		if(null != gameObject)
		{
			m_vSrcPos = gameObject.transform.localPosition;
		}

		gameObject = GameObject.Find( strRoot +"/Parent/TargePos");
		if(null != gameObject)
		{
			m_vTargetPos = gameObject.transform.localPosition;
		}

		// The template is found before it is deactivated, because Find no longer returns it once
		// inactive; its clones therefore start inactive.
		gameObject = GameObject.Find( strRoot+"/Item");
		if(null != gameObject)
		{
			gameObject.SetActive(false);
		}
		m_objCopy = gameObject;

		gameObject = GameObject.Find( strRoot +"/Parent");
		m_objParent = gameObject;
		
	}

	public void Destroy()
	{

	}

	public AttrItem CreateAttrItem(AttrValue valueItem)
	{
		if(null == m_objCopy || null == m_objParent || valueItem == null)
		{
			return null;
		}

		GameObject add = GameObject.Instantiate(m_objCopy) as GameObject;
		if(null == add)
		{
			return null;
		}

		add.SetActive(true);
		add.transform.parent = m_objParent.transform;
		add.transform.localPosition = m_vSrcPos;
		// Starting at scale zero and tweening to one over 0.3 seconds gives a pop-in.
		add.transform.localScale = Vector3.zero;
		// The unique name must be set before Init, which finds the children by this path under
		// Parent.
		add.name = "item"+m_Id.ToString();
		m_Id++;

		AttrItem item = new AttrItem();
		item.Init(add, m_strRoot +"/Parent/"+add.name, valueItem);

		TweenScale.Begin(add, 0.3f, Vector3.one);

		return item;
	}

}
