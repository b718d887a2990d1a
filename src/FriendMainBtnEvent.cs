/*
 * Makes a group of image buttons behave like tabs: clicking one shows its pressed sprite as its
 * normal look and puts the previously clicked button back to its own normal sprite, tracked in a
 * static field shared by every instance.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Friend/FriendMainBtnEvent")]
public class FriendMainBtnEvent : MonoBehaviour {
    /// <summary>
    /// Shared by all instances, so only one button at a time keeps the pressed look; clicking that
    /// same button again changes nothing.
    /// </summary>
    static UIImageButton lastClickBtn;
    string szNormalSprite;
    string szPressedSprite;
    /// <summary>
    /// Caches the sprite names before any click rewrites btn.normalSprite, so the original name is
    /// still known when the button must be restored.
    /// </summary>
    void Awake(){
                UIImageButton btn=gameObject.GetComponent<UIImageButton>();
                if(null!=btn)
                {
                    szNormalSprite = btn.normalSprite;
                    szPressedSprite=btn.pressedSprite;
                }
 
    }
    public void OnClick(){
        UIImageButton btn=gameObject.GetComponent<UIImageButton>();        
        UISprite sprite=NGUITools.FindChildComponent<UISprite>(gameObject,"Background");
        if(lastClickBtn!=btn)
        {
            if(null!=lastClickBtn)
            {
                UISprite lastSprite=NGUITools.FindChildComponent<UISprite>(lastClickBtn.gameObject,"Background");
                if(null!=lastSprite)
                {
                    lastSprite.spriteName = lastClickBtn.normalSprite= lastClickBtn.GetComponent<FriendMainBtnEvent>().szNormalSprite;
                }
            }                            
                 
            if(null!=sprite)
            {   
                sprite.spriteName = btn.normalSprite=szPressedSprite;
                sprite.MakePixelPerfect();
            }
                
            
            lastClickBtn =btn;
        }
    }
}
