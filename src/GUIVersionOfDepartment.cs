using UnityEngine;

/// <summary>
/// Basic Department Version Functionality.
/// 	1) show Department Version Info.
/// </summary>

public class GUIVersionOfDepartment : GUIBase
{
    //Called in parent class
    //init this UI panel.
    public override void OnInitMainUI(AssetBundle AssetData)
    {
    }

    //Destroy this UI panel.
    public override void OnDestroyUI()
    {
    }

    //parameter form outer call.
    public override void OnFocus(object obj)
    {

    }
}
