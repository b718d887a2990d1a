/*
 * Fills the stage-detail panel of the stage-challenge screen from a ChapterDetailInfo snapshot,
 * and keeps the panel updated for award scrolling and download progress. Awake finds every widget
 * by its child path and subscribes to three EventMgr events. OnDestroy unsubscribes them and
 * clears loaded covers. SetInfo writes a widget only if it was found, so a missing child just
 * leaves that part blank. The award arrow buttons and the music download fire events that reach
 * the handlers here, which scroll the two award lists or show a percentage on the download label.
 */
using UnityEngine;
using System.Collections.Generic;
using ZenmeTec;

public class PassModeLevelDetail : MonoBehaviour
{
    #region members
    UILabel txtCurrLevel;
    UISprite spMusicMode;
    UILabel txtMusicChapter;
    UITexture texMusicCover;
    UILabel txtMusicName;
    UILabel txtMusicSinger;
    UILabel txtMusicBPM;
    UILabel txtMusicLevel;
    UILabel txtDownloadLabel;
    UILabel txtEnergyNeed;
    UILabel txtLimitDesc;
    UILabel txtBoxDistance;
    OptListCtrl listAwardCtrl;
    OptListCtrl listPerfectAwardCtrl;
    #endregion

    #region method
    /// <summary>
    /// Maps the dance mode to a sprite name. Any mode other than traditional, including values not
    /// listed, falls back to the dynamic sprite.
    /// </summary>
    string GetModeSprite(EDanceMode mode)
    {
        if (mode == EDanceMode.DANCE_MODE_DYNAMIC)
        {
            return "FontDyn";
        }

        if (mode == EDanceMode.DANCE_MODE_TRADITIONAL)
        {
            return "FontTra";
        }

        return "FontDyn";
    }
    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="info"></param>
    public void SetInfo(PassModeMgr.ChapterDetailInfo info)
    {
        if (info == null)
        {
            return;
        }
        ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;
        // 歌曲
        MusicListTabLine music = loader.GetMusicData((int)info.currMusicId);
        // Without a music row nothing is written, so the panel keeps whatever the previous call
        // showed.
        if (music == null)
        {
            return;
        }
        // 关卡
        MissionNameList missionData = loader.GetMissionNameList(info.currLevelId);

        // 当前关卡进度
        if (null != txtCurrLevel)
        {
            txtCurrLevel.text = StringFormat.Format(MESSAGE_ID.PASSMODE_LEVEL_LIMIT_DESC, info.currLevelCounter);
        }

        // 难度类型
        if (null != spMusicMode)
        {
            spMusicMode.spriteName = GetModeSprite(info.currMusicMode);
        }
        
        // 章节名字
        if (null != txtMusicChapter && null != missionData)
        {
            txtMusicChapter.text = missionData.Name;
        }
        // 歌曲名字
        if (null != txtMusicName)
        {
            txtMusicName.text = music.M_szName;
        }
        // 歌手
        if (null != txtMusicSinger)
        {
            txtMusicSinger.text = music.M_szSinger;
        }
        // BPM
        if (null != txtMusicBPM)
        {
            txtMusicBPM.text = music.M_szDisplayBPM;
        }
        // 难度
        if (null != txtMusicLevel)
        {
            txtMusicLevel.text = loader.GetMusicLevelDesc(info.currMusicLevel);
        }
        // existence tag
        if (null != txtDownloadLabel)
        {
            // The label is visible only while the song is not on disk. OnMusicDownloadProgress
            // later reuses it for the percentage.
            txtDownloadLabel.gameObject.SetActive(!MusicMgr.Instance.IsExistMusic(info.currMusicId));
        }
        // cover
        MusicCoverLoader.Instance.DelettAll();
        MusicCoverLoader.Instance.LoadCover(music.M_szCover, texMusicCover, null, null);

        // HP
        if (null != txtEnergyNeed)
        {
            txtEnergyNeed.text = info.currLevelActionPower.ToString();
        }
        // limit desc
        if (null != txtLimitDesc)
        {
            txtLimitDesc.text = info.currMusicLimitDesc;
        }
        // box distance
        int distance = 0;
        MESSAGE_ID msgId = MESSAGE_ID.PASSMODE_IS_BOX;
        int boxColumn = info.currLevelId % PassModeMgr.LEVEL_LOOP_COUNT;

        if (boxColumn != 0)
        {
            distance = PassModeMgr.LEVEL_LOOP_COUNT - boxColumn;
            msgId = MESSAGE_ID.PASSMODE_LEAVE_BOX;
        }

        if (null != txtBoxDistance)
        {
            txtBoxDistance.text = StringFormat.Format(msgId, distance);
        }

        // one star award
        if (null != listAwardCtrl)    
        {
            // convert star award to opt list ctrl user data(callback)
            List<CourseAwardItem> starAward = info.currStarAward;

            if (null != starAward)
            {
                // The identity lambda only upcasts each CourseAwardItem to
                // OptListCtrl.OptListItem. When the list is null, the control keeps its previous
                // items.
                listAwardCtrl.UpdateItemList(starAward.ConvertAll<OptListCtrl.OptListItem>((award) => { return award; }));
            }
        }
        
        // 3 star award
        if (null != listPerfectAwardCtrl)
        {
            // convert 3 star award to opt list ctrl user data(callback)
            List<CourseAwardItem> perfectAward = info.threeStarAward;
            
            if (null != perfectAward)
            {
                listPerfectAwardCtrl.UpdateItemList(perfectAward.ConvertAll<OptListCtrl.OptListItem>((award) => { return award; } ));
            }
        }
    }
    #endregion

