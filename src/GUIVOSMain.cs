/*
 * Drives a lane display of moving balls. OnInitMainUI finds the template balls, arrows, effect
 * objects and each lane's begin, end and target points under the panel, then hides them all.
 * CreateNewInputRandomTest picks lane 0–3 and takes a ball from the recycle queue, or clones a
 * random template if the queue is empty. It tweens the ball's position and scale from the lane's
 * begin point to its end point over three seconds. ReadyCollectInput then moves the ball to its
 * lane target in half a second, and CollectInput queues balls for reuse. OnInitMainUI must run
 * before any ball is created, because it fills the lane arrays.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Basic GUIVOS functionality.
/// 	1) Init VOS components and set each VOS transform.
/// 	Release VOS components after quit this UI pannel.
/// 	2) Create new input object.
/// </summary>

public class GUIVOSMain : GUIBase
{
    //UI components
    //UIPanel
    private GameObject m_MainUIPanel;

    //Ball
    private GameObject m_Combo100Ball;
    /// <summary>
    /// CreateNewBall clones the red, green and combo templates; this class never clones the miss
    /// template.
    /// </summary>
    private GameObject m_GreenBall;
    private GameObject m_MissBall;
    private GameObject m_RedBall;

    //Arrow
    private GameObject m_DirectionArrowCombo100;
    private GameObject m_DirectionArrowMiss;
    private GameObject m_DirectionArrowRed;

    //EffectPanel
    private GameObject m_DirectionCombo100;
    private GameObject m_DirectionMiss;
    private GameObject m_DirectionRed;

    //MainPanel
    private GameObject m_MainPanel;

    //InputPoints
    private GameObject[] m_LineBegin;
    /// <summary>
    /// End point of each lane's three-second travel, indexed by the lane number stored on the ball.
    /// </summary>
    private GameObject[] m_LineEnd;
    /// <summary>
    /// Where ReadyCollectInput sends a ball, indexed by that ball's VOSModeEvent.nLineNum.
    /// </summary>
    private GameObject[] m_LineTarget;

    //FreeCollector
    private Queue<GameObject> m_qUsedInput = new Queue<GameObject>();

    //get and set
    public GameObject GetCombo100Ball() { return m_Combo100Ball; }
    /// <summary>
    /// These getters return null before OnInitMainUI runs and after OnDestroyUI clears the
    /// references.
    /// </summary>
    public GameObject GetGreenBall() { return m_GreenBall; }
    public GameObject GetMissBall() { return m_MissBall; }
    public GameObject GetRedBall() { return m_RedBall; }

    public GameObject GetDirectionArrowCombo100() { return m_DirectionArrowCombo100; }
    public GameObject GetDirectionArrowMiss() { return m_DirectionArrowMiss; }
    public GameObject GetDirectionArrowRed() { return m_DirectionArrowRed; }

    public GameObject GetDirectionCombo100() { return m_DirectionCombo100; }
    public GameObject GetDirectionMiss() { return m_DirectionMiss; }
    public GameObject GetDirectionRed() { return m_DirectionRed; }

    public GameObject GetMainPanel() { return m_MainPanel; }

    //Create New Inputs
    public void CreateNewInputRandomTest()
    {
        // Reseeding with the frame count makes two calls in the same frame draw the same numbers,
        // so they pick the same lane.
        Random.seed = Time.frameCount;
        int nRand = Random.Range(0, 10000);
        // Turns the 0–9999 draw into a lane index 0–3; for example, 5427 % 4 = 3.
        nRand %= 4;

        // A recycled ball keeps its old VOSModeEvent, and ResetInputMotionParam overwrites its
        // lane.
        GameObject input = GetNewBall();
        ResetInputMotionParam(ref input, nRand);
    }

    public void CreateNewInput(int nInputParam)
    {
        ClientLog.Instance.Log(nInputParam.ToString());
    }

    public void CollectInput(GameObject inputBall)
    {
        // GetNewBall hands out queued balls before it clones new ones, and ResetInputMotionParam
        // repositions and re-tweens them.
        m_qUsedInput.Enqueue(inputBall);
    }

    //Called by outer component
    public void ReadyCollectInput(GameObject inputBall)
    {
        //Change Target Position.
        VOSModeEvent vmeInput = inputBall.GetComponent<VOSModeEvent>();

        // Needs the VOSModeEvent added in ResetInputMotionParam, because its nLineNum picks the
        // target point. The new 0.5 s tween starts from the ball's current local position.
        TweenPosition vCurTP = TweenPosition.Begin(inputBall, 0.5f, m_LineTarget[vmeInput.nLineNum].transform.localPosition);
        vCurTP.method = UITweener.Method.Linear;
        // The ball itself gets the OnInputFinished message when this half-second move ends.
        vCurTP.callWhenFinished = "OnInputFinished";   //For Completion
        vCurTP.eventReceiver = inputBall;
    }

    //***********************Input Controll*********************
    //Reset Input Tween
    private void ResetInputMotionParam(ref GameObject input, int nLineNum)
    {
        // Reparenting under MainUI first puts the copied local position and scale in the same
        // space as the lane points, which are MainUI's children.
        input.transform.parent = m_MainUIPanel.transform;
        input.transform.localPosition = m_LineBegin[nLineNum].transform.localPosition;
        input.transform.localScale = m_LineBegin[nLineNum].transform.localScale;

        //Control Input with two layer curve.
        TweenPosition vCurTP = TweenPosition.Begin(input, 3.0f, m_LineEnd[nLineNum].transform.localPosition);
        // Position and scale share the 3 s duration, so the ball changes size in step with its
        // travel from the begin point to the end point.
        TweenScale vCurTS = TweenScale.Begin(input, 3.0f, m_LineEnd[nLineNum].transform.localScale);
        vCurTS.method = UITweener.Method.Linear;
        vCurTP.method = UITweener.Method.Linear;

        // Only the position tween notifies: the ball receives OnInputReachTarget when it reaches
        // the lane end.
        vCurTP.callWhenFinished = "OnInputReachTarget";   //For Completion
        vCurTP.eventReceiver = input;

        // The component is added only when missing, so a recycled ball keeps its component and
        // just gets a new lane number.
        if (null == input.GetComponent("VOSModeEvent"))
        {
            input.AddComponent("VOSModeEvent");
        }

        VOSModeEvent vmeInput = input.GetComponent<VOSModeEvent>();
        vmeInput.nLineNum = nLineNum;
    }

    //Get New Ball
    private GameObject GetNewBall()
    {
        // The queue is first in, first out, so the longest-collected ball is reused first.
        if (m_qUsedInput.Count > 0)
        {
            return m_qUsedInput.Dequeue();
        }

        // Clones are activated here because OnInitMainUI hides the templates, and Instantiate
        // copies that inactive state.
        GameObject newBall = CreateNewBall();
        newBall.SetActive(true);
        return newBall;
    }

    //Create New Ball
    private GameObject CreateNewBall()
    {
        // The int overload of Random.Range excludes its upper bound, so the value is 1, 2 or 3: 1
        // gives red, 2 green and 3 combo.
        int InputOwner = Random.Range(1, 4);
        if (InputOwner == 1)
        {
            return Instantiate(m_RedBall) as GameObject;
        }
        else if (InputOwner == 2)
        {
            return Instantiate(m_GreenBall) as GameObject;
        }
        else
        {
            return Instantiate(m_Combo100Ball) as GameObject;
        }
    }

    //Called in parent class
    //init this UI panel.
    public override void OnInitMainUI(AssetBundle AssetData)
    {
        // Every path joins the shared hierarchy prefix with this panel's object name, so lookups
        // resolve under the loaded panel.
        if (null != m_UIObject)
        {
            //From Root
            m_MainUIPanel = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI");

            //Ball
            m_Combo100Ball = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/Combo100Ball");
            m_GreenBall = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/GreenBall");
            m_MissBall = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MissBall");
            m_RedBall = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/RedBall");

            //Arrow
            m_DirectionArrowCombo100 = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/DirectionArrowCombo100");
            m_DirectionArrowMiss = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/DirectionArrowMiss");
            m_DirectionArrowRed = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/DirectionArrowRed");

            //EffectPanel
            m_DirectionCombo100 = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/DirectionCombo100");
            m_DirectionMiss = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/DirectionMiss");
            m_DirectionRed = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/DirectionRed");

            //MainPanel
            m_MainPanel = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/MainPanel");

            // Arrays are sized by VOS_TRANSFORM_COUNT, so any lane index passed to
            // ResetInputMotionParam must stay below it.
            m_LineBegin = new GameObject[GUIDefines.UIDefines.VOS_TRANSFORM_COUNT];
            m_LineEnd = new GameObject[GUIDefines.UIDefines.VOS_TRANSFORM_COUNT];
            m_LineTarget = new GameObject[GUIDefines.UIDefines.VOS_TRANSFORM_COUNT];
            for (int i = 0; i < GUIDefines.UIDefines.VOS_TRANSFORM_COUNT; i++)
            {
                // Object names are 1-based: index 0 finds LinePointBegin1, LinePointEnd1 and
                // LinePointTarget1.
                m_LineBegin[i] = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/LinePointBegin" + (i + 1).ToString());
                m_LineEnd[i] = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/LinePointEnd" + (i + 1).ToString());
                m_LineTarget[i] = GameObject.Find(GUIDefines.UIDefines.UIHierarchyPath + m_UIObject.name + "/MainUI/LinePointTarget" + (i + 1).ToString());
            }
        }
        // Templates are hidden so that only their clones appear; GetNewBall activates each new
        // clone.
        m_Combo100Ball.SetActive(false);
        m_GreenBall.SetActive(false);
        m_MissBall.SetActive(false);
        m_RedBall.SetActive(false);

        m_DirectionArrowCombo100.SetActive(false);
        m_DirectionArrowMiss.SetActive(false);
        m_DirectionArrowRed.SetActive(false);

        m_DirectionCombo100.SetActive(false);
        m_DirectionMiss.SetActive(false);
        m_DirectionRed.SetActive(false);

        for (int i = 0; i < GUIDefines.UIDefines.VOS_TRANSFORM_COUNT; i++)
        {
            // Lane points serve only as hidden markers; the code reads just their local position
            // and scale.
            m_LineBegin[i].SetActive(false);
            m_LineEnd[i].SetActive(false);
            m_LineTarget[i].SetActive(false);
        }

        // The music demo is notified last, after every reference has been found and hidden.
        if (null != m_MusicDemoMain)
        {
            m_MusicDemoMain.InitPlayingMainUI();
        }
    }

    //Destroy this UI panel.
    public override void OnDestroyUI()
    {
        if (null != m_UIObject)
        {
            // DestroyImmediate removes the panel and all of its children at once, including the
            // templates, lane points and any balls parented under MainUI.
            GameObject.DestroyImmediate(m_UIObject);
            m_UIObject = null;
        }

        //Ball
        m_Combo100Ball = null;
        // Clearing these references makes the getters return null after destruction.
        m_GreenBall = null;
        m_MissBall = null;
        m_RedBall = null;

        //Arrow
        m_DirectionArrowCombo100 = null;
        m_DirectionArrowMiss = null;
        m_DirectionArrowRed = null;

        //EffectPanel
        m_DirectionCombo100 = null;
        m_DirectionMiss = null;
        m_DirectionRed = null;

        //MainPanel
        m_MainPanel = null;
    }

    //parameter form outer call.
    public override void OnFocus(object obj)
    {
    }
}
