/*
 * Loads the image ShowPicture_ followed by PictureNameIndex through WWW from the asset download
 * path and puts it on this object's material. A negative index, or the application not playing,
 * skips the load.
 */
using UnityEngine;
using System.Collections;

public class PlayShowPicture : MonoBehaviour 
{
	private Texture2D mTex;
	
	public int PictureNameIndex = -1;
	
	void Start()
	{
		if ( null == mTex && PictureNameIndex >= 0 )
		{
            if (Application.isPlaying)
            {
			    StartCoroutine(LoadTextureFromFile());
            }
		}
	}
	
	IEnumerator LoadTextureFromFile()
    {
		string szName = "ShowPicture_" + PictureNameIndex.ToString();
		WWW www = new WWW(AssetDownloader.GetAssetDownloadWWWPath(szName, AssetLoader.EAssetType.ASSET_EXT));
        yield return www;
		if (null == www.error)
        {
		 	// The texture is kept only when the request reports no error, and OnDestroy destroys
		 	// it.
		 	mTex = www.texture;
		}
		if ( null != mTex &&  null!= this.renderer && null != this.renderer.material )
        {
		 	this.renderer.material.mainTexture = mTex;
        }
        www.Dispose();
    }
	
	void OnDestroy()
	{
		if ( null != mTex )
		{
			Destroy( mTex );
		}
	}
}
