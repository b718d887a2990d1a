/*
 * Scrolls a vertical list of item objects from the smoothed y value of a SwipeControlXY on the
 * same GameObject. Init recomputes the swipe's step and range from the item list, and every list
 * edit except ClearObjItem calls it again. OnGUI runs on every GUI event. It shows or hides
 * BackObj, draws one dot per item with the current one highlighted, and stores the current index
 * in m_nFirstIndex. It then moves each item and puts BackObj on the selected one.
 */
using UnityEngine;
using System.Collections.Generic;

public class DisplayControl : MonoBehaviour {
    public GameObject[] ItemObjs;
    public GameObject BackObj;
    public Vector2 ItemBackSize;
    public Texture2D[] Dot = new Texture2D[2];
    public Vector2 DotRelativeCenterPos;
    public float FirstOffsetY;
    public float ItemSpace;
    public bool CanSelect;
    public bool DebugShow;

    private SwipeControlXY m_SwipControlXY;
    private int m_nSelectIndex;
    /// <summary>
    /// The live item list. It is seeded from ItemObjs in Awake, and it is what Init, OnGUI and
    /// Count read.
    /// </summary>
    private List<GameObject> m_lstItema = new List<GameObject>();
    //last frame first index
    public int m_nFirstIndex = -1;
    public int ShowCount;
    public bool m_bPressed;

    public void SetPress(bool bPress)
    {
        // The flag is forwarded to the swipe only once Init has found it.
        m_bPressed = bPress;
        if (m_SwipControlXY != null)
        {
            m_SwipControlXY.SetPress(bPress);
        }
    }

    void Awake()
    {
        for (int i = 0; i < ItemObjs.Length; i++)
        {
            m_lstItema.Add(ItemObjs[i]);
        }
        Init();
    }

    void Init()
    {
        if (!m_SwipControlXY)
        {
            m_SwipControlXY = gameObject.GetComponent<SwipeControlXY>();
        }

        m_SwipControlXY.pxDistBetweenValues.x = ItemBackSize.x;
        // The y step is the item height minus the spacing of all gaps. For example, a height of
        // 100, a spacing of 10 and 4 items give 70.
        m_SwipControlXY.pxDistBetweenValues.y = ItemBackSize.y - ItemSpace * (m_lstItema.Count - 1);
        m_SwipControlXY.maxValue.x = 0;
        // With 5 items and ShowCount 3, the swipe can scroll to 2. With ShowCount 0, it can scroll
        // to 4, the last index. If ShowCount is larger than the item count, the limit is clamped
        // to 0.
        if (ShowCount != 0)
        {
            m_SwipControlXY.maxValue.y = m_lstItema.Count - ShowCount;
            if (m_SwipControlXY.maxValue.y < 0)
                m_SwipControlXY.maxValue.y = 0;
        }
        else
        {
            m_SwipControlXY.maxValue.y = m_lstItema.Count - 1;
        }
        m_SwipControlXY.Setup();
    }

    public int Count
    {
        get
        {
            if (m_lstItema == null)
                return 0;
            return m_lstItema.Count;
        }
    }

    public int FirstIndex
    {
        get
        {
            return m_nFirstIndex;
        }
    }

    public void SetSelect(int nIndex)
    {
        // Out-of-range indices are ignored and keep the previous selection. The selection starts
        // at 0.
        if (nIndex < 0 || nIndex >= m_lstItema.Count)
        {
            return;
        }
        m_nSelectIndex = nIndex;
    }

    public void AddItemObj(GameObject obj)
    {
        m_lstItema.Add(obj);
        Init();
    }

    public void DelItemByIndex(int nIndex)
    {
        m_lstItema.RemoveAt(nIndex);
        Init();
    }

    public void DelItemObj(GameObject obj)
    {
        m_lstItema.Remove(obj);
        Init();
    }

    public void ClearObjItem()
    {
        m_lstItema.Clear();
    }

    void OnGUI()
    {
        //deselect
        if (m_nSelectIndex == -1 && BackObj != null)
        {
            if (BackObj.activeSelf)
                BackObj.SetActive(false);
        }
        //active selectbackobj
        if (m_nSelectIndex >= 0 && m_nSelectIndex < m_lstItema.Count && BackObj != null)
        {
            if (!BackObj.activeSelf)
                BackObj.SetActive(true);
        }

        //draw dot
        if (Dot.Length > 0)
        {
            for (int i = 0; i < m_lstItema.Count; ++i)
            {
                bool bSelect = false;
                // The item whose index equals the rounded swipe value is the current one. For
                // example, 1.6 rounds to 2. This is set even when no dot textures are assigned,
                // but only when Dot has a length.
                if (i == Mathf.Round(m_SwipControlXY.smoothValue.y))
                {
                    m_nFirstIndex = i;
                    bSelect = true;
                }
                if (Dot[0] == null || Dot[1] == null)
                    continue;
                //draw dot
                if (!bSelect)
                {
                    // Both textures are sized by Dot[0]. The dots form a column centred on
                    // DotRelativeCenterPos.y: four 10-pixel dots centred at 100 are drawn at y 80,
                    // 90, 100 and 110.
                    GUI.DrawTexture(new Rect(Mathf.Round(DotRelativeCenterPos.x - Dot[0].width * 0.5f),
                    DotRelativeCenterPos.y - m_lstItema.Count * Dot[0].height * 0.5f + i * Dot[0].height, Dot[0].width,
                         Dot[0].height), Dot[0]);
                }
                else
                {
                    GUI.DrawTexture(new Rect(Mathf.Round(DotRelativeCenterPos.x - Dot[0].width * 0.5f),
                    Mathf.Round(DotRelativeCenterPos.y - m_lstItema.Count * Dot[0].height * 0.5f + i * Dot[0].height), Dot[0].width,
                         Dot[0].height)
                         , Dot[1]);
                }

            }
        }
        //plus FirstOffsetY,so first item will appeare semi
        for (int i = 0; i < m_lstItema.Count; i++)
        {
            // With a swipe value of 1, an item height of 100, a FirstOffsetY of 0, an ItemSpace of
            // 10 and m_nFirstIndex 1, this gives item 0 at 110, item 1 at 0 and item 2 at -110.
            float offset = m_SwipControlXY.smoothValue.y * ItemBackSize.y - ItemBackSize.y * i + FirstOffsetY - ItemSpace *(i-m_nFirstIndex);

            m_lstItema[i].transform.localPosition = new Vector3(m_lstItema[i].transform.localPosition.x,
                offset, m_lstItema[i].transform.localPosition.z);

            //match select
            if (m_nSelectIndex == i && BackObj != null)
            {
                BackObj.transform.localPosition = m_lstItema[i].transform.localPosition;
            }
        }

        if (DebugShow)
        {
            // The y value is flipped because Input.mousePosition counts from the bottom of the
            // screen while GUI rects count from the top.
            GUI.Label(new Rect(Input.mousePosition.x + 15, Screen.height - Input.mousePosition.y + 15, 200, 100), "(" + Input.mousePosition.x + "," + (Screen.height - Input.mousePosition.y) + ")");
        }
    }
}
