/*
 * Resolves a head icon name and loads or unloads it onto a UITexture. Packaged icons, whose
 * resolved name contains "iconpkg", go through HeadIconLoader, and user pictures go through
 * UserPicMgr. While the PicReview switch is on, a picture newer than picReviewHours shows the
 * in-review placeholder instead. UnloadIcon follows the same three branches, so an unload goes to
 * the loader that the matching load used.
 */
using UnityEngine;

public class UserHeadIconLoader
{
    /// <summary>
    /// Review window in hours, read from UserPic/ReviewHours in the default ini with 24 passed as
    /// the default. It is also 24 when no reader exists.
    /// </summary>
    public static double picReviewHours
    {
        get
        {
            IniReader reader = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
            if (null != reader)
                return reader.GetDouble("UserPic", "ReviewHours", 24.0);
            else
                return 24.0;
        }
    }

    /// <summary>
    /// Null or empty names load nothing. Configured player icon ids are mapped to their resource
    /// name first; any other name is used as given.
    /// </summary>
    public static void LoadIcon(string szIconName, UITexture tex, UserHeadIconWidget.PicLoadCallBack callBack)
    {
        if (string.IsNullOrEmpty(szIconName))
        {
            return;
        }
		
		string iconName = szIconName;
		
		//新老订制头像兼容
		if( isInteralHeadIcon(szIconName))
		{
			iconName = GetHeadIconRes(szIconName);
		}
		
        // internal icon
        if (iconName.Contains("iconpkg"))
        {
            HeadIconLoader.Instance.LoadIcon(iconName, tex);
            return;
        }
		
        if(ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.PicReview)){
            string date = UserPicMgr.Instance.ParsePictureNameKey(iconName, UserPicMgr.PICTURE_NAME_KEY.DATE);
            string time = UserPicMgr.Instance.ParsePictureNameKey(iconName, UserPicMgr.PICTURE_NAME_KEY.TIME);
            
            // The picture name carries its upload date and time, and adding picReviewHours gives
            // the end of review. For example, a picture uploaded at 10:00 with 24 hours shows the
            // placeholder until 10:00 the next day, compared against local time.
            System.DateTime bettertime = MathUtility.ParseDateTimeString(date + time);
            bettertime = bettertime.AddHours(picReviewHours);
            
            if( bettertime > System.DateTime.Now )
            {
                HeadIconLoader.Instance.LoadIcon("userpicinreview_iconpkg", tex, callBack);
                return;
            }
        }
        
        // Without a caller callback, UserPicLoadCallBack applies the loaded texture.
        UserPicMgr.Instance.LoadUserPic(iconName, null == callBack ? (UserHeadIconWidget.PicLoadCallBack)UserPicLoadCallBack : callBack, tex);
    }

    public static void UnloadIcon(string szIconName, UITexture tex, UserHeadIconWidget.PicLoadCallBack callBack)
    {
        if (string.IsNullOrEmpty(szIconName))
        {
            return;
        }
		// Unlike LoadIcon, the name always passes through GetHeadIconRes here.
		string iconName = GetHeadIconRes(szIconName);
        if (iconName.Contains("iconpkg"))
        {
            HeadIconLoader.Instance.Delete(iconName, tex);
            return;
        }
        
        if(ServerInfoMgr.Instance.GetSystemSwitch(ESystemSwitch.PicReview)){
            string date = UserPicMgr.Instance.ParsePictureNameKey(iconName, UserPicMgr.PICTURE_NAME_KEY.DATE);
            string time = UserPicMgr.Instance.ParsePictureNameKey(iconName, UserPicMgr.PICTURE_NAME_KEY.TIME);
            
            System.DateTime bettertime = MathUtility.ParseDateTimeString(date + time);
            bettertime = bettertime.AddHours(picReviewHours);
            
            if( bettertime > System.DateTime.Now )
            {
                HeadIconLoader.Instance.Delete("userpicinreview_iconpkg", tex);
                return;
            }
        }
        
        UserPicMgr.Instance.UnLoadUserPic(szIconName, tex, null == callBack ? (UserHeadIconWidget.PicLoadCallBack)UserPicLoadCallBack : callBack);
    }

    /// <summary>
    /// Names longer than three characters are returned as given. Null, empty or names of up to
    /// three characters are looked up as player icon ids. For example, "12" is looked up, while
    /// "abcd" comes back unchanged.
    /// </summary>
    public static string GetHeadIconRes(string szIconName)
    {
        string resName = null;
        if (!string.IsNullOrEmpty(szIconName) && szIconName.Length > 3)
        {
            resName = szIconName;
        }
        else
        {
            resName = GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerIconName(szIconName);
        }
        return resName;
    }

	public static bool isInteralHeadIcon(string szIconId)
	{
		return (null != GlobalScriptInstanceMgr.Instance._DataLoader.GetPlayerIcon(szIconId));
	}
	
    /// <summary>
    /// Does nothing when that texture is already set. Otherwise it assigns the texture with the
    /// Unlit/Transparent Colored shader. An active object is then switched off and an event is
    /// pushed that UserPicLateUpdate handles. An inactive object gets the texture but no
    /// CallbackLoadHeadIconDown event.
    /// </summary>
    public static void UserPicLoadCallBack(UITexture headTex, Texture2D tex)
    {
        if (null != headTex)
        {
            if (headTex.mainTexture == tex)
            {
                return;
            }
            headTex.mainTexture = tex;

            Shader shader = Shader.Find("Unlit/Transparent Colored");
            if (headTex.shader != shader)
            {
                headTex.shader = shader;
            }
            if (headTex.gameObject.activeInHierarchy)
            {
                headTex.gameObject.SetActive(false);
                EventMgr.Instance.PushEvent(new HandleEvent(UserPicLateUpdate), headTex);
            }
        }
    }

    /// <summary>
    /// Switches the UITexture back on, then announces the finished load with
    /// CallbackLoadHeadIconDown.
    /// </summary>
    public static void UserPicLateUpdate(object param)
    {
        UITexture tex = param as UITexture;
        if(null == tex)
        {
            return;
        }

        tex.gameObject.SetActive(true);

        EventMgr.Instance.FireEvent(EEventType.CallbackLoadHeadIconDown, tex);
    }
    
}
