/*
 * Loads a photo as a Texture2D and reports it through stored success or failure callbacks, with a
 * timeout armed through Invoke. On Windows, PickPhoto fetches the path with WWW in a coroutine; on
 * Android, LoadAndroidTexture waits, shrinks the image file when both sides exceed configured
 * limits, then reads it. Both entry points write the same callback fields, so a later call
 * replaces an earlier call's callbacks. StopTimeOutCheck cancels the pending timeout, and nothing
 * in this class calls it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[AddComponentMenu("welroro/PhotoPicker/PCPhotoSimulator")]
public class PCPhotoSimulator : MonoBehaviour
{
	private string szPhotoPath;
    private EtceteraManager.EceteraTextureDelegate succeedCallBack;
    private EtceteraManager.EceteraTextureFailedDelegate FailedCallBack;
	public void PickPhoto(string szPath, EtceteraManager.EceteraTextureDelegate succeed, EtceteraManager.EceteraTextureFailedDelegate failed) 
	{
        LaunchTimeOutCheck();
	    szPhotoPath = szPath;
        succeedCallBack = succeed;
        FailedCallBack = failed;
	    StartCoroutine(PickPhotoImpl());
	}
    IEnumerator PickPhotoImpl()
	{
		// On any other platform the coroutine ends without calling either callback, so only the
		// timeout reports back.
		if(Application.platform == RuntimePlatform.WindowsPlayer 
			|| Application.platform == RuntimePlatform.WindowsEditor 
			|| Application.platform == RuntimePlatform.WindowsWebPlayer
			) 
		{
			WWW www = new WWW(szPhotoPath);
			yield return www;
		    if (www.error != null)
		    {
		        ClientLog.Instance.LogError("PCPhotoSimulator Load Texture error " + www.error);
		        if (null != FailedCallBack)
		            FailedCallBack(www.error);

		    }
		    else
		    {
		        Texture2D tex = www.texture;

		        if (null != succeedCallBack)
		            succeedCallBack(tex);
		    }
			www.Dispose();
		}
	}
	void OnDestroy()
	{
	}
    void OnLoadTextureTimeOut()
    {
        if(null != FailedCallBack)
            FailedCallBack("Load TimeOut");
    }
    public void StopTimeOutCheck()
    {
        CancelInvoke("OnLoadTextureTimeOut");
    }
    public void LaunchTimeOutCheck()
    {
        IniReader ini = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
        // The delay in seconds comes from TimeOut/TakePhoto in the ini, defaulting to 30; Invoke
        // finds the handler by its name string, so renaming OnLoadTextureTimeOut breaks this.
        Invoke("OnLoadTextureTimeOut", ini.GetFloat("TimeOut","TakePhoto",30));
    }
    public void LoadAndroidTexture(string imagePath, EtceteraManager.EceteraTextureDelegate success, EtceteraManager.EceteraTextureFailedDelegate failed) 
    {
        // A missing callback is only logged; loading still goes ahead.
        if(null == success || null == failed)
        {
            ClientLog.Instance.LogError("=======>> LoadAndroidTexture null == success || null == failed");
        }      

        LaunchTimeOutCheck();
        succeedCallBack = success;
        FailedCallBack = failed;
        StartCoroutine(AndroidTexture(imagePath));
	}
    IEnumerator AndroidTexture(string imagePath)
    {
        yield return new WaitForSeconds(0.5f);
    Vector2	vSize = EtceteraAndroid.getImageSizeAtPath( imagePath );
        IniReader ini = GlobalScriptInstanceMgr.Instance._DataLoader.DefaultIniReader;
        if (null == ini)
        {
            if(null != FailedCallBack)
                FailedCallBack("null == ini");
        }
        else
        {
            float fNewScaleSize = 1.0f;
            float EXPECT_WIDTH = ini.GetFloat("Photo", "DefWidth", 1024 );
            float EXPECT_HEIGHT = ini.GetFloat("Photo", "DefHeight", 768 );
            // Both sides must exceed the limits, so 3000x700 is left alone. With limits 1024x768,
            // 3000x2000 scales by 768/2000 = 0.384 to 1152x768, and 2000x3000 uses the same factor
            // to give 768x1152.
            if(vSize.x > EXPECT_WIDTH && vSize.y > EXPECT_HEIGHT)
            {
                if(vSize.x > vSize.y)
                {
                    fNewScaleSize = EXPECT_HEIGHT/vSize.y;           
                }
                else
                {
                    fNewScaleSize = EXPECT_HEIGHT/vSize.x;          
                }
                EtceteraAndroid.scaleImageAtPath(imagePath, fNewScaleSize);
            }       


            yield return new WaitForSeconds(0.5f);

            Texture2D tex = EtceteraAndroid.textureFromFileAtPath(imagePath);
            if (null != succeedCallBack)
                succeedCallBack(tex);
        }
	}

}
