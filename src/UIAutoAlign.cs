/*
 * Keeps, per supported aspect ratio, a snapshot of one UI object's local transform and of the
 * settings of any BoxCollider, UIPanel, UIGrid, UILabel or ParticleSystem on the same GameObject,
 * and writes a snapshot back onto those components. RecordAlignData fills a slot from the live
 * components and marks it valid. UpdateAlignByMode restores one named slot exactly.
 * UpdateAlignValue asks UIAutoAlignRoot for the screen's match and lets FindValidAlign fall back
 * to another recorded slot. The chosen mode comes from UIAutoAlignRoot's statics:
 * EditorInitAlignMode in edit mode, the cached match index at runtime.
 */
using System;
using UnityEngine;

/// <summary>
/// UI自适应组件，所处挂点未UIpanel
/// </summary>
[ExecuteInEditMode]
[AddComponentMenu("UIExpand/UIAuto Align")]
public class UIAutoAlign : MonoBehaviour
{
   
    /// <summary>
    /// Values double as indexes into UIAutoAlignRoot's ManualHeights, ManualWidths and ScreenRates
    /// tables and are cast to and from the int that GetMatchAlignIndex returns, so the order must
    /// stay in step with those arrays. RES_MAX has no slot here; every switch below sends it to its
    /// early return or fallback.
    /// </summary>
    public enum AlignResolution
    {
        RES_3P2,
        RES_4P3,
        RES_16P9,
        RES_16P10,
        RES_16P9_6,   
        RES_MAX, 
    }

    [Serializable]
    public class AlignTransform
    {
        public Vector3 Pos;
        public Vector3 Scale;
        public Quaternion Rot;
    }

    [Serializable]
    public class AlignBoxCol
    {
        public Vector3 Center;
        public Vector3 Size;
    }

    /// <summary>
    /// A stored Clipping of None counts as nothing recorded: both apply methods then leave the
    /// panel's clipping, range and softness untouched.
    /// </summary>
    [Serializable]
    public class AlignClipPanel
    {        
        public UIDrawCall.Clipping Clipping;
        public Vector4 ClipRange;
        public Vector2 Softness;
    }

    /// <summary>
    /// bDefault is set only when RecordAlignData found a UIGrid, and the apply methods copy the
    /// cell sizes and first-cell offsets only while it is true.
    /// </summary>
    [Serializable]
    public class AlignGrid
    {
        public bool bDefault;
        public float fCellHeight;
        public float fCellWidth;
        public float fDefaultOffsetX;
        public float fDefaultOffsetY;
    }

    /// <summary>
    /// bIsValid is set by RecordAlignData when a UILabel exists; the apply methods skip line width
    /// and line count while it is false.
    /// </summary>
    [Serializable]
    public class AlignLabel
    {
        public bool bIsValid;
        public int nLineWidth;
        public int nLineCount;
    }

    /// <summary>
    /// StartSize is applied only while bIsValid is true, which RecordAlignData sets when the object
    /// has a ParticleSystem.
    /// </summary>
    [Serializable]
    public class AlignEffect
    {
        public bool bIsValid;
        public float StartSize;
    }

    /// <summary>
    /// One resolution slot. The nested records are private and reached through the wrapper
    /// properties: the Tran, Col and Clip properties read and write single values, while GridAlign,
    /// LabelAlign and EffectAlign hand out the nested object itself for in-place edits.
    /// </summary>
    [Serializable]
    public class AutoAlign
    {
        public bool Record = false;
        public bool View = false;

        /// <summary>
        /// Used as a flag: RecordAlignData sets it to 1. FindValidAlign accepts a slot only when it
        /// is exactly 1, and UpdateAlignByMode and UpdateAlignValue reject it only when it is exactly 0.
        /// </summary>
        public int IsValid = 0;

        [SerializeField]
        [HideInInspector]
        public AlignResolution AlignMode;