    #region event
    /// <summary>
    /// Events are registered before the widgets are looked up. The handlers null-check their
    /// widgets, so an event arriving this early does nothing.
    /// </summary>
    void Awake() 
    {
        EventMgr.Instance.RegisterEvent(EEventType.PassMode_AwardBtnDir, OnAwardBtnDir);
        EventMgr.Instance.RegisterEvent(EEventType.PassMode_PerfectAwardBtnDir, OnPerfectAwardBtnDir);
        EventMgr.Instance.RegisterEvent(EEventType.PassMode_MusicDownloadProgress, OnMusicDownloadProgress);

        txtCurrLevel = NGUITools.FindChildComponent<UILabel>(this.gameObject, "PassName/Num");
        // The sprite is found under its dynamic-mode child name; SetInfo later changes only its
        // spriteName.
        spMusicMode = NGUITools.FindChildComponent<UISprite>(this.gameObject, "MusicGroup/Mode/FontDyn");
        txtMusicChapter = NGUITools.FindChildComponent<UILabel>(this.gameObject, "PassName/Name");

        texMusicCover = NGUITools.FindChildComponent<UITexture>(this.gameObject, "MusicGroup/Cover");
        txtMusicName = NGUITools.FindChildComponent<UILabel>(this.gameObject, "MusicGroup/MusicInfo/Name");
        txtMusicSinger = NGUITools.FindChildComponent<UILabel>(this.gameObject, "MusicGroup/MusicInfo/Singer");
        txtMusicBPM = NGUITools.FindChildComponent<UILabel>(this.gameObject, "MusicGroup/MusicInfo/BPM");
        txtMusicLevel = NGUITools.FindChildComponent<UILabel>(this.gameObject, "MusicGroup/MusicInfo/Level");
        txtDownloadLabel = NGUITools.FindChildComponent<UILabel>(this.gameObject, "MusicGroup/DP");

        txtEnergyNeed = NGUITools.FindChildComponent<UILabel>(this.gameObject, "HPLimit/HP");
        txtLimitDesc = NGUITools.FindChildComponent<UILabel>(this.gameObject, "LimitInfo/LimitDesc");
        txtBoxDistance = NGUITools.FindChildComponent<UILabel>(this.gameObject, "MarkGroup/Label");

        listAwardCtrl = NGUITools.FindChildComponent<OptListCtrl>(this.gameObject, "AwardInfo/AwardPanel");
        listPerfectAwardCtrl = NGUITools.FindChildComponent<OptListCtrl>(this.gameObject, "AwardPerfectInfo/AwardPanel");
    }

    void OnDestroy()
    {
        EventMgr.Instance.UnRegisterEvent(EEventType.PassMode_AwardBtnDir, OnAwardBtnDir);
        EventMgr.Instance.UnRegisterEvent(EEventType.PassMode_PerfectAwardBtnDir, OnPerfectAwardBtnDir);
        EventMgr.Instance.UnRegisterEvent(EEventType.PassMode_MusicDownloadProgress, OnMusicDownloadProgress);

        MusicCoverLoader.Instance.DelettAll();
    }

    void OnAwardBtnDir(object param)
    {
        // The payload is a bool fired by PassModeUIEvent: true (previous) moves the list by +1,
        // false (next) by -1.
        bool move = (bool)param;

        if (null != listAwardCtrl)
        {
            listAwardCtrl.MoveCell(move ? 1 : -1);
        }
    }

    void OnPerfectAwardBtnDir(object param)
    {
        bool move = (bool)param;

        if (null != listPerfectAwardCtrl)
        {
            listPerfectAwardCtrl.MoveCell(move ? 1 : -1);
        }
    }

    void OnMusicDownloadProgress(object obj)
    {
        if(null == txtDownloadLabel)
        {
            return;
        }

        // The payload is a boxed float percent from PassModeMgr. It must be unboxed as float
        // before the int cast, and the cast truncates, so 37.8 shows as 37%.
        int progress = (int)((float)obj);

        if (null != txtDownloadLabel )
        {
            // The label has to be reactivated because SetInfo hides it once the song is present.
            if (!txtDownloadLabel.gameObject.activeInHierarchy)
            {
                txtDownloadLabel.gameObject.SetActive(true);
            }

            txtDownloadLabel.text = progress.ToString() + "%";
        }
    }
    #endregion
}
