/*
 * Runs delayed actions on the bind UI for BindLogic. Intervalometer maps an action type to one of
 * this class's method names and schedules it with Invoke, which looks methods up by name, so
 * CloseUI and ChangeToBind must keep these exact names.
 */
using UnityEngine;

public class BindMono : MonoBehaviour
{
	private DynamicUI m_DynamicUI = null;

	public enum BindMonoInvokeType
	{
		CloseUI,
		ChangeToBind,
	};

    // Use this for initialization
    void Start()
    {
		GameObject gameLogic = GameObject.Find("/CommonScript/GameLogic");
		if (null != gameLogic){
			m_DynamicUI = gameLogic.GetComponent<DynamicUI>();
		}
    }

    // Update is called once per frame
    void Update()
    {

    }

	public void Intervalometer(BindMonoInvokeType eType, float fTime)
	{
		string szMsg = string.Empty;
		switch(eType){
			case BindMonoInvokeType.CloseUI:
				szMsg = "CloseUI";
				break;

			case BindMonoInvokeType.ChangeToBind:
				szMsg = "ChangeToBind";
				break;
		}

		if (string.IsNullOrEmpty(szMsg)){
			return;
		}

		// Unknown types map to an empty name and return above, so nothing is scheduled.
		Invoke(szMsg, fTime);
	}
	
	void CloseUI()
	{
		if (null != m_DynamicUI){
			m_DynamicUI.DestroyUI(GUIDefines.UI_ASSET_ID.BIND);
		}
	}

	void ChangeToBind()
	{
		BindLogic.Instance.OnChangeUI(BindLogic.BindUIType.Bind);
	}
}
