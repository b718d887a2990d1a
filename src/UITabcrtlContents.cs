/*
 * Each tab copies its sprite and sprite names into a UITabItem in Awake and, when clicked, asks
 * the nearest parent UITabCrtl to select it by name. The item is a snapshot, so later edits to
 * these public fields do not reach the controller.
 */
using UnityEngine;

public class UITabcrtlContents : MonoBehaviour {
	private UITabCrtl m_TabCrtl;
	private UITabCrtl.UITabItem mItem = null;
	public UISprite sprite;
	public string name;
	public string spriteNameSelect;
	public string spriteNameNormal;

	void Awake()
	{
		m_TabCrtl = NGUITools.FindInParents<UITabCrtl>(this.gameObject);
		mItem = new UITabCrtl.UITabItem();
		mItem.name= name;
		mItem.sprite		= sprite;
		mItem.spriteNameNormal	= spriteNameNormal;
		mItem.spriteNameSelect	= spriteNameSelect;
	}

	public UITabCrtl.UITabItem TabItem
	{
		get{return mItem;}
	}

	void OnClick()
	{
		// Without a parent controller, clicks are ignored.
		if(null == m_TabCrtl || mItem == null) return;

		m_TabCrtl.Select(mItem.name);
	}
}
