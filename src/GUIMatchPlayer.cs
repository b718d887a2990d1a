/*
 * Runs up to four quick-match slots as spinning reels of three player cards each, then settles
 * every slot on the matched dancer. OnInitMainUI finds each slot panel and its three InfoItem
 * cards, and records where each card starts in the grid. Roll moves the cards one place down the
 * grid with tweens. Its callback, OnFinished, moves the last card to the top with random data from
 * RandMatchPlayer, rotates the card list and calls Roll again, so the reel keeps looping while
 * that slot's m_bStart flag is set. StopRoll clears the flag, and the next callback fills all
 * three cards with the stored dancer.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

public class GUIMatchPlayer : GUIBase
{
    private const int MAX_RAND_COUNT = 3;

    /// <summary>
    /// Holds one card's child widgets: icon, name, sex, VIP decorations and title. A child missing
    /// from the scene leaves its field null, and SetData then skips it.
    /// </summary>
    public class MatchPlayerInfo {
        private GameObject m_Object = null;
        private UITexture m_HeadTex = null;
        private UserHeadIconWidget m_HeadWidget = null;
        private UILabel m_NameLabel = null;
        private UISprite m_SexSprite = null;
        private VipHeadIcon m_vipHead = null;
        private VipName m_vipName = null;
        private UIPlayerTitle m_PlayerTitle = null;

        public GameObject Obj{
            get{ return m_Object;}
        }

        public void SetData(QuickMatchDancer data){
            if (null == data){
                return;
            }            

            if (null != m_SexSprite){
                // A Sex value of 1 selects the female icon; any other value shows the male one.
                m_SexSprite.spriteName = (1 == data.Sex)?"FemaleIcon":"MaleIcon";
            }

            if (null != m_NameLabel){
                m_NameLabel.text = data.Name;
            }
            // The returned widget replaces the stored one so that Destory can later release
            // whichever widget is current.
            m_HeadWidget = UserHeadIconWidget.ChangeUserHeadIconWidget(m_HeadWidget, data.HeadIconId, m_HeadTex);
            if (null != m_vipHead) {
                m_vipHead.Reset(DiamondMemberMgr.Instance.GetVipDecalId(data.PlayerBaseInfo, EVipResStyle.Head));
            }
            if (null != m_vipName) {
                m_vipName.Reset(DiamondMemberMgr.Instance.GetVipDecalId(data.PlayerBaseInfo, EVipResStyle.Name));
            }
            if (null != m_PlayerTitle) {
                m_PlayerTitle.ResetInfo(data.PlayerBaseInfo);
            }
        }

        /// <summary>
        /// Children are looked up by fixed names under strRoot, such as strRoot + "/Name". Each
        /// lookup is independent, so one missing child does not stop the others from binding.
        /// </summary>
        public void Init(string strRoot){
            m_Object = GameObject.Find(strRoot);
            GameObject tempObj = null;
            tempObj = GameObject.Find(strRoot + "/Icon");
            if(null != tempObj){
                m_HeadTex = tempObj.GetComponent<UITexture>();
            }
            tempObj = GameObject.Find(strRoot + "/Name");
            if(null != tempObj){
                m_NameLabel = tempObj.GetComponent<UILabel>();
            }
            tempObj = GameObject.Find(strRoot + "/Sex");
            if (null != tempObj){
                m_SexSprite = tempObj.GetComponent<UISprite>();
            }

            tempObj = GameObject.Find(strRoot + "/VipHead");
            if(null != tempObj)
            {
                m_vipHead = tempObj.GetComponent<VipHeadIcon>();
            }

            tempObj = GameObject.Find(strRoot + "/VipName");
            if(null != tempObj)
            {
                m_vipName = tempObj.GetComponent<VipName>();
            }

            tempObj = GameObject.Find(strRoot + "/Player");
            if (null != tempObj)
            {
                m_PlayerTitle = tempObj.GetComponent<UIPlayerTitle>();
            }

        }

        public void Destory(){
            UserHeadIconWidget.ReleaseUserHeadIconWidget(m_HeadWidget);
        }
    }
	
	/// <summary>
	/// Per-slot state, indexed 0 to 3: the three cards in their current visual order, the original
	/// local positions of InfoItem0..2, and whether that slot's reel is spinning.
	/// </summary>
	List<MatchPlayerInfo>[] m_lstMatchPlayerInfo = new List<MatchPlayerInfo>[4];
	List<Vector3>[] m_lstPos = new List<Vector3>[4];
	bool[] m_bStart = new bool[4];

	/// <summary>
	/// The dancer each slot shows once its reel stops, and the panel root that is switched on for
	/// that slot.
	/// </summary>
	QuickMatchDancer[] m_CurrMatchPlayer = new QuickMatchDancer[4];
	GameObject[] m_objRoll = new GameObject[4];

    public override void OnInitMainUI(AssetBundle AssetData)
    {
		GameObject tempObj = null;

		for(int i=0; i < 4; i++) {
			m_lstMatchPlayerInfo[i] = new List<MatchPlayerInfo>();
			m_lstPos[i] = new List<Vector3>();


            string strRootPath = m_strUIRoot + "/Main/JoinPlayerInfo/PlayerPanel" + (i + 1).ToString();

            m_objRoll[i] = GameObject.Find(strRootPath);

			// A card is created even when its scene object is not found, so each list holds
			// MAX_RAND_COUNT cards. A position is added only for objects that are found.
			for(int j = 0; j < MAX_RAND_COUNT; j++) {
                tempObj = GameObject.Find(strRootPath + "/Grid/InfoItem" + j);
				if(null != tempObj) {
					m_lstPos[i].Add(tempObj.transform.localPosition);
				}

				MatchPlayerInfo tempInfo = new MatchPlayerInfo();
                tempInfo.Init(strRootPath + "/Grid/InfoItem" + j);
				m_lstMatchPlayerInfo[i].Add(tempInfo);
			}
		}
		
        RandMatchPlayer.Instance.Init();
    }

    public override void OnDestroyUI()
    {
        ResetRoll();
    }

    public override void OnFocus(object obj)
    {
    }

	/// <summary>
	/// Steps an index back with wraparound over the three cards, so 0 gives 2.
	/// </summary>
	int GetPrecObj(int nIndex){
		nIndex--;
		if(nIndex < 0){
            nIndex = MAX_RAND_COUNT - 1;
		}

		return nIndex;
	}

	/// <summary>
	/// Steps an index forward with wraparound, so 2 gives 0. Roll uses this to choose where each
	/// card moves.
	/// </summary>
	int GetNextObj(int nIndex){
		nIndex++;
		if(nIndex >= MAX_RAND_COUNT){
			nIndex = 0;
		}
		
		return nIndex;
	}

	/// <summary>
	/// Hides all four panels and releases the head icon widget of every card. OnDestroyUI calls it.
	/// </summary>
	void ResetRoll() {
        for (int i = 0; i < 4; i++ )
        {
            if (null == m_objRoll[i])
            {
                continue;
            }
            m_objRoll[i].SetActive(false);
        }

		if(null != m_lstMatchPlayerInfo){
            for (int i = 0; i < 4; i++)
            {
				if(null == m_lstMatchPlayerInfo[i]){
					continue;
				}
				for (int j = 0; j < m_lstMatchPlayerInfo[i].Count; j++ )
				{
					if(null == m_lstMatchPlayerInfo[i][j]){
						continue;
					}
					m_lstMatchPlayerInfo[i][j].Destory();
				}
			}
		}
	}

	/// <summary>
	/// Fills a slot's three cards from the first three dancers before the reel spins. An
	/// out-of-range index, a missing panel, or a list with fewer than MAX_RAND_COUNT dancers leaves
	/// the slot unchanged.
	/// </summary>
	public void InitRollData(int nIndex, List<QuickMatchDancer> lstTemp){
        if (null == lstTemp || lstTemp.Count <= 0)
        {
			return;
		}
		if(nIndex < 0 || nIndex >= 4){
			return;
		}
        if (null == m_objRoll[nIndex] || null == lstTemp)
        {
            return;
        }
        if (lstTemp.Count < MAX_RAND_COUNT)
        {
            return;
        }
		m_objRoll[nIndex].SetActive(true);
        for (int j = 0; j < MAX_RAND_COUNT; j++)
        {
			m_lstMatchPlayerInfo[nIndex][j].SetData(lstTemp[j]);
		}

	}

	/// <summary>
	/// Stores the final dancer. If the slot was not spinning, the dancer appears at once on all
	/// three cards. If it was spinning, clearing m_bStart lets the pending OnFinished callback
	/// apply the dancer when the current step ends.
	/// </summary>
	public void StopRoll(int nIndex, QuickMatchDancer Data, bool bImmediately){
		if(nIndex < 0 || nIndex >= 4){
			return;
		}
		m_CurrMatchPlayer[nIndex] = Data;
		if(!m_bStart[nIndex]){
			if(null != m_objRoll[nIndex]){
				m_objRoll[nIndex].SetActive(true);
				SetData(nIndex, Data);
			}
		}
		m_bStart[nIndex] = false;
	}

	void SetData(int nIndex, QuickMatchDancer Data){
		if(nIndex < 0 || nIndex >= 4){
			return;
		}
		if(null == m_lstMatchPlayerInfo[nIndex]){
			return;
		}
        for (int j = 0; j < MAX_RAND_COUNT; j++)
        {
			if(null == m_lstMatchPlayerInfo[nIndex][j]){
				continue;
			}
			m_lstMatchPlayerInfo[nIndex][j].SetData(Data);
		}
	}

	/// <summary>
	/// Each call makes one 0.2 s step: card 0 moves to position 1 and card 1 to position 2, while
	/// card 2 stays where it is.
	/// </summary>
	public void Roll(int nIndex){
		if(nIndex < 0 || nIndex >= 4){
			return;
		}
		m_objRoll[nIndex].SetActive(true);
		m_bStart[nIndex] = true;
        for (int j = 0; j < MAX_RAND_COUNT; j++)
        {
			int nNextObj = GetNextObj(j);
            if (j != (MAX_RAND_COUNT - 1))
            {
				TweenPosition.Begin(m_lstMatchPlayerInfo[nIndex][j].Obj, 0.2f, m_lstPos[nIndex][nNextObj]);
			}

            // Only the tween for card 1 carries OnFinished, with the slot index in mUserParam, so
            // each step triggers exactly one callback.
            if (j == (MAX_RAND_COUNT - 2))
            {
				TweenPosition tween = TweenPosition.Begin(m_lstMatchPlayerInfo[nIndex][j].Obj, 0.2f, m_lstPos[nIndex][nNextObj], OnFinished);
				tween.mUserParam = nIndex;
			}
		}
	}

	/// <summary>
	/// Runs at the end of each step. It either settles the slot on its stored dancer, or recycles
	/// the last card and starts the next step.
	/// </summary>
	void OnFinished(UITweener tween){
        if (null == tween)
        {
			return;
		}
		int nIndex =  (int)tween.mUserParam;
        if (!m_bStart[nIndex])
        {
			SetData(nIndex, m_CurrMatchPlayer[nIndex]);
			return;
		}
		// Card 1 now sits where card 2 is, so the last card jumps to the top position and is shown
		// with a new random dancer.
		m_lstMatchPlayerInfo[nIndex][MAX_RAND_COUNT - 1].Obj.transform.localPosition = m_lstPos[nIndex][0];
		m_lstMatchPlayerInfo[nIndex][MAX_RAND_COUNT - 1].SetData(RandMatchPlayer.Instance.GetNextData());
		MoveList(nIndex);
		Roll(nIndex);
	}

	/// <summary>
	/// Rotates the list by one place so list order matches screen order again: [A, B, C] becomes
	/// [C, A, B], the same order as positions 0, 1 and 2.
	/// </summary>
	void MoveList(int nIndex){
		MatchPlayerInfo tempInfo = m_lstMatchPlayerInfo[nIndex][MAX_RAND_COUNT - 1];
		m_lstMatchPlayerInfo[nIndex].RemoveAt(MAX_RAND_COUNT - 1);
		m_lstMatchPlayerInfo[nIndex].Insert(0, tempInfo);
	}
}