        [HideInInspector]
        [SerializeField]
        private AlignTransform ObjTransform;
        [SerializeField]
        [HideInInspector]
        private AlignBoxCol ObjBoxCollider;
        [HideInInspector]
        [SerializeField]
        private AlignClipPanel ObjClipPanel;
        [SerializeField]
        [HideInInspector]
        private AlignGrid ObjAlignGrid;
        [HideInInspector]
        [SerializeField]
        private AlignLabel ObjAlignLabel;
        [SerializeField]
        [HideInInspector]
        private AlignEffect ObjAlignEffect;

        /// <summary>
        /// Creates every nested record so the properties never dereference null; the parameterless
        /// form tags the slot RES_3P2.
        /// </summary>
        public AutoAlign()
        {
            ObjTransform = new AlignTransform();
            ObjBoxCollider = new AlignBoxCol();
            ObjClipPanel = new AlignClipPanel();
            ObjAlignGrid = new AlignGrid();
            ObjAlignLabel = new AlignLabel();
            ObjAlignEffect = new AlignEffect();
            AlignMode = AlignResolution.RES_3P2;
        }

        public AutoAlign(AlignResolution ResMode)
        {
            ObjTransform = new AlignTransform();
            ObjBoxCollider = new AlignBoxCol();
            ObjClipPanel = new AlignClipPanel();
            ObjAlignGrid = new AlignGrid();
            ObjAlignLabel = new AlignLabel();
            ObjAlignEffect = new AlignEffect();
            AlignMode = ResMode;
        }

        public Vector3 TranPos { get { return ObjTransform.Pos; } set { ObjTransform.Pos = value; } }
        public Vector3 TranScale { get { return ObjTransform.Scale; } set { ObjTransform.Scale = value; } }
        public Quaternion TranRot { get { return ObjTransform.Rot; } set { ObjTransform.Rot = value; } }

        public Vector3 ColCenter { get { return ObjBoxCollider.Center; } set { ObjBoxCollider.Center = value; } }
        public Vector3 ColSize { get { return ObjBoxCollider.Size; } set { ObjBoxCollider.Size = value; } }

        public UIDrawCall.Clipping Clipping { get { return ObjClipPanel.Clipping; } set { ObjClipPanel.Clipping = value; } }
        public Vector4 ClipRange { get { return ObjClipPanel.ClipRange; } set { ObjClipPanel.ClipRange = value; } }
        public Vector2 ClipSoftness { get { return ObjClipPanel.Softness; } set { ObjClipPanel.Softness = value; } }

        public AlignGrid GridAlign
        {
            get { return ObjAlignGrid; }
            set { ObjAlignGrid = value; }
        }

        public AlignLabel LabelAlign
        {
            get { return ObjAlignLabel; }
            set { ObjAlignLabel = value; }
        }

        public AlignEffect EffectAlign
        {
            get { return ObjAlignEffect; }
            set { ObjAlignEffect = value; }
        }
    }

    /// <summary>
    /// One slot per resolution, each created with its own mode tag; m_Align_4P3 is also
    /// FindValidAlign's last fallback.
    /// </summary>
    [HideInInspector]
    public AutoAlign m_Align_4P3 = new AutoAlign(AlignResolution.RES_4P3);

    [HideInInspector]
    public AutoAlign m_Align_3P2 = new AutoAlign(AlignResolution.RES_3P2);

    [HideInInspector]
    public AutoAlign m_Align_16P10 = new AutoAlign(AlignResolution.RES_16P10);
    [HideInInspector]
    public AutoAlign m_Align_16P9 = new AutoAlign(AlignResolution.RES_16P9);

    [HideInInspector]
    public AutoAlign m_Align_16P9_6 = new AutoAlign(AlignResolution.RES_16P9_6);

    #region Unity Event

    // Use this for initialization
    void Awake()
    {
        // In edit mode the object shows the mode last chosen on the root in the inspector; at
        // runtime it applies the best slot for the real screen.
        if (Application.isEditor && !Application.isPlaying)
        {
            UpdateAlignByMode(UIAutoAlignRoot.EditorInitAlignMode);
        }
        else
        {
            UpdateAlignValue();
        }
    }

    #endregion

