/*
 * Popularity level-up panel whose init, destroy and focus overrides are empty, so it adds no
 * behaviour of its own.
 */
using UnityEngine;
using ZenmeTec;
/// <summary>
/// 人气等级升级界面
/// </summary>
public class GUIPopilarLvUp : GUIBase
{
    
     
    public GUIPopilarLvUp()
    {

    }

    public override void OnInitMainUI(AssetBundle AssetData)
    {
    }
    public override void OnDestroyUI()
    {

    }

    public override void OnFocus(object obj)
    {
       
    }
  
}
