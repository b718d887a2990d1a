/*
 * Renders a TrueType font, looked up by name, through a dummy atlas whose material texture is
 * replaced by the font's texture. The font installs itself as its own replacement. Glyphs are kept
 * in one BMFont per size, created on first request. RebuildFontTexture registers a callback, then
 * asks Unity to put the text's characters into the texture, then fills glyph rectangles from their
 * character info. When Unity rebuilds the texture, the callback records the new texture size and
 * marks every active label changed. Emoticon placeholders are registered as symbols on the
 * inherited font from loaded expression data.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Dynamic TrueType font rendered through a dummy atlas.
/// </summary>

[ExecuteInEditMode]
[AddComponentMenu("NGUI/UI/Dyn Font")]
public class UIDynFont : UIFont
{
	/// <summary>
	/// Name passed to NGUITools.FindTTFFont; the dynFontName setter clears the cached font when it
	/// changes.
	/// </summary>
	public string mDynFontName;
	/// <summary>
	/// Provides the material whose texture becomes the font texture, plus a single sprite named
	/// DynFont.
	/// </summary>
	public UIAtlas mDummyAtlas;
	
	[System.NonSerialized]
	private Font mDynFont;
	
	[System.NonSerialized]
	private string mFontRebuildText;

	/// <summary>
	/// Maps a font size to its BMFont glyph cache; emoticon symbols stay on the inherited bmFont.
	/// </summary>
	[System.NonSerialized]
	private Hashtable mapBMFont = new Hashtable( );

	void Start( ) { 
		RebuildFont( );
	}

	/// <summary>
	/// Finds the font only when none is cached. If it is not found, the method returns before
	/// RebuildAtlas, so the two methods cannot call each other endlessly.
	/// </summary>
	void RebuildFont( ) { 
		if ( null == mDynFont ) {
			mDynFont = NGUITools.FindTTFFont( mDynFontName );
		}

		if ( null == mDynFont ) { 
			ClientLog.Instance.LogErrorEx( "Dyn Font: " + mDynFontName + " Not Found." );
			return;
		}

		RebuildAtlas( );

		// repling 
		replacement = this;
	}

	void RebuildAtlas( ) { 
		if ( null == mDummyAtlas ) { 
			ClientLog.Instance.LogErrorEx( "Dyn Font Need Dummy Atlas" );
			return;
		}

		if ( null == dynFont) {
			// try to rebuild font
			RebuildFont( );
			if ( null == dynFont ) return;
		}

		if ( mDummyAtlas.spriteMaterial.mainTexture != dynFont.material.mainTexture ) {
			mDummyAtlas.spriteMaterial.mainTexture = dynFont.material.mainTexture;
		}

		// Builds the single-sprite list only once; while a DynFont sprite exists, the list is left
		// as it is.
		if ( null == mDummyAtlas.GetSprite( "DynFont") ) { 
			// rebuild sprite
			mDummyAtlas.spriteList.Clear();
			mDummyAtlas.coordinates = UIAtlas.Coordinates.TexCoords;
			UIAtlas.Sprite newSprite = new UIAtlas.Sprite();
			newSprite.name = "DynFont";
			mDummyAtlas.spriteList.Add(newSprite);
		}

		atlas = mDummyAtlas;
	}

	#region Properties
	public Font dynFont
	{
		get
		{
			return mDynFont;
		}
	}

	public string dynFontName { 
		get
		{
			return mDynFontName;
		}
		set {
			// Resets the font, its texture and the glyph caches, then reloads them and caches 'A'
			// again.
			if ( mDynFontName != value ) { 
				mDynFontName = value;
				mDynFont = null;
				if ( material ) material.mainTexture = null;
				bmFont.Clear( );
				mapBMFont.Clear( );
				DynFontLegacyCheck( );
				// cache basic letter
				bmFont.GetGlyph( 'A', true );

			}
		}
	}

	/// <summary>
	/// Atlas to be used by the font. Setting this value again will rebuild the font.
	/// </summary>

	public UIAtlas dummyAtlas
	{
		get
		{
			return mDummyAtlas;
		}
		set
		{
			if ( mDummyAtlas != value ) 
			{
				mDummyAtlas = value;
				RebuildAtlas(  );
			}
		}
	}
	#endregion // properties

	/// <summary>
	/// Creates the cache for a size on first use, so any requested size returns a BMFont.
	/// </summary>
	public override BMGlyph GetGlyph ( int index, int size )
	{
		BMFont lfont = GetSizeBMFont( size );
		return lfont.GetGlyph( index );
	}

	/// <summary>
	/// Reset the emotions
	/// </summary>
	public void ResetEmotions( ) { 
		ClientDataLoader loader = GlobalScriptInstanceMgr.Instance._DataLoader;
		// Does nothing until the second data load has finished.
		if ( null == loader || ! loader.IsSecondDataLoad() ) return;

		// 取得emotion
		List<ExpressionTxt> expressionList = GlobalScriptInstanceMgr.Instance._DataLoader.GetExpressionTxt( );

		// 没有变化
		if ( GetEmotionCount( ) == expressionList.Count ) { 
			return;
		}

		// 清除原来的
		bmFont.ClearSymbol( );
		
		//------------------------------------------------------
		//重置所有表情占位符
		for (int i = 0; i < expressionList.Count; i++)
		{
			ExpressionTxt info = expressionList[i];

			// Passing true creates the symbol. Position is 0,0 and the size comes from the
			// expression's display width and height.
			BMSymbol bmSymbol = bmFont.GetSymbol(info.szExpression, true);
			bmSymbol.x = 0;
			bmSymbol.y = 0;
			bmSymbol.width = info.ShowWidth;
			bmSymbol.height = info.ShowHeight;
		}
	}

	public int GetEmotionCount( ) { 
		return bmFont.symbols.Count;
	}

	/// <summary>
	/// 重建字体
	/// </summary>
	public override void RebuildFontTexture( string szText, int nFontSize ) { 
 
		// Runs before the font-name check, so emoticons are refreshed even when no font is set.
		// The callback is assigned before the request so that a texture rebuild caused by the
		// request reaches it.
		ResetEmotions( );

		// 没有字体名
		if ( null == mDynFontName ) return;

		DynFontLegacyCheck( );
		
		// 没有字体
		if ( null == dynFont) return;

		// 小字号缓存, 字体texture不能重建, 只能统一缓存
		BMFontLegacyCheck( nFontSize );

		// 删除特殊符号
		szText = szText.Replace( '\r', '0' );
		szText = szText.Replace( '\n', '0' );
		szText = szText.Replace( '\t', '0' );		
		// 保存字体文本
		mFontRebuildText = szText;

		// 重建完成的回调处理
		dynFont.textureRebuildCallback = RebuildFontTextureCallBack;
		// 请求创建新的texture 和 glphy
		dynFont.RequestCharactersInTexture( szText, nFontSize);
		// 根据text创建glyph
		RebuildFontGlyph( szText, nFontSize );
	}

	/// <summary>
	/// The texture may have been resized, so the size is stored and every label is rebuilt with the
	/// new UVs.
	/// </summary>
	void RebuildFontTextureCallBack( ) { 
		// 纹理重建以后，字体的所用到文字的UV将发生变化, 需要刷新所有相关的UILabel
		int textureWidth = dynFont.material.mainTexture.width;
		int textureHeight = dynFont.material.mainTexture.height;
		ResetDynFontTextWidth( textureWidth, textureHeight );
		RebuildAllLabel( );
	}

	void ResetDynFontTextWidth( int width, int height ) { 
		// 重置宽高
		bmFont.texWidth = width;
		bmFont.texHeight = height;
	}

	/// <summary>
	/// 动态字体遗留问题检查
	/// </summary>
	void DynFontLegacyCheck( ) { 

		// Takes only one branch: a missing font goes through the full rebuild, which also rebuilds
		// the atlas.
		if ( null == mDynFont ) {
			RebuildFont( );
		}else if ( null == atlas ) {
			RebuildAtlas( );
			// repling 
			replacement = this;
		}

		// 纹理尺寸问题检查
		if ( null != dynFont && null != dynFont.material && null != dynFont.material.mainTexture ) { 
			int textureWidth = dynFont.material.mainTexture.width;
			int textureHeight = dynFont.material.mainTexture.height;

			// mDynFont重新加载了,但是自己保存的atlas发生变化
			if ( texWidth != textureWidth || texHeight != textureHeight ) { 
				// 重置宽高
				ResetDynFontTextWidth( textureWidth, textureHeight );
			}
		}
	} 

	/// <summary>
	/// 缓存遗留问题，获取BMFontLegacy
	/// </summary>
	void BMFontLegacyCheck( int fontSize ) { 
		// A new size gets its own BMFont with 'A' cached.
		if ( ! mapBMFont.Contains( fontSize ) ) { 
			BMFont newFont = new BMFont();
			newFont.charSize = fontSize;
			// cache basic letter
			newFont.GetGlyph( 'A', true );
			mapBMFont.Add( fontSize, newFont );	
		}
	}

	/// <summary>
	/// 得到特定大小的BMFont
	/// </summary>
	BMFont GetSizeBMFont( int nFontSize ) { 
		BMFontLegacyCheck( nFontSize );
		return (BMFont)mapBMFont[ nFontSize ];
	}

	/// <summary>
	/// 重新构建字体的BMGlyph
	/// </summary>
	void RebuildFontGlyph( string szText, int nFontSize  ) { 
		// 取得特地大小的bmfont
		BMFont bmFontCache = GetSizeBMFont( nFontSize );
		bmFontCache.charSize = nFontSize;
		foreach( char c in szText ) { 
			int charIndex = (int)c;
			CharacterInfo charInfo;
			if ( ! dynFont.GetCharacterInfo( c, out charInfo, nFontSize ) ) {
				ClientLog.Instance.LogWarning( "DynFont [" + c + "] index = " + charIndex + "Size = " + nFontSize + " not found!" );
				// 可能有特殊字符，目前dynFont没有这个字。。
				continue;
			}

			// 重新创建
			BMGlyph glyph = bmFontCache.GetGlyph( charIndex, true );
			// Converts UVs to pixels: with uv.x 0.25 and a width of 512, x is 128.
			glyph.x = (int)(charInfo.uv.x * texWidth);
			// Flips to a top origin: with uv.y 0.5 and a height of 512, y is 256.
			glyph.y = texHeight - (int)(charInfo.uv.y * texHeight);
			glyph.width = (int)(charInfo.uv.width * texWidth );
			// Uses the absolute value because the UV height can be negative.
			glyph.height = (int)(Mathf.Abs( charInfo.uv.height ) * texHeight);

			//全部设定居中显示
			glyph.offsetX = Mathf.RoundToInt(charInfo.vert.x);
			// Example: vert.y -3 at size 20 gives 3 + 4 = 7; at size 16 the size term adds
			// nothing.
			glyph.offsetY = Mathf.RoundToInt(-charInfo.vert.y+(nFontSize-16));//前面直接使用Ascent，应该为ascent等于fontsize
			glyph.advance = (int)(charInfo.width);
			glyph.channel = 0;
			glyph.flipped = charInfo.flipped;
		}
	}
	public override bool useExtEmotionAtlas()
	{
		return true;
	} 

	/// <summary>
	/// Indicate whether the font is a dynamic font.
	/// </summary>

	public override bool isDynFont() { return true; }

	/// <summary>
	/// UILabel发生变化
	/// </summary>
	void RebuildAllLabel( ) { 
		// Finds every active label so text using the moved UVs is redrawn.
		UILabel[] labelList = NGUITools.FindActive<UILabel>( );
		foreach( UILabel lab in labelList ) { 
			lab.MarkAsChanged( );
		}
	}
}
