/*
 * Holds small animation actions for this GameObject, with no callers in this class. They fade a
 * ComboLabel child and up to three ComboSprite children to transparent, hide this object's
 * UISprite, fade its alpha from AlphaFrom to AlphaTo, and rotate it from RotFrom to RotTo.
 */
using UnityEngine;

public class TweenFinishEvent : MonoBehaviour
{
    private void Disable() 
	{
		// FindChild looks up a child by name. If it is missing, the label fade is skipped.
		Transform trans = gameObject.transform.FindChild ("ComboLabel");
		if(null != trans && null != trans.gameObject){
			UILabel label = trans.GetComponent<UILabel>();
			if(null != label){
				// Keeps the label's RGB and fades only its alpha to 0 over 1.5 seconds.
				TweenColor.Begin(label.gameObject,1.5f,new Color(label.color.r,label.color.g,label.color.b,0));
			}
		}
		// Checks ComboSprite0 through ComboSprite2. Any missing child or sprite is skipped, and
		// the rest still fade.
		for (int i=0; i<3; i++) {
			Transform trans2 = gameObject.transform.FindChild ("ComboSprite" + i.ToString ());
			if(null != trans2 && null != trans2.gameObject){
				UISprite sprite = trans2.gameObject.GetComponent<UISprite>();
				if(null != sprite)
				{
					TweenColor.Begin(sprite.gameObject,1.5f,new Color(sprite.color.r,sprite.color.g,sprite.color.b,0));
				}
			}
		}
	}

    private void DisableUISprite() 
	{
		UISprite sprite = gameObject.GetComponent<UISprite>();
		if(null != sprite)
		{
			sprite.enabled = false;
		}
	}

	public float AlphaTo;
	public float AlphaTime = 1;
	public float AlphaFrom = 1;
	private void OnAlpha(){
		UISprite sprite = gameObject.GetComponent<UISprite>();
		if(sprite)
		{
			// Snapping the alpha to AlphaFrom first makes each fade start from the same value,
			// whatever alpha the sprite had.
			sprite.color = new Color(sprite.color.r,sprite.color.g,sprite.color.b,AlphaFrom);
			TweenColor.Begin(gameObject,AlphaTime,
			                 new Color(sprite.color.r,sprite.color.g,sprite.color.b,AlphaTo));
		}
	}
	
	public float RotTime = 1;
	public Quaternion RotFrom = Quaternion.identity;
	public Quaternion RotTo = Quaternion.identity;
	private void Rot()
	{
		// As with OnAlpha, the rotation is reset to RotFrom before the tween, so repeated calls
		// replay the same turn.
		gameObject.transform.localRotation = RotFrom;
		TweenRotation.Begin(gameObject,RotTime,RotTo);
	}

}
