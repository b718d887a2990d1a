/*
 * Calls PlayWait.Instance.Destroy() DESTORY_TIME seconds after Awake; the default delay is 999999
 * seconds.
 */
using UnityEngine;

public class AutoDestoryUI : MonoBehaviour 
{
	public GUIDefines.UI_ASSET_ID	UID;
	
	//自动删除的时间
	public float					DESTORY_TIME = 999999.0f;
	
	void Awake()
	{
		Invoke("DestoryUI", DESTORY_TIME);
	}
	
	private void DestoryUI()
	{
		PlayWait.Instance.Destroy();
	}
}