    #region Public function
    /// <summary>
    /// Applies FindValidAlign's slot to the transform first, then to each optional component
    /// present on this GameObject. Components not on the object are skipped, and guarded groups
    /// keep their current values when the slot never recorded them. A slot that was never recorded
    /// at all leaves the object unchanged.
    /// </summary>
    public void UpdateAlignValue()
    {
        AutoAlign FinalAlign = FindValidAlign();
        if (0 == FinalAlign.IsValid)
        {
            return;
        }
        transform.localPosition = FinalAlign.TranPos;
        transform.localRotation = FinalAlign.TranRot;
        transform.localScale = FinalAlign.TranScale;

        BoxCollider colComponet = gameObject.GetComponent<BoxCollider>();

        if (null != colComponet)
        {
            colComponet.center = FinalAlign.ColCenter;
            colComponet.size = FinalAlign.ColSize;
        }

        UIPanel panelCom = gameObject.GetComponent<UIPanel>();

        // None in the slot means an unclipped panel was recorded, or no panel at all; either way
        // the live panel's clipping is kept.
        if (null != panelCom  && UIDrawCall.Clipping.None != FinalAlign.Clipping)
        {
            panelCom.clipping = FinalAlign.Clipping;
            panelCom.clipRange = FinalAlign.ClipRange;
            panelCom.clipSoftness = FinalAlign.ClipSoftness;
        }

        UIGrid gridCom = gameObject.GetComponent<UIGrid>();

        if (null != gridCom && FinalAlign.GridAlign.bDefault)
        {
            gridCom.cellWidth = FinalAlign.GridAlign.fCellWidth;
            gridCom.cellHeight = FinalAlign.GridAlign.fCellHeight;
            gridCom.mDefalutFirstX = FinalAlign.GridAlign.fDefaultOffsetX;
            gridCom.mDefalutFirstY = FinalAlign.GridAlign.fDefaultOffsetY;
        }

        UILabel labelCom = gameObject.GetComponent<UILabel>();
        if (null != labelCom && FinalAlign.LabelAlign.bIsValid)
        {
            labelCom.lineWidth = FinalAlign.LabelAlign.nLineWidth;
            labelCom.maxLineCount = FinalAlign.LabelAlign.nLineCount;
        }

        ParticleSystem effectCom = gameObject.GetComponent<ParticleSystem>();
        if (null != effectCom && FinalAlign.EffectAlign.bIsValid)
        {
            effectCom.startSize = FinalAlign.EffectAlign.StartSize;
        }
    }

    /// <summary>
    /// Picks the slot for the root's cached match and, if that slot was never recorded, a fallback.
    /// Each wide mode falls back to the nearest narrower recorded slot, ending at m_Align_4P3.
    /// Example: match RES_16P9 with only 16P10 and 4P3 recorded gives m_Align_16P10; with only 4P3
    /// recorded, m_Align_4P3 is returned.
    /// </summary>
    AutoAlign FindValidAlign()
    {
        AlignResolution MatchAlignIndex = (AlignResolution)UIAutoAlignRoot.GetMatchAlignIndex();

        // m_Align_4P3 is returned as the last resort even when its own IsValid is 0, and
        // UpdateAlignValue then leaves the object as it is.
        AutoAlign DefaultAlign = m_Align_4P3;

        AutoAlign MatchAlign;

        switch (MatchAlignIndex)
        {
            case AlignResolution.RES_3P2:
                MatchAlign = m_Align_3P2;
                break;
            case AlignResolution.RES_4P3:
                MatchAlign = m_Align_4P3;
                break;
            case AlignResolution.RES_16P10:
                MatchAlign = m_Align_16P10;

                //平铺处理
                if (1 == m_Align_3P2.IsValid)
                {
                    DefaultAlign = m_Align_3P2;
                }

                break;
            case AlignResolution.RES_16P9:
                MatchAlign = m_Align_16P9;

                //向前找一个合适的，保证遍历到
                if (1 == m_Align_16P9_6.IsValid)
                {
                    DefaultAlign = m_Align_16P9_6;
                }
                else if(1 == m_Align_16P10.IsValid)
                {
                    DefaultAlign = m_Align_16P10;
                }
                else if (1 == m_Align_3P2.IsValid)
                {
                    DefaultAlign = m_Align_3P2;
                }
                break;

            case AlignResolution.RES_16P9_6:
                MatchAlign = m_Align_16P9_6;

                //向前找一个合适的，保证遍历到
                if (1 == m_Align_16P10.IsValid)
                {
                    DefaultAlign = m_Align_16P10;
                }
                else if (1 == m_Align_3P2.IsValid)
                {
                    DefaultAlign = m_Align_3P2;
                }

                break;
            default:
                // Any other value, such as RES_MAX, goes straight to m_Align_4P3 without checking
                // a match.
                return DefaultAlign;
                
        }

        // A recorded slot for the exact match always wins over the fallback chosen above.
        if(1 == MatchAlign.IsValid)
        {
            return MatchAlign;
        }

        return DefaultAlign;
    }

