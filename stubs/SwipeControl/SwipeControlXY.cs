// Stands in for the SwipeControl plug-in's SwipeControlXY: while pressed, a drag of the pointer
// moves a value between 0 and maxValue on each axis, one step per pxDistBetweenValues pixels;
// on release the value settles on the nearest whole step, and smoothValue follows it frame by frame.
using UnityEngine;

public class SwipeControlXY : MonoBehaviour
{
    public Vector2 pxDistBetweenValues = new Vector2(100f, 100f);
    public Vector2 maxValue;
    public Vector2 smoothValue;

    Vector2 m_Value;
    bool m_Pressed;
    Vector3 m_LastPointer;

    public void Setup()
    {
        m_Value = Clamp(m_Value);
        smoothValue = m_Value;
    }

    public void SetPress(bool pressed)
    {
        m_Pressed = pressed;
        m_LastPointer = Input.mousePosition;
        if (!pressed)
        {
            m_Value = Clamp(new Vector2(Mathf.Round(m_Value.x), Mathf.Round(m_Value.y)));
        }
    }

    void Update()
    {
        if (m_Pressed)
        {
            Vector3 pointer = Input.mousePosition;
            if (pxDistBetweenValues.x != 0f)
            {
                m_Value.x -= (pointer.x - m_LastPointer.x) / pxDistBetweenValues.x;
            }
            if (pxDistBetweenValues.y != 0f)
            {
                m_Value.y += (pointer.y - m_LastPointer.y) / pxDistBetweenValues.y;
            }
            m_LastPointer = pointer;
            m_Value = Clamp(m_Value);
        }
        smoothValue = Vector2.Lerp(smoothValue, m_Value, Mathf.Clamp01(Time.deltaTime * 10f));
    }

    Vector2 Clamp(Vector2 value)
    {
        return new Vector2(Mathf.Clamp(value.x, 0f, maxValue.x), Mathf.Clamp(value.y, 0f, maxValue.y));
    }
}
