/*
 * A friend list row that also carries an extra button strip when it becomes selected. Selection
 * state is shared with other rows through FriendInfoSummary's static lastSelectSummary.
 */
using UnityEngine;
[AddComponentMenu("rrmusic/Friend/FriendInfoExtSummary")]
/// <summary>
/// 好友列表扩展项
/// </summary>
public class FriendInfoExtSummary : FriendInfoSummary
{
	/// <summary>
	/// 按钮列表
	/// </summary>
	public GameObject objExtButton;

	/// <summary>
	/// Local offset of the button strip relative to the row it is moved under.
	/// </summary>
	private static Vector3 vPos = new Vector3(185, 2, -50);
	
	public override void OnClick()
	{
		long charId = 0;
		// Clicking the row that is already selected does nothing.
		if ( FriendInfoSummary.lastSelectSummary != this )
		{
			if ( null != FriendInfoSummary.lastSelectSummary )
			{
				FriendInfoSummary.lastSelectSummary.Selected = false;
			}
			FriendInfoSummary.lastSelectSummary = this;
			Selected = true;
			
			charId = CharId;
			FriendInfoSummary.ForceSetLastSelectCharId( charId );

			if ( null != objExtButton )
			{
				objExtButton.SetActive( true );
				objExtButton.transform.parent = gameObject.transform;
				objExtButton.transform.localPosition = vPos;
				//移动位置后再隐藏再显示，会提升面板优先级
				objExtButton.SetActive( false );
				objExtButton.SetActive( true );
			}
		}
	}
}