    /// <summary>
    /// Snapshots the current transform and component settings into the slot for Mode and marks it
    /// valid; an unknown mode returns before anything is written. Groups whose component is absent
    /// keep whatever the slot held before.
    /// </summary>
    public void RecordAlignData(AlignResolution Mode)
    {
        AutoAlign SaveAlignData;

        if(Mode == AlignResolution.RES_3P2)
        {
            SaveAlignData = m_Align_3P2;
        }
        else if (Mode == AlignResolution.RES_4P3)
        {
            SaveAlignData = m_Align_4P3;
        }
        else if (Mode == AlignResolution.RES_16P9)
        {
            SaveAlignData = m_Align_16P9;
        }
        else if (Mode == AlignResolution.RES_16P10)
        {
            SaveAlignData = m_Align_16P10;
        }
        else if (Mode == AlignResolution.RES_16P9_6)
        {
            SaveAlignData = m_Align_16P9_6;
        }
        else
        {
            return;
        }

        // Local values are stored, so the snapshot is relative to the parent.
        SaveAlignData.TranPos = transform.localPosition;
        SaveAlignData.TranRot = transform.localRotation;
        SaveAlignData.TranScale = transform.localScale;

        BoxCollider colComponet = gameObject.GetComponent<BoxCollider>();

        if (null != colComponet)
        {
            SaveAlignData.ColCenter = colComponet.center;
            SaveAlignData.ColSize = colComponet.size;
        }

        UIPanel panelCom = gameObject.GetComponent<UIPanel>();

        // Clipping is stored even when it is None, but the apply methods then ignore the whole
        // panel group, including range and softness.
        if (null != panelCom)
        {
            SaveAlignData.Clipping = panelCom.clipping;
            SaveAlignData.ClipRange = panelCom.clipRange;
            SaveAlignData.ClipSoftness = panelCom.clipSoftness;
        }

        UIGrid gridCom = gameObject.GetComponent<UIGrid>();

        if (null != gridCom)
        {
            SaveAlignData.GridAlign.fCellWidth = gridCom.cellWidth;
            SaveAlignData.GridAlign.fCellHeight = gridCom.cellHeight;
            SaveAlignData.GridAlign.fDefaultOffsetX = gridCom.mDefalutFirstX;
            SaveAlignData.GridAlign.fDefaultOffsetY = gridCom.mDefalutFirstY;
            SaveAlignData.GridAlign.bDefault = true;
        }

        UILabel labelCom = gameObject.GetComponent<UILabel>();
        if (null != labelCom)
        {
            SaveAlignData.LabelAlign.nLineWidth = labelCom.lineWidth;
            SaveAlignData.LabelAlign.nLineCount = labelCom.maxLineCount;
            SaveAlignData.LabelAlign.bIsValid = true;
        }

        ParticleSystem effectNode = gameObject.GetComponent<ParticleSystem>();
        if (null != effectNode)
        {
            SaveAlignData.EffectAlign.StartSize = effectNode.startSize;
            SaveAlignData.EffectAlign.bIsValid = true;
        }

        // From here on FindValidAlign may choose this slot and UpdateAlignByMode will apply it.
        SaveAlignData.IsValid = 1;
    }

