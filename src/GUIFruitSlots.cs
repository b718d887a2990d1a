/*
 * Drives a twelve-cell fruit slot machine screen built on the GUIBase window flow. OnInitMainUI
 * caches labels, sprites and panels by scene path, blanks the grid and then notifies
 * FruitSlotsMgr, and OnDestroyUI releases icons and effects before notifying it again. Cells are
 * addressed by index 0 to 11 through the paths Icon00 to Icon11 and through two Hashtables keyed
 * by that index. Public methods let the manager fill prices, award cells and the prize pools, step
 * a highlight around the ring, mark draw results and open a prop selection panel. Icon IDs loaded
 * into cells or panel copies are remembered so the matching clear methods can delete them from
 * ItemIconLoader.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GUIFruitSlots : GUIBase
{
    /// <summary>
    /// When checked, a roll counts ten draws instead of one (see GetCurrentRollCount).
    /// </summary>
    private UICheckbox m_TimesCheckBox;
    private UILabel m_DiamondPoolLbl;
    private UILabel m_BindDiamondPoolLbl;
    private UILabel m_labelCost;
    private UnityEngine.GameObject m_PlayerParent;
    private PlayerRotationSliderEvent m_RotaScript;
    private UILabel m_ItemName;
    private UILabel m_ItemCount;
    private UITexture m_ItemImage;
    private UnityEngine.GameObject m_SelectPanel;
    private UnityEngine.GameObject m_SelectParent;
    private UIGrid m_SelectGrid;
    private UnityEngine.GameObject m_SelectItem;
    private UILabel m_LeftTimes;
    private UnityEngine.GameObject m_LeftTimesObj;
    /// <summary>
    /// Index of the cell the rolling highlight last landed on; it starts at -1 so the first
    /// HightLightNext lands on cell 0.
    /// </summary>
    private int m_CurrentHightLightIndex = -1;
    /// <summary>
    /// Cell whose background currently shows SliceBack_2 from HightLightIndex, or -1 when none;
    /// HightLightIndex uses it to restore the previous cell before marking a new one.
    /// </summary>
    private int m_CurrentHightLightSprite = -1;
    /// <summary>
    /// Cell positions from the last draw result, which may repeat when one position is hit more
    /// than once; the twinkle methods repaint these cells.
    /// </summary>
    private List<int> m_TwinkleSpriteList = new List<int>();
    /// <summary>
    /// Item IDs whose icons were loaded into the grid cells, kept so ClearSlotDataList can delete
    /// them from ItemIconLoader.
    /// </summary>
    private List<int> m_ItemList = new List<int>();
    /// <summary>
    /// Copies of the selection template created by OpenSelectFruit, destroyed again by
    /// ClearPropList.
    /// </summary>
    private List<UnityEngine.GameObject> m_PropObj2 = new List<UnityEngine.GameObject>();
    /// <summary>
    /// Item IDs loaded into the selection copies, parallel to m_PropObj2, so their icons can be
    /// deleted.
    /// </summary>
    private List<int> m_PropList2 = new List<int>();
    /// <summary>
    /// Maps a cell index (boxed int) to that cell's Name label; a missing key reads back as null,
    /// so lookups outside 0 to 11 are skipped by the null checks.
    /// </summary>
    private Hashtable m_NameLabelList = new Hashtable();
    /// <summary>
    /// Maps a cell index to that cell's SliceBack sprite, whose sprite name switches between
    /// SliceBack_1 (normal) and SliceBack_2 (lit).
    /// </summary>
    private Hashtable m_SpriteList = new Hashtable();

    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Every lookup below is null-checked, so a node missing from the prefab leaves its field
        // null and the later refresh methods skip it.
        UnityEngine.GameObject right = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/AwardArea/Award1/Label");
        if (right != null)
        {
            this.m_DiamondPoolLbl = right.GetComponent<UILabel>();
        }
        right = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/AwardArea/Award2/Label");
        if (right != null)
        {
            this.m_BindDiamondPoolLbl = right.GetComponent<UILabel>();
        }
        right = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/Select/Checkbox");
        if (right != null)
        {
            this.m_TimesCheckBox = right.GetComponent<UICheckbox>();
        }
        this.m_PlayerParent = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/PlayerBack/PlayerPos");
        right = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/PlayerBack/Rota");
        if (right != null)
        {
            this.m_RotaScript = right.GetComponent<PlayerRotationSliderEvent>();
        }
        right = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/Top/IconName/Label");
        if (right != null)
        {
            this.m_ItemName = right.GetComponent<UILabel>();
        }
        right = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/Top/IconName/ItemImage");
        if (right != null)
        {
            this.m_ItemImage = right.GetComponent<UITexture>();
        }
        right = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/Top/Number/Num");
        if (right != null)
        {
            this.m_ItemCount = right.GetComponent<UILabel>();
        }
        right = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/Select/Tips");
        if (right != null)
        {
            this.m_labelCost = right.GetComponent<UILabel>();
        }
        this.m_LeftTimesObj = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/Select/LabelTimesObj");
        right = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/Select/LabelTimesObj/LabelTimes");
        if (right != null)
        {
            this.m_LeftTimes = right.GetComponent<UILabel>();
        }
        this.m_SelectPanel = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/SelectPanel");
        if (this.m_SelectPanel != null)
        {
            this.m_SelectParent = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/SelectPanel/Award/Grid");
            if (this.m_SelectParent != null)
            {
                this.m_SelectGrid = this.m_SelectParent.GetComponent<UIGrid>();
            }
            // Award0 is the template for selection entries; it is hidden so only its instantiated
            // copies show.
            this.m_SelectItem = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/SelectPanel/Award/Award0");
            if (this.m_SelectItem != null)
            {
                this.m_SelectItem.SetActive(false);
            }
            this.m_SelectPanel.SetActive(false);
        }
        // Cell names are zero padded to two digits, so index 7 becomes Icon07 and index 11 becomes
        // Icon11; the same padding is repeated everywhere a cell is found by path.
        for (int i = 0; i < 12; i++)
        {
            string str = string.Empty;
            if (i < 10)
            {
                str = "0" + i.ToString();
            }
            else
            {
                str = i.ToString();
            }
            right = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/IconArea/Grid/Icon" + str + "/Name");
            if (right != null)
            {
                UILabel component = right.GetComponent<UILabel>();
                if (component != null)
                {
                    this.m_NameLabelList[i] = component;
                }
            }
            right = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/IconArea/Grid/Icon" + str + "/SliceBack");
            if (right != null)
            {
                UISprite sprite = right.GetComponent<UISprite>();
                if (sprite != null)
                {
                    this.m_SpriteList[i] = sprite;
                }
            }
        }
        // Blanks all twelve cells before the manager is told the UI is ready.
        this.ClearSlotDataList();
        // Called last, after every reference is cached and the grid is blanked.
        FruitSlotsMgr.Instance.UiLoadFinish();
    }

    /// <summary>
    /// Anchor transform for the player model, or null when the PlayerPos node was not found.
    /// </summary>
    public UnityEngine.Transform PlayerParent
    {
        get
        {
            if (this.m_PlayerParent != null)
            {
                return this.m_PlayerParent.transform;
            }
            return null;
        }
    }

    public override GUIBase.EBackgroundState showBackgroundState
    {
        get
        {
            return GUIBase.EBackgroundState.Show;
        }
    }

    /// <summary>
    /// Releases grid icons, the highlight effect and the control player, and resets the manager's
    /// effect ID to 0 before reporting that teardown is finished.
    /// </summary>
    public override void OnDestroyUI()
    {
        this.ClearSlotDataList();
        this.m_CurrentHightLightSprite = -1;
        EffectTools.Instance.Delete(FruitSlotsMgr.Instance.FruitEffUniqueID);
        FruitSlotsMgr.Instance.FruitEffUniqueID = 0;
        FruitSlotsMgr.Instance.ResetControlPlayer();
        FruitSlotsMgr.Instance.UiDestroyFinish();
    }

    public override void OnFocus(object obj)
    {
    }

    /// <summary>
    /// Writes the two prize pool amounts as plain numbers; either label is skipped if it was not
    /// found.
    /// </summary>
    public void RefreshSlotPool(int diamond, int bindDiamond)
    {
        if (this.m_DiamondPoolLbl != null)
        {
            this.m_DiamondPoolLbl.text = diamond.ToString();
        }
        if (this.m_BindDiamondPoolLbl != null)
        {
            this.m_BindDiamondPoolLbl.text = bindDiamond.ToString();
        }
    }

    /// <summary>
    /// Advances the highlight one cell around the ring and returns the new index: from 11 it wraps
    /// to 0, so successive calls go 0, 1, ..., 11, 0. Besides repainting the background it spawns
    /// the highlight particle on that cell.
    /// </summary>
    public int HightLightNext()
    {
        this.m_CurrentHightLightIndex++;
        if (this.m_CurrentHightLightIndex >= 12)
        {
            this.m_CurrentHightLightIndex = 0;
        }
        this.HightLightIndex(this.m_CurrentHightLightIndex);
        string str = string.Empty;
        if (this.m_CurrentHightLightIndex < 10)
        {
            str = "0" + this.m_CurrentHightLightIndex.ToString();
        }
        else
        {
            str = this.m_CurrentHightLightIndex.ToString();
        }
        UnityEngine.GameObject iconObj = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/IconArea/Grid/Icon" + str);
        if (iconObj != null)
        {
            this.CreateParticle(iconObj);
        }
        return this.m_CurrentHightLightIndex;
    }

    /// <summary>
    /// Paints every cell from the last result with the lit background; calling this and
    /// HideTwinkleHightLight in turn switches those cells between the two looks.
    /// </summary>
    public void ShowTwinkleHightLight()
    {
        if (this.m_TwinkleSpriteList != null)
        {
            foreach (int num in this.m_TwinkleSpriteList)
            {
                UISprite sprite = this.m_SpriteList[num] as UISprite;
                if (sprite != null)
                {
                    sprite.spriteName = "SliceBack_2";
                }
            }
        }
    }

    public void HideTwinkleHightLight()
    {
        if (this.m_TwinkleSpriteList != null)
        {
            foreach (int num in this.m_TwinkleSpriteList)
            {
                UISprite sprite = this.m_SpriteList[num] as UISprite;
                if (sprite != null)
                {
                    sprite.spriteName = "SliceBack_1";
                }
            }
        }
    }

    /// <summary>
    /// Restores the previously lit cell to SliceBack_1 and hides its name, then lights the given
    /// cell and shows its name, so at most one cell is lit through this path at a time.
    /// </summary>
    public void HightLightIndex(int index)
    {
        if (this.m_CurrentHightLightSprite >= 0)
        {
            UISprite sprite = this.m_SpriteList[this.m_CurrentHightLightSprite] as UISprite;
            if (sprite != null)
            {
                sprite.spriteName = "SliceBack_1";
            }
            this.HideItemName(this.m_CurrentHightLightSprite);
            this.m_CurrentHightLightSprite = -1;
        }
        UISprite sprite2 = this.m_SpriteList[index] as UISprite;
        if (sprite2 != null)
        {
            sprite2.spriteName = "SliceBack_2";
        }
        // Stored even when no sprite exists for the index, so the next call still tries to restore
        // it.
        this.m_CurrentHightLightSprite = index;
        this.ShowItemName(index);
    }

    /// <summary>
    /// Marks each drawn position with the result effect and records it for twinkling, then writes
    /// hit counts on cells drawn more than once. For results at positions 3, 3 and 7, cell 3 gets
    /// "2" in its Number label and cell 7's label is left untouched.
    /// </summary>
    public void ShowSlotResults(ZenmeTec.SCSlotDoDrawMsg msg)
    {
        // Cleared even when msg is null, so a null or empty result leaves nothing to twinkle.
        this.m_TwinkleSpriteList.Clear();
        if ((msg != null) && (msg.Result != null))
        {
            Dictionary<int, int> dictionary = new Dictionary<int, int>();
            foreach (ZenmeTec.SlotDrawResult result in msg.Result)
            {
                this.m_TwinkleSpriteList.Add(result.Position);
                string str = string.Empty;
                if (result.Position < 10)
                {
                    str = "0" + result.Position.ToString();
                }
                else
                {
                    str = result.Position.ToString();
                }
                UnityEngine.GameObject gameObject = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/IconArea/Grid/Icon" + str);
                // Removes any result effect left on the cell from an earlier draw before adding a
                // new one, so each cell carries at most one EffectObj2 from this path.
                for (int i = 0; i < gameObject.transform.childCount; i++)
                {
                    UnityEngine.Transform child = gameObject.transform.GetChild(i);
                    if ((child != null) && (string.Compare(child.gameObject.name, "EffectObj2") == 0))
                    {
                        UnityEngine.Object.DestroyImmediate(child.gameObject);
                    }
                }
                UnityEngine.GameObject target = null;
                target = EffectTools.Instance.CreateEffectObject(FruitSlotsMgr.Instance.FruitEffUniqueID2, true);
                if (target != null)
                {
                    target.transform.parent = gameObject.transform;
                    target.transform.localPosition = UnityEngine.Vector3.zero;
                    target.transform.localScale = UnityEngine.Vector3.one;
                    target.transform.name = "EffectObj2";
                    target.SetActive(true);
                }
                // Counts how many times each position occurs in this result.
                if (dictionary.ContainsKey(result.Position))
                {
                    dictionary[result.Position] = dictionary[result.Position] + 1;
                }
                else
                {
                    dictionary.Add(result.Position, 1);
                }
            }
            // Only positions 0 to 11 are checked, matching the twelve cells; a count of 1 writes
            // nothing.
            for (int j = 0; j <= 11; j++)
            {
                if (dictionary.ContainsKey(j) && (dictionary[j] > 1))
                {
                    string strIndex = string.Empty;
                    if (j < 10)
                    {
                        strIndex = "0" + j.ToString();
                    }
                    else
                    {
                        strIndex = j.ToString();
                    }
                    UnityEngine.GameObject numberObj = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/IconArea/Grid/Icon" + strIndex + "/Number");
                    if (numberObj != null)
                    {
                        UILabel label = numberObj.GetComponent<UILabel>();
                        if (label != null)
                        {
                            label.text = dictionary[j].ToString();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Returns 10 when the checkbox exists and is checked, otherwise 1, including when the checkbox
    /// was not found.
    /// </summary>
    public int GetCurrentRollCount()
    {
        int num = 1;
        if (this.m_TimesCheckBox != null)
        {
            if (this.m_TimesCheckBox.isChecked)
            {
                num = 10;
                return num;
            }
            num = 1;
        }
        return num;
    }

    /// <summary>
    /// Shows the currency item used for rolling: the count is inserted into the LOTTERY_EGG_REMAIN
    /// message template, and if that template is empty the count label is blanked instead of
    /// showing a bare number.
    /// </summary>
    public void RefreshItemData(int itemID, string name, int count)
    {
        if (this.m_ItemCount != null)
        {
            string messageTxt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.LOTTERY_EGG_REMAIN);
            if (!string.IsNullOrEmpty(messageTxt))
            {
                messageTxt = string.Format(messageTxt, count.ToString());
                this.m_ItemCount.text = messageTxt;
            }
            else
            {
                this.m_ItemCount.text = string.Empty;
            }
        }
        if (this.m_ItemName != null)
        {
            this.m_ItemName.text = name;
        }
        if (this.m_ItemImage != null)
        {
            ItemIconLoader.Instance.LoadIcon(EBagItemType.EBagItemType_BaseItem, itemID, this.m_ItemImage, null, null);
        }
    }

    public void SetDancePlayer(DancePlayer player, byte bSex)
    {
        if (this.m_RotaScript != null)
        {
            this.m_RotaScript.player = player;
        }
    }

    /// <summary>
    /// Fills the cost label and every award cell from the slot configuration; a null config changes
    /// nothing.
    /// </summary>
    public void RefreshSlotData(BaseFruitSlots slotsData)
    {
        if (slotsData != null)
        {
            if (this.m_labelCost != null)
            {
                string str = string.Empty;
                int num = 0;
                string costText = string.Empty;
                // Diamond cost takes precedence over bind diamond cost: with DiamondCost 50 the
                // text is "50" followed by the COURSE_FREEIB message, placed into the FRUIT_COST
                // template. When both costs are 0 or less the label is set to an empty string.
                if (slotsData.DiamondCost > 0)
                {
                    str = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.COURSE_FREEIB);
                    str = slotsData.DiamondCost + str;
                }
                else if (slotsData.BindDiamondCost > 0)
                {
                    str = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.COURSE_IB);
                    str = slotsData.BindDiamondCost + str;
                }
                if (!string.IsNullOrEmpty(str))
                {
                    costText = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(MESSAGE_ID.FRUIT_COST);
                    costText = string.Format(costText, str);
                }
                this.m_labelCost.text = costText;
            }
            // Fixed awards are drawn from a named icon and a message ID rather than from the item
            // tables.
            foreach (FixAwardData data in slotsData.FixAward)
            {
                if (data != null)
                {
                    string arg = string.Empty;
                    if (data.UIPos < 10)
                    {
                        arg = "0" + data.UIPos.ToString();
                    }
                    else
                    {
                        arg = data.UIPos.ToString();
                    }
                    UnityEngine.GameObject gameObj = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/IconArea/Grid/Icon" + arg);
                    if (gameObj != null)
                    {
                        string messageTxt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxt(data.NameMsgId);
                        this.FillItemObj(data.Icon, messageTxt, gameObj);
                    }
                }
            }
            foreach (OtherAwardData otherData in slotsData.OtherAward)
            {
                if (otherData != null)
                {
                    string arg = string.Empty;
                    if (otherData.UIPos < 10)
                    {
                        arg = "0" + otherData.UIPos.ToString();
                    }
                    else
                    {
                        arg = otherData.UIPos.ToString();
                    }
                    UnityEngine.GameObject item = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/IconArea/Grid/Icon" + arg);
                    if (item != null)
                    {
                        int itemID = 0;
                        // Sex 0 selects the male item variant; any other value selects the female
                        // one.
                        if (GlobalScriptInstanceMgr.Instance._PlayerControl.ControlPlayer.PlayerSex == 0)
                        {
                            itemID = otherData.ItemID_M;
                        }
                        else
                        {
                            itemID = otherData.ItemID_F;
                        }
                        // Names in these cells are written but hidden; ShowItemName reveals one
                        // when the cell is highlighted.
                        this.FillItemObj(itemID, otherData.Count, (byte)otherData.Time, item, true, otherData.UIPos);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Deletes every grid icon recorded in m_ItemList, then refills all twelve cells with item ID
    /// 0, count 0 and time 0, which resets their count, time and Number text and hides their names.
    /// </summary>
    public void ClearSlotDataList()
    {
        foreach (int num in this.m_ItemList)
        {
            ItemIconLoader.Instance.Delete(Item.GetBagType(num), num);
        }
        this.m_ItemList.Clear();
        for (int i = 0; i < 12; i++)
        {
            string str = string.Empty;
            if (i < 10)
            {
                str = "0" + i.ToString();
            }
            else
            {
                str = i.ToString();
            }
            UnityEngine.GameObject gameObj = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/IconArea/Grid/Icon" + str);
            if (gameObj != null)
            {
                this.FillItemObj(0, 0, 0, gameObj, true, i);
            }
        }
    }

    /// <summary>
    /// Blanks only the hit-count labels written by ShowSlotResults, leaving names, counts and icons
    /// in place.
    /// </summary>
    public void ClearSlotGiftData()
    {
        for (int i = 0; i < 12; i++)
        {
            string str = string.Empty;
            if (i < 10)
            {
                str = "0" + i.ToString();
            }
            else
            {
                str = i.ToString();
            }
            UnityEngine.GameObject numberObj = UnityEngine.GameObject.Find(this.m_strUIRoot + "/Main/RightArea/IconArea/Grid/Icon" + str + "/Number");
            if (numberObj != null)
            {
                UILabel label = numberObj.GetComponent<UILabel>();
                if (label != null)
                {
                    label.text = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Fills a cell from an icon name loaded through HeadIconLoader and a display name (null
    /// becomes empty); the cell's hit-count label is also cleared.
    /// </summary>
    private void FillItemObj(string iconName, string name, UnityEngine.GameObject objSmallItem)
    {
        if (null != objSmallItem)
        {
            if (name == null)
            {
                name = string.Empty;
            }
            UnityEngine.GameObject childObject = this.GetChildObject(objSmallItem.transform, "Name");
            if (null != childObject)
            {
                UILabel component = childObject.GetComponent<UILabel>();
                if (component != null)
                {
                    component.text = name;
                }
            }
            UnityEngine.GameObject imageObj = this.GetChildObject(objSmallItem.transform, "ItemImage");
            if (null != imageObj)
            {
                UITexture texture = imageObj.GetComponent<UITexture>();
                if (texture != null)
                {
                    HeadIconLoader.Instance.LoadIcon(iconName, texture);
                }
            }
            UnityEngine.GameObject numberObj = this.GetChildObject(objSmallItem.transform, "Number");
            if (null != numberObj)
            {
                UILabel numberLabel = numberObj.GetComponent<UILabel>();
                if (numberLabel != null)
                {
                    numberLabel.text = string.Empty;
                }
            }
        }
    }

    /// <summary>
    /// Fills a cell or selection entry from the item tables: the bag type of itemID decides whether
    /// the name and icon come from the base item or base avatar table, and a missing row is logged
    /// with the name left empty. With bHideName true the name goes to the grid's own label for
    /// index and is hidden; otherwise it goes to the entry's Name child.
    /// </summary>
    private void FillItemObj(int itemID, int itemCount, byte validTime, UnityEngine.GameObject objSmallItem, bool bHideName, int index)
    {
        string szName = string.Empty;
        string szIcon = string.Empty;
        EBagItemType bagType = Item.GetBagType(itemID);
        if (bagType == EBagItemType.EBagItemType_BaseItem)
        {
            BaseItem item = GUIBase.m_ClientLoader.GetBaseItem(itemID);
            if (item != null)
            {
                szName = item.SzName;
                szIcon = item.SzIcon;
            }
            else
            {
                ClientLog.Instance.LogErrorEx("item == null  id=" + itemID.ToString());
            }
        }
        else if (bagType == EBagItemType.EBagItemType_BaseAvatar)
        {
            BaseAvatar avatar = GUIBase.m_ClientLoader.GetBaseAvatar(itemID);
            if (avatar != null)
            {
                szName = avatar.szName;
                szIcon = avatar.szIcon;
            }
            else
            {
                ClientLog.Instance.LogErrorEx("item == null  id=" + itemID.ToString());
            }
        }
        if (null != objSmallItem)
        {
            string validTimeString = GUIAwardBag.AwardItemInfo.GetValidTimeString(validTime);
            if (bHideName)
            {
                UILabel label = this.m_NameLabelList[index] as UILabel;
                if (label != null)
                {
                    label.text = szName;
                    label.gameObject.SetActive(false);
                }
            }
            else
            {
                UnityEngine.GameObject childObject = this.GetChildObject(objSmallItem.transform, "Name");
                if (null != childObject)
                {
                    UILabel component = childObject.GetComponent<UILabel>();
                    if (component != null)
                    {
                        component.text = szName;
                    }
                }
            }
            // The count is shown with a prefix, so a count of 3 displays as "X 3".
            UnityEngine.GameObject numObj = this.GetChildObject(objSmallItem.transform, "Num");
            if (null != numObj)
            {
                UILabel numLabel = numObj.GetComponent<UILabel>();
                if (numLabel != null)
                {
                    numLabel.text = "X " + itemCount.ToString();
                }
            }
            UnityEngine.GameObject timeObj = this.GetChildObject(objSmallItem.transform, "Time");
            if (null != timeObj)
            {
                UILabel timeLabel = timeObj.GetComponent<UILabel>();
                if (timeLabel != null)
                {
                    timeLabel.text = validTimeString;
                }
            }
            UnityEngine.GameObject numberObj = this.GetChildObject(objSmallItem.transform, "Number");
            if (null != numberObj)
            {
                UILabel numberLabel = numberObj.GetComponent<UILabel>();
                if (numberLabel != null)
                {
                    numberLabel.text = string.Empty;
                }
            }
            UnityEngine.GameObject imageObj = this.GetChildObject(objSmallItem.transform, "ItemImage");
            if (null != imageObj)
            {
                UITexture texture = imageObj.GetComponent<UITexture>();
                if (texture != null)
                {
                    // Every loaded icon ID is recorded so ClearSlotDataList can release it later.
                    ItemIconLoader.Instance.LoadIcon(bagType, itemID, texture, null, null);
                    this.m_ItemList.Add(itemID);
                }
            }
        }
    }

    /// <summary>
    /// Destroys all selection copies and deletes their icons by the recorded IDs, then empties both
    /// lists so they stay parallel.
    /// </summary>
    public void ClearPropList()
    {
        foreach (UnityEngine.GameObject propObj in this.m_PropObj2)
        {
            UnityEngine.Object.Destroy(propObj);
        }
        foreach (int num in this.m_PropList2)
        {
            EBagItemType bagType = Item.GetBagType(num);
            ItemIconLoader.Instance.Delete(bagType, num);
        }
        this.m_PropList2.Clear();
        this.m_PropObj2.Clear();
    }

    /// <summary>
    /// Passing null clears the old entries and activates the panel, so the panel is deactivated
    /// afterwards.
    /// </summary>
    public void CloseSelectProp()
    {
        this.OpenSelectFruit(null);
        if (this.m_SelectPanel != null)
        {
            this.m_SelectPanel.SetActive(false);
        }
    }

    /// <summary>
    /// Always clears previous entries first. When every panel reference exists, shows the panel and
    /// creates one copy of the Award0 template per prop under the grid, taking the template's local
    /// position and scale and filling the copy with a visible name.
    /// </summary>
    public void OpenSelectFruit(List<PropsItem> itemList)
    {
        this.ClearPropList();
        if (((this.m_SelectPanel != null) && (this.m_SelectItem != null)) && ((this.m_SelectParent != null) && (this.m_SelectGrid != null)))
        {
            this.m_SelectPanel.SetActive(true);
            if (itemList != null)
            {
                foreach (PropsItem item in itemList)
                {
                    UnityEngine.GameObject target = null;
                    target = UnityEngine.Object.Instantiate(this.m_SelectItem) as UnityEngine.GameObject;
                    if (target == null)
                    {
                        // Stops at the first copy that fails to instantiate; the copies made so
                        // far remain and are still tracked for ClearPropList.
                        return;
                    }

                    this.m_PropObj2.Add(target);
                    this.m_PropList2.Add(item.ItemTableID);
                    target.SetActive(true);
                    target.transform.parent = this.m_SelectParent.transform;
                    target.transform.localPosition = this.m_SelectItem.transform.localPosition;
                    target.transform.localScale = this.m_SelectItem.transform.localScale;
                    this.FillItemObj(item.ItemTableID, item.Count, (byte)item.ValidTime, target, false, -1);
                }
            }
        }
        if (this.m_SelectGrid != null)
        {
            // Asks the grid to lay out its children again, since the new copies all share the
            // template's position.
            this.m_SelectGrid.repositionNow = true;
        }
    }

    /// <summary>
    /// Shows the name label of a cell; an index without a stored label does nothing.
    /// </summary>
    public void ShowItemName(int nIndex)
    {
        UILabel label = this.m_NameLabelList[nIndex] as UILabel;
        if (label != null)
        {
            label.gameObject.SetActive(true);
        }
    }

    public void HideItemName(int nIndex)
    {
        UILabel label = this.m_NameLabelList[nIndex] as UILabel;
        if (label != null)
        {
            label.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Replaces the highlight effect on a cell: any child named EffectObj is destroyed immediately,
    /// then a new effect from FruitSlotsMgr.FruitEffUniqueID is parented at the cell's origin with
    /// unit scale.
    /// </summary>
    public void CreateParticle(UnityEngine.GameObject Obj)
    {
        if (Obj != null)
        {
            for (int i = 0; i < Obj.transform.childCount; i++)
            {
                UnityEngine.Transform child = Obj.transform.GetChild(i);
                if ((child != null) && (string.Compare(child.gameObject.name, "EffectObj") == 0))
                {
                    UnityEngine.Object.DestroyImmediate(child.gameObject);
                }
            }
            UnityEngine.GameObject target = null;
            target = EffectTools.Instance.CreateEffectObject(FruitSlotsMgr.Instance.FruitEffUniqueID, true);
            if (target != null)
            {
                target.transform.parent = Obj.transform;
                target.transform.localPosition = UnityEngine.Vector3.zero;
                target.transform.localScale = UnityEngine.Vector3.one;
                target.transform.name = "EffectObj";
                target.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Shows the free-roll container only when count is above 0, while the count text is always
    /// updated, including to 0 or a negative number.
    /// </summary>
    public void SetLeftFreeTimes(int count)
    {
        if (this.m_LeftTimesObj != null)
        {
            if (count > 0)
            {
                this.m_LeftTimesObj.SetActive(true);
            }
            else
            {
                this.m_LeftTimesObj.SetActive(false);
            }
        }
        if (this.m_LeftTimes != null)
        {
            this.m_LeftTimes.text = count.ToString();
        }
    }
}
