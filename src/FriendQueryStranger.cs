/*
 * Manages a stranger list panel: Awake locates the grid and hides its template row, and refreshing
 * or closing the panel destroys every listed row, with a refresh also repositioning the grid.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("rrmusic/Friend/FriendQueryStranger")]
public class FriendQueryStranger : MonoBehaviour
{
    private UIGrid gridContainer;
    private FriendInfoSummary cboFriendInfoSummaryTemplate;
    private List<FriendInfoSummary> listStrangers = new List<FriendInfoSummary>();
    
	public void OpenUI()
	{
		gameObject.SetActive(true);
	}
	
	public void CloseUI()
	{
		gameObject.SetActive(false);
		// Clearing after deactivation leaves no rows when the panel opens again.
		ClearList();
	}
	
	public void RefreshList(List<FriendInfo> strangers)
	{
		ClearList();
        gridContainer.Reposition();	
	}

    void ClearList()
    {
        // Each entry is removed before it is destroyed, so the loop always advances; null entries
        // are simply dropped.
        while (listStrangers.Count > 0)
        {
            FriendInfoSummary cboFriendInfo = listStrangers[0];
            listStrangers.Remove(cboFriendInfo);
            if (null != cboFriendInfo)
            {
                DestroyImmediate(cboFriendInfo.gameObject);
            }
        }
    }

    FriendInfoSummary CreateNewStrangerSummary()
    {
        GameObject go = NGUITools.AddCloneChild(cboFriendInfoSummaryTemplate.gameObject.transform.parent.gameObject,cboFriendInfoSummaryTemplate.gameObject);

        return go.GetComponent<FriendInfoSummary>();
    }

    void InitCtrl()
    {
        // Both paths are relative to this object; the template stays hidden and is the clone
        // source, and its parent receives each new row.
        gridContainer = NGUITools.FindChildComponent<UIGrid>(gameObject, "StrangerPanel/Grid");
        cboFriendInfoSummaryTemplate = NGUITools.FindChildComponent<FriendInfoSummary>(gameObject, "StrangerPanel/Grid/Stranger0");
        if (null != cboFriendInfoSummaryTemplate)
        {
            cboFriendInfoSummaryTemplate.gameObject.SetActive(false);
        }
    }

    void Awake()
    {
        InitCtrl();
    }
}
