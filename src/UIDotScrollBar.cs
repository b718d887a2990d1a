/*
 * Draws a row or column of page dots and moves a highlight sprite onto the current page. The
 * background sprite is cloned once per page by RebuildDots, and the clones are kept in a
 * serialized list. ForceUpdate then spaces the clones evenly around zero and places the foreground
 * on the dot at scrollValue. The property setters set a dirty flag so that Update repositions on
 * the next frame. background, barSize and dotPadding also rebuild the dots immediately, and the
 * scroll, size and padding setters notify onChange.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Simple dot based scrollbar.
/// </summary>
[ExecuteInEditMode]
[AddComponentMenu("NGUI/Interaction/Dot Scroll Bar")]
public class UIDotScrollBar : MonoBehaviour
{
	/// <summary>
	/// Receives the bar itself. It is raised by the scrollValue, barSize and dotPadding setters
	/// only when the new value differs.
	/// </summary>
	public delegate void OnScrollBarChange (UIDotScrollBar sb);

	/// <summary>
	/// Direction a slider bar can take.
	/// </summary>
	public enum Direction
	{
		Horizontal,
		Vertical,
	}
	
	/// <summary>
	/// Template for every dot and source of the row's other coordinates; the sprite itself is
	/// always hidden.
	/// </summary>
	[HideInInspector][SerializeField] private UISprite mBG;
	/// <summary>
	/// Highlight that marks the selected page by being moved onto that dot's position.
	/// </summary>
	[HideInInspector][SerializeField] private UISprite mFG;
	[HideInInspector][SerializeField] private Direction mDir = Direction.Horizontal;
	
	/// <summary>
	/// Number of dots (pages); ForceUpdate keeps the selection within 0..mSize-1.
	/// </summary>
	[SerializeField][HideInInspector] int mSize = 1;
	[SerializeField][HideInInspector] int mPadding = 10;
	/// <summary>
	/// Serialized so that dots cloned in edit mode stay tracked and are reused rather than created
	/// again.
	/// </summary>
	[SerializeField][HideInInspector] List<UISprite> mListDots = new List<UISprite>( );
	
	[HideInInspector][SerializeField] int mScroll = 0;
	
	/// <summary>
	/// Not serialized; ForceUpdate clears it, so Update repositions at most once per change.
	/// </summary>
	bool mIsDirty = false;
	/// <summary>
	/// Background sprite used for the slider.
	/// </summary>
	public UISprite background { get { return mBG; } set { if(mBG != value) { mBG = value; mIsDirty = true; RebuildDots( ); } } }
	
	/// <summary>
	/// Foreground sprite, whose fill amount will be adjusted by the slider's value.
	/// </summary>
	public UISprite foreground { get { return mFG; } set { if(mFG != value) { mFG = value; mIsDirty = true; } } }

	/// <summary>
	/// What direction do the sprites take on when the scroll bar becomes full?
	/// </summary>
	public Direction direction { get { return mDir; } set { if ( mDir != value ) { mDir = value; mIsDirty = true; } } }
	
	/// <summary>
	/// Scroll value of the slider.
	/// </summary>
	public int scrollValue { get { return mScroll; } set { if ( mScroll != value ) { mScroll = value; mIsDirty = true; if ( onChange != null ) onChange( this ); } } }

	/// <summary>
	/// Bar size .
	/// </summary>
	public int barSize { get { return mSize; } set { if ( mSize != value ) { mSize = value; mIsDirty = true; RebuildDots( ); if ( onChange != null ) onChange( this ); } } }

	/// <summary>
	/// How much padding is between the dots.
	/// </summary>
	public int dotPadding { get { return mPadding; } set { if ( mPadding != value ) { mPadding = value; mIsDirty = true; RebuildDots();  if ( onChange != null ) onChange( this ); } } }

	/// <summary>
	/// Event listener that will be notified when the value changes.
	/// </summary>
	public OnScrollBarChange onChange;

	/// <summary>
	/// Alpha value of all the sprites of sb.
	/// </summary>
	public float alpha { 
		// Reads the foreground first, then the background, and returns 0 when neither is assigned.
		get
		{
			if ( mFG != null ) return mFG.alpha;
			if ( mBG != null ) return mBG.alpha;
			return 0;
		}
		// Hides the background in every case and deactivates the foreground and the dots once
		// alpha is 0.001 or less, so a faded bar costs no draw calls.
		set
		{
			// 没法滚动或者
			if ( barSize == 0 ) { 
				mFG.gameObject.SetActive( false );
				mBG.gameObject.SetActive( false );
				return;
			}

			// mfg
			if ( mFG != null) {
				mFG.alpha = value;
				mFG.gameObject.SetActive( mFG.alpha > 0.001f );
			}

			// mbg
			if ( mBG != null ) { 
				mBG.gameObject.SetActive( false );
			} 
	
			// 点
			if ( mListDots.Count > 0) {
				foreach( UISprite sp in mListDots ) { 
					sp.alpha = value;
					sp.gameObject.SetActive( sp.alpha > 0.001f );
				}
			}
		}
	}

	#region Unity functions
	/// <summary>
	/// Goes through the property, so onChange fires only when the index actually changes.
	/// </summary>
	void OnScrollEnd( int nIndex ) {
		// update the value
		scrollValue = nIndex;
	}
	
	void Start( ) { 
		// 重建dots
		RebuildDots( );
		// 强制刷新 
		ForceUpdate( );
	}
	
	void Update( )
	{
		if( mIsDirty ) { 
			ForceUpdate( );
		}
	}
	
	/// <summary>
	/// Update the visible slider.
	/// </summary>
	public void ForceUpdate( )
	{
		mIsDirty = false;

		// 不显示bg
		if ( mBG != null ) mBG.gameObject.SetActive( false );

		// Without both sprites or with zero pages, the only step taken is hiding the background.
		if(mBG != null && mFG != null && barSize > 0) {

			mFG.gameObject.SetActive( true );

			// update fg
			mScroll = Mathf.Clamp( mScroll, 0, barSize-1 );

			// Example with 3 dots and padding 10: the span is 20, the start is -10, and the dots
			// land at -10, 0 and 10.
			if ( direction == Direction.Horizontal ) {
				int nCount = mListDots.Count;
				int nSizeX = ( nCount-1 ) * dotPadding;
				Vector3 topLeft = new Vector3(0, 0, 0);
				float fBeginX = topLeft.x - nSizeX/2f;

				for( int i=0; i<nCount; i++ ) { 
					UISprite sp = mListDots[i];
					if ( null == sp ) continue;
					sp.pivot = UIWidget.Pivot.Center;

					// 计算连续点位置
					topLeft = mBG.cachedTransform.localPosition;
					// Only x is replaced; y and z come from the background, so the row is centred
					// on x = 0 at the background's height.
					topLeft.x = fBeginX + i * dotPadding;
					sp.cachedTransform.localPosition = topLeft;
					sp.gameObject.SetActive( true );
					// backup
					if ( (Mathf.Ceil(topLeft.x)*1000.0f - topLeft.x*1000.0f) != 0 || (Mathf.Ceil(topLeft.x)*1000.0f - topLeft.x*1000.0f) != 0 ) {
						// Runs only when x has a fractional part; for example, 2 dots with padding
						// 5 sit at -2.5 and 2.5.
						sp.MakePixelPerfect();
					}
				}

				// 计算选中点的位置
				mFG.pivot = UIWidget.Pivot.Center;
				// Indexes with the clamped value, which relies on RebuildDots having made the list
				// length equal barSize.
				Vector3 newPos = mListDots[scrollValue].gameObject.transform.localPosition;
				mFG.cachedTransform.localPosition = newPos;
				topLeft = newPos;

				// backup
				if ( (Mathf.Ceil(topLeft.x)*1000.0f - topLeft.x*1000.0f) != 0 || (Mathf.Ceil(topLeft.x)*1000.0f - topLeft.x*1000.0f) != 0 ) {
					mFG.MakePixelPerfect();
				}

			} else {
				// vertical
				int nCount = mListDots.Count;
				int nSizeY = ( nCount-1 ) * dotPadding;
				Vector3 topLeft = new Vector3(0, 0, 0);
				// Same layout on y: dot 0 gets the smallest y, and x and z come from the
				// background.
				float fBeginY = topLeft.y - nSizeY/2f;

				for( int i=0; i<nCount; i++ ) { 
					UISprite sp = mListDots[i];
					if ( null == sp ) continue;
					sp.pivot = UIWidget.Pivot.Center;
					sp.pivot = UIWidget.Pivot.Center;
					

					// 计算连续点位置
					topLeft = mBG.cachedTransform.localPosition;
					topLeft.y = fBeginY + i * dotPadding;
					sp.cachedTransform.localPosition = topLeft;
					sp.gameObject.SetActive( true );
					// backup
					if ( (Mathf.Ceil(topLeft.y)*1000.0f - topLeft.y*1000.0f) != 0 || (Mathf.Ceil(topLeft.y)*1000.0f - topLeft.y*1000.0f) != 0 ) {
						sp.MakePixelPerfect();
					}
				}

				// 计算选中点的位置
				mFG.pivot = UIWidget.Pivot.Center;
				Vector3 newPos = mListDots[scrollValue].gameObject.transform.localPosition;
				mFG.cachedTransform.localPosition = newPos;
				topLeft = newPos;
				// backup
				if ( (Mathf.Ceil(topLeft.y)*1000.0f - topLeft.y*1000.0f) != 0 || (Mathf.Ceil(topLeft.y)*1000.0f - topLeft.y*1000.0f) != 0 ) {
					mFG.MakePixelPerfect();
				}
			}

		}
	}

	/// <summary>
	/// Brings the list to exactly barSize entries. With 5 dots and barSize 3, the last two are
	/// destroyed; with 1 dot, two clones are added.
	/// </summary>
	void RebuildDots( )
	{
		// 没有背景图片，无法重建
		if ( null == mBG ) return;

		// 检查关闭非法的点
		DotsValidCheck( );

		// 根据数量创建新的点
		if ( mListDots.Count != barSize ) {
			// 如果个数不等，删除非法的后面的多余的点
			int nCountOffset = mListDots.Count - barSize;
			
			// Always trims from the end, so the surviving dots keep their indices.
			if ( nCountOffset > 0) {
				for ( int i=0; i<nCountOffset; i++) {
					int index = mListDots.Count-1;
					NGUITools.Destroy( mListDots[index].gameObject );
					mListDots.RemoveAt( index );
				}
			} else {
				nCountOffset = Mathf.Abs(nCountOffset);
				for(int i=0; i<nCountOffset; i++) {
					UISprite sp = CreateDot( );
					mListDots.Add( sp );
				}
			}
		}

		// 如果数量为0，不显示滚动条
		if ( barSize == 0) {
			// Hides both sprites when there are no pages, matching the alpha setter's zero-size
			// case.
			mFG.gameObject.SetActive( false );
			mBG.gameObject.SetActive( false );
		}
	}

	/// <summary>
	/// Replaces entries whose object was destroyed (Unity compares destroyed objects equal to null)
	/// in place, so indices stay aligned.
	/// </summary>
	void DotsValidCheck( )
	{
		int nCount = mListDots.Count;
		for( int i=0; i<nCount; i++ ) { 
			UISprite sp = mListDots[i];
			if ( null == sp ) {
				// 重新创建一个
				mListDots[i] = CreateDot( );
			}
		}
	}

	/// <summary>
	/// The clone copies the background's parent and local transform; ForceUpdate positions it
	/// later.
	/// </summary>
	UISprite CreateDot( ) { 
		// clone one sprite
		UISprite sp = GameObject.Instantiate( mBG ) as UISprite;
		sp.gameObject.transform.parent = mBG.gameObject.transform.parent;
		sp.gameObject.transform.localPosition = mBG.gameObject.transform.localPosition;
		sp.gameObject.transform.localRotation = mBG.gameObject.transform.localRotation;
		sp.gameObject.transform.localScale = mBG.gameObject.transform.localScale;
		return sp;
	}

	#endregion // Unity functions
}
