// Stands in for NGUI: UISpriteAnimation, steps the sprite on the same object through the atlas
// sprites whose names start with namePrefix (in name order), at framesPerSecond, once or looping;
// callback is called at the end of each run.
using System.Collections.Generic;
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
    public delegate void PlayFinishCallBack();

    public int framesPerSecond = 30;
    public string namePrefix = "";
    public bool loop = true;
    public bool isMakePixelPerfect = true;
    public PlayFinishCallBack callback;

    UISprite mSprite;
    float mDelta = 0f;
    int mIndex = 0;
    bool mActive = true;
    List<string> mSpriteNames = new List<string>();

    void Start()
    {
        RebuildSpriteList();
    }

    void Update()
    {
        if (mActive && mSpriteNames.Count > 1 && framesPerSecond > 0f)
        {
            mDelta += Time.deltaTime;
            float rate = 1f / framesPerSecond;
            while (rate < mDelta)
            {
                mDelta = (rate > 0f) ? mDelta - rate : 0f;
                if (++mIndex >= mSpriteNames.Count)
                {
                    if (loop)
                    {
                        mIndex = 0;
                        if (callback != null) callback();
                    }
                    else
                    {
                        mIndex = mSpriteNames.Count - 1;
                        mActive = false;
                        if (callback != null) callback();
                        break;
                    }
                }
                ShowFrame();
            }
        }
    }

    void ShowFrame()
    {
        if (mSprite == null || mIndex >= mSpriteNames.Count) return;
        mSprite.spriteName = mSpriteNames[mIndex];
        if (isMakePixelPerfect) mSprite.MakePixelPerfect();
    }

    void RebuildSpriteList()
    {
        if (mSprite == null) mSprite = GetComponent<UISprite>();
        mSpriteNames.Clear();
        if (mSprite != null && mSprite.atlas != null)
        {
            foreach (UIAtlas.Sprite sp in mSprite.atlas.spriteList)
            {
                if (string.IsNullOrEmpty(namePrefix) || sp.name.StartsWith(namePrefix)) mSpriteNames.Add(sp.name);
            }
            mSpriteNames.Sort(System.StringComparer.Ordinal);
        }
    }

    /// <summary>
    /// Starts again from the first frame with the current settings.
    /// </summary>
    public void Reset()
    {
        mActive = true;
        mIndex = 0;
        mDelta = 0f;
        RebuildSpriteList();
        ShowFrame();
    }
}
