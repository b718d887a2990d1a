/*
 * A voice widget that serves as a label extension. It receives a SpeakerParam before Start, then
 * copies the parent's layer, passes the SpeakerData to the inherited speakerData and moves itself
 * to the stored position.
 */
using UnityEngine;

[AddComponentMenu("welroro/Chat/UISpeakerWidget")]
public class UISpeakerWidget : UIVoiceCtrl, ILabelExtWidget
{
    private SpeakerParam param = null;

    #region implement ILabelExtWidget
    public ELabelExtWidgetType widgetType
    {
        get{
            return ELabelExtWidgetType.Voice;
        }
    }
    #endregion

    public SpeakerParam speakerParam
    {
        get{
            return param;
        }
        set{
            param = value;
        }
    }

    #region mono
    void Start()
    {
        // The param must be assigned before Start runs. A later assignment does not change layer,
        // data or position.
        if (null != param)
        {
			if( null != param.objParent )
			{
            	gameObject.layer = param.objParent.layer;
			}
            speakerData = param.data;
            Transform t = gameObject.transform;
            t.localPosition = param.vPos;
        }
    }
    #endregion
}