    //记录当前UI相对于Z轴的相对值，用于同层数据统一处理
    public void RecordAllAlignDataZ()
    {
        // Copies this object's current local z into the stored position of all five slots, keeping
        // each slot's x and y. It does not change IsValid, so unrecorded slots stay ignored.
        float zValue = transform.localPosition.z;

        m_Align_3P2.TranPos = new Vector3(m_Align_3P2.TranPos.x, m_Align_3P2.TranPos.y, zValue);
        m_Align_4P3.TranPos = new Vector3(m_Align_4P3.TranPos.x, m_Align_4P3.TranPos.y, zValue);
        m_Align_16P9.TranPos = new Vector3(m_Align_16P9.TranPos.x, m_Align_16P9.TranPos.y, zValue);
        m_Align_16P10.TranPos = new Vector3(m_Align_16P10.TranPos.x, m_Align_16P10.TranPos.y, zValue);
        m_Align_16P9_6.TranPos = new Vector3(m_Align_16P9_6.TranPos.x, m_Align_16P9_6.TranPos.y, zValue);
    }

    /// <summary>
    /// Restores the slot for Mode exactly, with no fallback: an unknown mode or a slot whose
    /// IsValid is 0 leaves the object unchanged. Apart from that, the copying matches
    /// UpdateAlignValue.
    /// </summary>
    public void UpdateAlignByMode(AlignResolution Mode)
    {
        AutoAlign LoadAlignData;

        if (Mode == AlignResolution.RES_3P2)
        {
            LoadAlignData = m_Align_3P2;
        }
        else if (Mode == AlignResolution.RES_4P3)
        {
            LoadAlignData = m_Align_4P3;
        }
        else if (Mode == AlignResolution.RES_16P9)
        {
            LoadAlignData = m_Align_16P9;
        }
        else if (Mode == AlignResolution.RES_16P10)
        {
            LoadAlignData = m_Align_16P10;
        }
        else if (Mode == AlignResolution.RES_16P9_6)
        {
            LoadAlignData = m_Align_16P9_6;
        }
        else
        {
            return;
        }

        if(0 == LoadAlignData.IsValid)
        {
            return;
        }

        transform.localPosition = LoadAlignData.TranPos;
        transform.localRotation = LoadAlignData.TranRot;
        transform.localScale = LoadAlignData.TranScale;

        BoxCollider colComponet = gameObject.GetComponent<BoxCollider>();

        if (null != colComponet)
        {
            colComponet.center = LoadAlignData.ColCenter;
            colComponet.size = LoadAlignData.ColSize;
        }
        UIPanel panelCom = gameObject.GetComponent<UIPanel>();

        if (null != panelCom && UIDrawCall.Clipping.None != LoadAlignData.Clipping)
        {
            panelCom.clipping = LoadAlignData.Clipping;
            panelCom.clipRange = LoadAlignData.ClipRange;
            panelCom.clipSoftness = LoadAlignData.ClipSoftness;
        }

        UIGrid gridCom = gameObject.GetComponent<UIGrid>();

        if (null != gridCom && LoadAlignData.GridAlign.bDefault)
        {
            gridCom.cellWidth = LoadAlignData.GridAlign.fCellWidth;
            gridCom.cellHeight = LoadAlignData.GridAlign.fCellHeight;
            gridCom.mDefalutFirstX = LoadAlignData.GridAlign.fDefaultOffsetX;
            gridCom.mDefalutFirstY = LoadAlignData.GridAlign.fDefaultOffsetY;
        }


        UILabel labelCom = gameObject.GetComponent<UILabel>();
        if (null != labelCom && LoadAlignData.LabelAlign.bIsValid)
        {
            labelCom.lineWidth = LoadAlignData.LabelAlign.nLineWidth;
            labelCom.maxLineCount = LoadAlignData.LabelAlign.nLineCount;
        }

        ParticleSystem effectCom = gameObject.GetComponent<ParticleSystem>();
        if (null != effectCom && LoadAlignData.EffectAlign.bIsValid)
        {
            effectCom.startSize = LoadAlignData.EffectAlign.StartSize;
        }
    }

    #endregion
}
