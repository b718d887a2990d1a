/*
 * Forwards clicks and scroll events from one constellation lottery UI element to the shared
 * ConstellationLotteryLogicMain singleton. Before opening the lottery or rolling it, the code
 * checks offline mode and shows a two-second tip instead. Each instance also watches the
 * singleton's bNextTick flag once per frame in LateUpdate.
 */
using UnityEngine;
using ZenmeTec;

public class ConstellationLotteryEvent : MonoBehaviour {
    /// <summary>
    /// Index of the constellation this element represents. The default of -1 marks it as none, and
    /// OnScrollBar accepts only 0 to 11.
    /// </summary>
    public int ConstellationType = -1;

	void Start () {
	
	}
	
	void Update () {
	
	}

    void LateUpdate()
    {
        // Several instances may run this check, but the first one to see the flag clears it, so
        // ResetCurrentConsIndex runs once per raised flag.
        if (ConstellationLotteryLogicMain.Instance.bNextTick)
        {
            ConstellationLotteryLogicMain.Instance.ResetCurrentConsIndex();
            ConstellationLotteryLogicMain.Instance.bNextTick = false;
        }
    }

    void OnStartRoll()
    {
        if (OfflinePlay.Offline)
        {
            MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f);
            return;
        }

        ConstellationLotteryLogicMain.Instance.TryRollLottery();
    }

    void CloseLottery()
    {     
        ConstellationLotteryLogicMain.Instance.CloseLottery();
    }

	void OpenLotteryUI()
	{
		if(OfflinePlay.Offline)
		{
			MessageBox.Instance.CreateTipIdBox(MESSAGE_ID.OFFLINE_MODE, 2f);
			return;
		}

		ConstellationLotteryLogicMain.Instance.OpenLotteryUI ();
	}
	
	/// <summary>
	/// Finds the element at nIndex in this object's DraggableLoopPanel and makes its constellation
	/// current. The singleton is updated only when the constellation actually changes, and an
	/// out-of-range index or an element without a valid type does nothing.
	/// </summary>
	void OnScrollBar(int nIndex)
    {
		DraggableLoopPanel pDraggableLoopPanel = transform.gameObject.GetComponent<DraggableLoopPanel>();
		if(pDraggableLoopPanel == null || pDraggableLoopPanel.TransList.Count <= nIndex)
			return;

		Transform trans = pDraggableLoopPanel.TransList[nIndex];
        
		if(trans != null)
		{
			ConstellationLotteryEvent pConstellationLotteryEvent = trans.gameObject.GetComponent<ConstellationLotteryEvent>();
			if(pConstellationLotteryEvent != null && pConstellationLotteryEvent.ConstellationType >= 0 && pConstellationLotteryEvent.ConstellationType <12)
			{
				if(ConstellationLotteryLogicMain.Instance.CurrentConstellation != (Constellation)pConstellationLotteryEvent.ConstellationType)
					ConstellationLotteryLogicMain.Instance.SetCurrentConstellation((Constellation)pConstellationLotteryEvent.ConstellationType);
			}
		}
	}

    void MoveConsIndexUp()
    {
        ConstellationLotteryLogicMain.Instance.MoveConsIndexUp();
    }
    void MoveConsIndexDown()
    {
        ConstellationLotteryLogicMain.Instance.MoveConsIndexDown();
    }

    void CloseStarAward()
    {
        ConstellationLotteryLogicMain.Instance.CloseStarAward();
    }

    public void ShowAvatarLeft()
    {
        // -1 steps the avatar display one way, and ShowAvatarRight passes 1 for the other.
        ConstellationLotteryLogicMain.Instance.ShowAvatarClick(-1);
    }

    public void ShowAvatarRight()
    {
        ConstellationLotteryLogicMain.Instance.ShowAvatarClick(1);
    }
}
