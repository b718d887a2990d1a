/*
 * On click, starts a webcam feed and takes a 128x128 snapshot through TextureTrandformRender,
 * encodes it as JPEG and writes it to Photo/Test.jpg under the streaming assets path. OnClick
 * prepares the camera, then starts the OnPick coroutine, which polls the encoder every half second
 * before writing.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Collections;
using UnityEngine;

[AddComponentMenu("welroro/PhotoPicker/Test")]
public class TestPhoto : MonoBehaviour {
	private WebCamTexture tex;
	public TextureTrandformRender texTranformRender;
	public UITexture showTex;
	public UILabel lblInfo;
	public int nWidth = 640;
	public int nHeight = 480;
	public int nFPS = 30;

	void Start () {
		showTex.mainTexture = tex;
		showTex.gameObject.transform.localScale = new Vector3(nWidth, nHeight, 0);
	}

	void OnClick () {
		// A new WebCamTexture is made only when none exists or the requested size or frame rate
		// changed, and the old one is stopped first.
		if(null == tex || nWidth != tex.width || nHeight != tex.height || nFPS != tex.requestedFPS) {
			if( null != tex ) {
				tex.Stop();
			}
			tex = new WebCamTexture(nWidth, nHeight, nFPS);
			showTex.mainTexture = tex;
		}
		if( null != tex && false == tex.isPlaying ) {
			tex.Play();
		}
		StartCoroutine( OnPick() );
	}

	private IEnumerator OnPick () {
		if( null != tex && tex.isPlaying ) {
			Texture2D photo = texTranformRender.TransformTexture2D( tex, 128, 128 );
			
			JPGEncoder enc = new JPGEncoder( photo, 10.0f );
			while( false == enc.isDone ) {
				yield return new WaitForSeconds(0.5f);
			}
			byte[] pngBuf = enc.GetBytes();
			string szDir = Application.streamingAssetsPath + "/Photo/";
			if( false == Directory.Exists( szDir ) ) {
				Directory.CreateDirectory( szDir );
			}
			string szFileName = szDir + "Test.jpg";
			FileStream fs = File.Open( szFileName, FileMode.Create );
			fs.Write( pngBuf, 0, pngBuf.Length );
			fs.Flush();
			fs.Close();
			fs.Dispose();
			
			Destroy( photo );
			
			tex.Play();
		}
	}
}
