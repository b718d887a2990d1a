/*
 * Hides the background UI once it is built, caches its Main child transform, and lets a caller
 * queue a local position before that happens; SetStoreLocalPos records it and initialisation
 * applies it once.
 */
using UnityEngine;
using System.Xml.Serialization;

public class GUICommonBackground : GUIBase
{
    Transform mainTransform;
    public override void OnInitMainUI(AssetBundle AssetData)
    {	
		if ( null != m_UIObject )
		{
			m_UIObject.SetActive(false);
            GameObject main = NGUITools.FindChild( m_UIObject, "Main" );
            if ( null != main )
                mainTransform = main.transform;
                
            // A position queued before initialisation is applied here after ShowUIObject(true,
            // true), and the flag is cleared so it is not applied again.
            if (bStorePos)
            {
                ShowUIObject(true, true);
                LocalPostion = vStorePos;
                bStorePos = false;
            }
		}
    }
    public override void OnDestroyUI()
	{}
    public override void OnFocus(object obj)
    {}

    private bool bStorePos = false;
    private Vector3 vStorePos = Vector3.zero;

    public void SetStoreLocalPos(Vector3 vPos)
    {
        vStorePos = vPos;
        bStorePos = true;
    }

    public Vector3 LocalPostion
    {
        get { return null == mainTransform ? Vector3.zero : mainTransform.localPosition; }
        set { bStorePos = false; if (null != mainTransform) mainTransform.localPosition = value; }
    }
}
