/*
 * Runs configured function groups. HandleFuncExec loads a FuncDataGroup from the data loader and
 * walks its FuncData entries in order, using each entry's FuncID as an index into the FuncExec
 * handler table. Every handler gets the same target, the caller's lstParam list of serialized
 * responses, the bPrehandle flag and an extra param object. Each returns an EFuncRet that lets the
 * walk go on, stop, or log and go on. The handlers for ids 24 and 25 remove the head of lstParam
 * as they run, while ids 26 and 63 look up their entry by id and leave the list as it is; handlers
 * with code act only when bPrehandle is false.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using ZenmeTec;

public static class FuncMethods
{
    /// <summary>
    /// Result of one handler as read by HandleFuncExec: Continue moves to the next entry, Break
    /// stops the walk and fixes the returned index, and Error logs the FuncID and then carries on
    /// exactly like Continue.
    /// </summary>
    public enum EFuncRet
    {
        Continue = 0, //继续执行
        Break = 1,  //终止执行
        Error = 2, //出错,打印日志
    }

    /// <summary>
    /// Shape shared by every entry in FuncExec. lstParam is the caller's own list, so a handler
    /// that removes items changes what later handlers and the caller see. param is passed through
    /// untouched from HandleFuncExec; only the random reward handler reads it.
    /// </summary>
    public delegate EFuncRet FuncExecHandler(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam,bool bPrehandle, object param);

    /// <summary>
    /// Dispatch table indexed by FuncID: the position of each handler is its id, so inserting or
    /// removing an entry shifts every later id. It has 84 entries (0 to 83). HandleFuncExec never
    /// calls entry 0 and only accepts ids 1 to 83. The ids checked inside handlers match their
    /// slots: random reward is 24, fixed reward 25, text effect 26, and the first prop effect 63.
    /// </summary>
    private static FuncExecHandler[] FuncExec = new FuncExecHandler[]
    {
        HANDLE_FUNC_EXEC_NONE,
        HANDLE_FUNC_EXEC_GLAMOUR,
        HANDLE_FUNC_EXEC_POPULARITY,
        HANDLE_FUNC_EXEC_EXP,
        HANDLE_FUNC_EXEC_RICHES,
        HANDLE_FUNC_EXEC_DIAMOND,
        HANDLE_FUNC_EXEC_GOLD,
        HANDLE_FUNC_EXEC_FRIENDSHIP,
        HANDLE_FUNC_EXEC_ITEM,
        HANDLE_FUNC_EXEC_WARDROBE_SLOT_NUM,
        HANDLE_FUNC_EXEC_UNLOCK_MUSIC,
        HANDLE_FUNC_EXEC_FLAG,
        HANDLE_FUNC_EXEC_8_BIT_COUNTER,
        HANDLE_FUNC_EXEC_16_BIT_COUNTER,
        HANDLE_FUNC_EXEC_32_BIT_COUNTER,
        HANDLE_FUNC_EXEC_32_BIT_DAY_CIRCULATE_COUNTER,
        HANDLE_FUNC_EXEC_32_BIT_WEEK_CIRCULATE_COUNTER,
        HANDLE_FUNC_EXEC_OPEN_TUTORIALUI,
        HANDLE_FUNC_EXEC_INIT_COURSETASK,
        HANDLE_FUNC_EXEC_UNUSED1,
        HANDLE_FUNC_EXEC_COURSETASK_COUNTER,
        HANDLE_FUNC_EXEC_16_COUNTER,
        HANDLE_FUNC_EXEC_MESSAGEBOX,
        HANDLE_FUNC_EXEC_MESSAGEBOX1,
        HANDLE_FUNC_EXEC_RAND_REWARD,
        HANDLE_FUNC_EXEC_FIX_REWARD,
        HANDLE_FUNC_EXEC_PLAY_TEXT_EFFECT,
        HANDLE_FUNC_EXEC_PLAY_ANI_EFFECT,
        HANDLE_FUNC_EXEC_28,
        HANDLE_FUNC_EXEC_29,
        HANDLE_FUNC_EXEC_30,
        HANDLE_FUNC_EXEC_31,
        HANDLE_FUNC_EXEC_32,
        HANDLE_FUNC_EXEC_33,
        HANDLE_FUNC_EXEC_34,
        HANDLE_FUNC_EXEC_35,
        HANDLE_FUNC_EXEC_36,
        HANDLE_FUNC_EXEC_37,
        HANDLE_FUNC_EXEC_38,
        HANDLE_FUNC_EXEC_39,
        HANDLE_FUNC_EXEC_40,
        HANDLE_FUNC_EXEC_41,
        HANDLE_FUNC_EXEC_42,
        HANDLE_FUNC_EXEC_43,
        HANDLE_FUNC_EXEC_44,
        HANDLE_FUNC_EXEC_45,
        HANDLE_FUNC_EXEC_46,
        HANDLE_FUNC_EXEC_47,
        HANDLE_FUNC_EXEC_48,
        HANDLE_FUNC_EXEC_49,
        HANDLE_FUNC_EXEC_50,
        HANDLE_FUNC_EXEC_51,
        HANDLE_FUNC_EXEC_52,
        HANDLE_FUNC_EXEC_53,
        HANDLE_FUNC_EXEC_54,
        HANDLE_FUNC_EXEC_55,
        HANDLE_FUNC_EXEC_56,
        HANDLE_FUNC_EXEC_57,
        HANDLE_FUNC_EXEC_58,
        HANDLE_FUNC_EXEC_59,
        HANDLE_FUNC_EXEC_60,
        HANDLE_FUNC_EXEC_61,
        HANDLE_FUNC_EXEC_62,
        HANDLE_FUNC_EXEC_ATHL_PROP_EFFECT_63,
		HANDLE_FUNC_EXEC_ATHL_PROP_CONVERT_64,
		HANDLE_FUNC_EXEC_ATHL_PROP_ADD_NOTE_2_65,
		HANDLE_FUNC_EXEC_ATHL_PROP_ADD_NOTE_1_66,
		HANDLE_FUNC_EXEC_ATHL_PROP_ADD_NOTE_8_67,
		HANDLE_FUNC_EXEC_ATHL_PROP_DEC_NOTE_4_68,
		HANDLE_FUNC_EXEC_ATHL_PROP_DEC_NOTE_1_69,
		HANDLE_FUNC_EXEC_ATHL_PROP_DEC_NOTE_2_70,
		HANDLE_FUNC_EXEC_ATHL_PROP_CHANGE_AVATAR_71,
		HANDLE_FUNC_EXEC_ATHL_PROP_SCORE_ADDITION_72,
        HANDLE_FUNC_EXEC_73,
        HANDLE_FUNC_EXEC_74,
        HANDLE_FUNC_EXEC_75,
        HANDLE_FUNC_EXEC_76,
        HANDLE_FUNC_EXEC_77,
        HANDLE_FUNC_EXEC_78,
        HANDLE_FUNC_EXEC_79,
        HANDLE_FUNC_EXEC_80,
        HANDLE_FUNC_EXEC_81,
        HANDLE_FUNC_EXEC_82,
        HANDLE_FUNC_EXEC_83
    };

    /// <summary>
    /// 获取指定id的func
    /// </summary>
    static T GetFuncParam<T>(List<FuncParam> lstParam, int id) where T : Thrift.Protocol.TBase, new()
    {
        // Returns default(T) (null for a class type) when the list is null or holds no entry with
        // this FuncId. Callers must check for that. The matching entry is read but not removed
        // from lstParam.
        T ret = default(T);

        if (null == lstParam)
        {
            return ret;
        }

        for (int i = 0; i < lstParam.Count; ++i)
        {
            // Null slots are skipped rather than ending the search, so a later match is still
            // found.
            if (null == lstParam[i])
            {
                continue;
            }
            if (id == lstParam[i].FuncId)
            {
                // For a reference type default(T) is null, so a fresh instance is built to
                // deserialize into; for a value type default(T) itself is used.
                ret = default(T) == null ? new T() : default(T);
                // Fills ret from the entry's serialized Param bytes.
                ClientThriftSerialize.DeSerialize(ret, lstParam[i].Param);
                // Only the first entry with this id is used; any later duplicates are ignored.
                break;
            }
        }

        return ret;
    }

    /// <summary>
    /// Runs the handlers of function group iFuncGroupId, starting at entry nIndex. Returns the
    /// index of the entry whose handler returned Break, or -1 if the walk reached the end. Early
    /// failures also return 0, the same value as a Break at index 0.
    /// </summary>
    public static int HandleFuncExec(HandleTarget Target, int iFuncGroupId, List<FuncParam> lstParam = null, bool bPrehandle = false, int nIndex = 0, object param = null)
    {
        // With no target or no data loader nothing runs and 0 is returned.
        if (Target == null || null == GlobalScriptInstanceMgr.Instance._DataLoader)
        {
            return 0;
        }

        // The group's VFuncData list is the ordered list of entries to execute.
        FuncDataGroup pDataGroup = GlobalScriptInstanceMgr.Instance._DataLoader.GetFuncDataGroup(iFuncGroupId);
        if ( pDataGroup == null || null == pDataGroup.VFuncData )
        {
            return 0;
        }

        FuncData funcdata;
        // A negative start index is clamped to 0.
        int count =(nIndex < 0 ? 0 : nIndex);

        // count is declared outside the loop so that its final value tells a Break apart from a
        // full run.
        for ( ; count < pDataGroup.VFuncData.Count; count++ )
        {
            funcdata = pDataGroup.VFuncData[count];
            // Null entries are skipped without affecting the result.
            if ( funcdata == null )
            {
                continue;
            }

            // FuncID 0 and any id at or past the table length (84) are skipped silently instead of
            // indexing out of range. For example, FuncID 90 is ignored and the walk moves to the
            // next entry.
            if (0 >= funcdata.FuncID || funcdata.FuncID >= FuncExec.Length)
            {
                continue;
            }

            // Dispatch on FuncID. The same lstParam list is passed to every handler in turn, so
            // removals by earlier handlers are visible to later ones.
            EFuncRet eFuncRet = FuncExec[funcdata.FuncID](Target, funcdata, lstParam, bPrehandle, param);
            if (eFuncRet == EFuncRet.Break)
            {
                // Leaves count at the index of the entry that stopped the walk. Passing that value
                // back as nIndex starts at the same entry, which then runs again.
                break;
            }
            else if (eFuncRet == EFuncRet.Error)
            {
                // Error does not stop the walk; after logging, the next entry runs.
                ClientLog.Instance.LogErrorEx("HandleFuncExec is error, id : " + funcdata.FuncID);
            }
        }

        // True only when the loop ran off the end. Example: 3 entries all returning Continue gives
        // -1; the second returning Break gives 1. A start index of 5 on 3 entries skips the loop
        // and returns 5, not -1.
        if ( count == pDataGroup.VFuncData.Count )
        {
            return -1;
        }

        return count;
    }

    static EFuncRet HANDLE_FUNC_EXEC_NONE(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        // Slot 0. HandleFuncExec rejects FuncID 0, so this runs only if the table is called
        // directly.
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_GLAMOUR(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        // FuncID 1 returns Continue in either mode and does not read or remove anything from
        // lstParam.
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_POPULARITY(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param)
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_EXP(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_RICHES(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_DIAMOND(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param)
    {
        if (bPrehandle)
        {

        }
        else
        {
           
        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_GOLD(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_FRIENDSHIP(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        // FuncID 7 returns Continue without looking at its arguments.
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_ITEM(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_WARDROBE_SLOT_NUM(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_UNLOCK_MUSIC(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_FLAG(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        // FuncID 11 leaves lstParam untouched, so the reward handlers later in the same group
        // still find their data at the head.
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_8_BIT_COUNTER(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }

        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_16_BIT_COUNTER(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_32_BIT_COUNTER(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_32_BIT_DAY_CIRCULATE_COUNTER(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_32_BIT_WEEK_CIRCULATE_COUNTER(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_OPEN_TUTORIALUI(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param)
    {
        // FuncID 17 returns Continue whether or not bPrehandle is set.
        if ( bPrehandle )
        {

        }
        else
        {
            
        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_INIT_COURSETASK(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_UNUSED1(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        // FuncID 19 has the same signature and result as the other slots, so its position in the
        // table keeps ids 20 and above aligned.
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_COURSETASK_COUNTER(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_16_COUNTER(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_MESSAGEBOX(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_MESSAGEBOX1(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param) 
    {
        return EFuncRet.Continue;
    }

    /// <summary>
    /// FuncID 24. It consumes one entry from the head of lstParam, expects id 24 there, and shows
    /// the prize item ids either as the award panel or as a tip box of item names. The choice
    /// depends on the item passed in param1.
    /// </summary>
    static EFuncRet HANDLE_FUNC_EXEC_RAND_REWARD(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param1) 
    {
        if (bPrehandle)
        {

        }
        else
        {
            // A null or empty list is logged as "param error 1" and the handler still returns
            // Continue.
            if (null != lstParam && lstParam.Count > 0)
            {
                FuncParam fp = lstParam[0];
                // The head is removed before its id is checked. A wrong entry is therefore
                // consumed anyway, and the list shrinks for any later handler or for the caller.
                lstParam.RemoveAt(0);
                // A head entry with any other id is logged as "param error 0" and dropped.
                if (fp.FuncId == 24)
                {
                    FuncRespParam24 fp24 = new FuncRespParam24();
                    ClientThriftSerialize.DeSerialize(fp24, fp.Param);
                    if (fp24 != null)
                    {
                        if (fp24.ItemPrizeList != null)
                        {
                            // Only the item ids of the prize list are collected, keeping their
                            // order.
                            List<int> vList = new List<int>();
                            for (int i = 0; i < fp24.ItemPrizeList.Count; ++i)
                            {
                                vList.Add(fp24.ItemPrizeList[i].ItemId);
                            }

                            // If param1 is not a PropsItem, the as cast gives null and the award
                            // panel opens directly.
                            PropsItem bagItem = param1 as PropsItem;
                            if (null == bagItem || null == bagItem.ItemBase)
                            {
                                GUIItemReward.OpenAwardItemUI(vList);
                            }
                            else
                            {
                                // Items carrying the RandGiftAutoAward attribute also go straight
                                // to the award panel; all other items get a text tip.
                                if (PropsItem.IsAtrr(bagItem.ItemBase, PropsItem.EItemAttr.RandGiftAutoAward))
                                {
                                    GUIItemReward.OpenAwardItemUI(vList);
                                }
                                else
                                {
                                    // If the tip message record is missing, nothing at all is
                                    // shown for this reward.
                                    MessageTxt tMsgTxt = GlobalScriptInstanceMgr.Instance._DataLoader.GetMessageTxtData(MESSAGE_ID.REWARD_RAND_GIFT_TIP);
                                    if (null != tMsgTxt)
                                    {
                                        string msgFormat = tMsgTxt.SzMessage;
                                        string msg = string.Empty;
                                        // An empty format string also means no tip box is created.
                                        if (!string.IsNullOrEmpty(msgFormat))
                                        {
                                            for (int i = 0; i < vList.Count; ++i)
                                            {
                                                int itemId = vList[i];
                                                EBagItemType bIType = Item.GetBagType(itemId);
                                                string itemName = string.Empty;
                                                // The name comes from the avatar table or the item
                                                // table depending on bag type. Any other type, or a
                                                // failed lookup, leaves the name empty, but a line
                                                // is still added.
                                                if (bIType == EBagItemType.EBagItemType_BaseAvatar)
                                                {
                                                    BaseAvatar avatar = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseAvatar(itemId);
                                                    if (null != avatar)
                                                    {
                                                        itemName = avatar.szName;
                                                    }
                                                }
                                                else if (bIType == EBagItemType.EBagItemType_BaseItem)
                                                {
                                                    BaseItem item = GlobalScriptInstanceMgr.Instance._DataLoader.GetBaseItem(itemId);
                                                    if (null != item)
                                                    {
                                                        itemName = item.SzName;
                                                    }
                                                }

                                                // Format argument 0 is the constant 1 and argument 1
                                                // is the item name. Each prize therefore produces
                                                // one line with a count of 1.
                                                string itemMsg = string.Format(msgFormat, 1, itemName);
                                                msg += itemMsg;
                                                // The newline goes between lines only. Example:
                                                // prizes A and B give "line(A)\nline(B)" with no
                                                // trailing newline.
                                                if (i != vList.Count - 1)
                                                {
                                                    msg += "\n";
                                                }
                                            }

                                            // The whole joined text is shown in one tip box, along
                                            // with the message record it came from.
                                            MessageBox.Instance.CreateTipBox(msg, tMsgTxt);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    ClientLog.Instance.LogErrorEx(" Excute func 24 param error 0");
                }
            }
            else
            {
                ClientLog.Instance.LogErrorEx(" Excute func 24 param error 1");
            }
        }

        // Failures here are logged directly rather than reported as Error, so HandleFuncExec
        // always goes on to the next entry.
        return EFuncRet.Continue;
    }

    /// <summary>
    /// FuncID 25. It consumes the head of lstParam like id 24, but always opens the award panel
    /// with the prize item ids; param11 is not read.
    /// </summary>
    static EFuncRet HANDLE_FUNC_EXEC_FIX_REWARD(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {
            if (null != lstParam && lstParam.Count > 0)
            {
                FuncParam fp = lstParam[0];
                // The head is removed before its id is checked, so a mismatched entry is consumed
                // and lost.
                lstParam.RemoveAt(0);
                // Any id other than 25 at the head is logged as "param error 0"; a null or empty
                // list is logged as "param error 1".
                if (fp.FuncId == 25)
                {
                    FuncRespParam25 fp25 = new FuncRespParam25();
                    ClientThriftSerialize.DeSerialize(fp25, fp.Param);
                    if (fp25 != null)
                    {
                        if (fp25.ItemPrizeList != null)
                        {
                            List<int> vList = new List<int>();
                            for (int i = 0; i < fp25.ItemPrizeList.Count; ++i)
                            {
                                vList.Add(fp25.ItemPrizeList[i].ItemId);
                            }

                            // The ids are passed in the order of the response's prize list.
                            GUIItemReward.OpenAwardItemUI(vList);
                        }
                    }
                }
                else
                {
                    ClientLog.Instance.LogErrorEx(" Excute func 25 param error 0");
                }
            }
            else
            {
                ClientLog.Instance.LogErrorEx(" Excute func 25 param error 1");
            }
        }
        return EFuncRet.Continue;
    }

    /// <summary>
    /// FuncID 26. It plays one effect per prize entry, using four integers from the entry's own
    /// VParam config and the names and sexes from the id 26 response.
    /// </summary>
    static EFuncRet HANDLE_FUNC_EXEC_PLAY_TEXT_EFFECT(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {
            // Needs a non-empty lstParam and at least four VParam values; otherwise it logs "param
            // error 0" and continues. Example: three VParam values are not enough and nothing
            // plays.
            if (lstParam == null || lstParam.Count == 0 || funcdata == null || funcdata.VParam == null || funcdata.VParam.Count < 4)
            {
                ClientLog.Instance.LogErrorEx(" Excute func 26 param error 0");
                return EFuncRet.Continue;
            }

            FuncRespParam26 fp26 = null;
            // The whole list is searched for the first id 26 entry. Nothing is removed, unlike ids
            // 24 and 25, so other entries keep their positions.
            for (int i = 0; i < lstParam.Count; ++i)
            {
                if (lstParam[i].FuncId == 26)
                {
                    fp26 = new FuncRespParam26();
                    ClientThriftSerialize.DeSerialize(fp26, lstParam[i].Param);
                    break;
                }
            }
            // No id 26 entry, or a response with no prizes, is logged as "param error 1".
            if (fp26 == null || fp26.ItemPrizeList == null || fp26.ItemPrizeList.Count == 0)
            {
                ClientLog.Instance.LogErrorEx(" Excute func 26 param error 1");
                return EFuncRet.Continue;
            }

            // Fixed slots: VParam[0] is nEffId, [1] nReplaceId, [2] nSee, [3] nLimit. Any values
            // past index 3 are ignored.
            int nEffId = funcdata.VParam[0].NParam;
            int nReplaceId = funcdata.VParam[1].NParam;
            int nSee = funcdata.VParam[2].NParam;
            int nLimit = funcdata.VParam[3].NParam;
            // One PlayPresentEffect call per prize. Every call gets the same sender and receiver
            // details and the same four config values; only the prize entry changes.
            for (int i = 0; i < fp26.ItemPrizeList.Count; ++i)
            {
                PresentSystem.Instance.PlayPresentEffect(fp26.SendCharName, fp26.RecvCharName, fp26.SenderSex, fp26.RecvSex, fp26.ItemPrizeList[i], nEffId, nReplaceId, nSee, nLimit );
            }
        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_PLAY_ANI_EFFECT(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        // FuncID 27 returns Continue in either mode without touching lstParam.
        if (bPrehandle)
        {

        }
        else
        {
            
        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_28(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        // FuncIDs 28 to 62 share this form and each returns Continue. They keep their table
        // positions so that id 63 lands on the handler below.
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_29(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_30(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_31(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_32(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_33(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_34(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_35(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_36(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_37(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_38(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_39(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_40(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    /// <summary>
    /// FuncID 41. The opening brace sits on the signature line, but the method behaves the same as
    /// its neighbours and returns Continue.
    /// </summary>
    static EFuncRet HANDLE_FUNC_EXEC_41(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_42(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_43(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_44(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_45(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_46(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11)
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_47(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_48(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_49(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_50(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_51(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_52(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_53(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_54(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_55(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_56(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_57(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_58(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_59(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_60(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_61(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_62(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    //63.跳舞结束响应
    static EFuncRet HANDLE_FUNC_EXEC_ATHL_PROP_EFFECT_63(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11)
    {
        if (bPrehandle)
        {
            
        }
        else
        {
            // The response is looked up by id 63 anywhere in lstParam and is not removed from the
            // list.
            FuncRespParam63 param63 = GetFuncParam<FuncRespParam63>(lstParam, 63);

            if (null == param63)
            {
                // A missing response skips both the effect and the event without logging, unlike
                // ids 24 to 26.
                return EFuncRet.Continue;
            }

            // Effect parameters come from the response's DurationTime and the screen-centre
            // transform; the remaining arguments are fixed constants.
            EffLoadParam eLP = new EffLoadParam(param63.DurationTime, true, CommonHeader.ScreenCenterTrans, Vector3.one, Vector3.zero);
            // The effect is started before the event below is fired.
            EffectTools.AutoPlayAndDel(EFFECT_ID.EFFECT_ID_VOS_MAX, eLP);

            // The response's Cd value is sent with the PropStartCollDown event.
            EventMgr.Instance.FireEvent(EEventType.PropStartCollDown, param63.Cd);
        }

        return EFuncRet.Continue;
    }

	//64.道具兑换响应
	static EFuncRet HANDLE_FUNC_EXEC_ATHL_PROP_CONVERT_64(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11)
	{
		// FuncID 64 returns Continue in either mode.
		if (bPrehandle)
		{
			
		}
		else
		{
			
		}
		return EFuncRet.Continue;
	}
	
	//65.跳舞获得2音符道具响应
	static EFuncRet HANDLE_FUNC_EXEC_ATHL_PROP_ADD_NOTE_2_65(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11)
	{
		// FuncIDs 65 to 72 each return Continue and leave lstParam unchanged, whatever bPrehandle
		// is.
		if (bPrehandle)
		{
		}
		else
		{
		}
		return EFuncRet.Continue;
	}
	
	//66.跳舞获得1音符道具响应
	static EFuncRet HANDLE_FUNC_EXEC_ATHL_PROP_ADD_NOTE_1_66(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11)
	{
		if (bPrehandle)
		{
		}
		else
		{
		}
		return EFuncRet.Continue;
	}
	
	//67.跳舞获得8音符道具响应
	static EFuncRet HANDLE_FUNC_EXEC_ATHL_PROP_ADD_NOTE_8_67(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11)
	{
		if (bPrehandle)
		{
		}
		else
		{
		}
		return EFuncRet.Continue;
	}
	
	//68.跳舞移除4音符道具响应
	static EFuncRet HANDLE_FUNC_EXEC_ATHL_PROP_DEC_NOTE_4_68(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11)
	{
		// FuncID 68 takes the same path as its neighbours: Continue in both branches.
		if (bPrehandle)
		{
			
		}
		else
		{	
		}
		return EFuncRet.Continue;
	}
	
	//69.跳舞移除1音符道具响应
	static EFuncRet HANDLE_FUNC_EXEC_ATHL_PROP_DEC_NOTE_1_69(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11)
	{
		if (bPrehandle)
		{
		}
		else
		{
		}
		return EFuncRet.Continue;
	}
	
	//70.跳舞移除2音符道具响应
	static EFuncRet HANDLE_FUNC_EXEC_ATHL_PROP_DEC_NOTE_2_70(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11)
	{
		if (bPrehandle)
		{
		}
		else
		{
		}
		return EFuncRet.Continue;
	}
	
	//71.跳舞换装道具响应
	static EFuncRet HANDLE_FUNC_EXEC_ATHL_PROP_CHANGE_AVATAR_71(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11)
	{
		if (bPrehandle)
		{
		}
		else
		{
		}
		return EFuncRet.Continue;
	}
	
	//72.跳舞获得积分加成道具响应
	static EFuncRet HANDLE_FUNC_EXEC_ATHL_PROP_SCORE_ADDITION_72(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11)
	{
		// FuncID 72 is the last named slot; ids 73 to 83 follow in table order.
		if (bPrehandle)
		{
		}
		else
		{
		}
		return EFuncRet.Continue;
	}

    static EFuncRet HANDLE_FUNC_EXEC_73(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        // FuncID 73 returns Continue, so a group can list it without stopping the walk.
        if (bPrehandle)
        {

        }
        else
        {

        }

        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_74(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_75(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_76(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_77(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_78(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_79(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_80(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_81(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_82(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }

    static EFuncRet HANDLE_FUNC_EXEC_83(HandleTarget Target, FuncData funcdata, List<FuncParam> lstParam, bool bPrehandle, object param11) 
    {
        // FuncID 83 is the last valid id. With the table at 84 entries, any FuncID of 84 or more
        // is skipped by HandleFuncExec before dispatch.
        if (bPrehandle)
        {

        }
        else
        {

        }
        return EFuncRet.Continue;
    }
}
