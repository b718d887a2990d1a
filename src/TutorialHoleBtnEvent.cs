/*
 * Relays each UI event this object receives (click, press, hover, double click, select, drag,
 * drop, input, submit) to the matching OnLogic method of the TutorialLogicMain singleton, with the
 * argument unchanged.
 */
using UnityEngine;

public class TutorialHoleBtnEvent : MonoBehaviour
{
    void OnStart()
    {

    }


    public void OnClick()
    {

        // Each handler checks for the singleton first. If no tutorial instance exists, the event
        // is dropped silently.
        if (TutorialLogicMain.GetInstance() != null)
        {
            TutorialLogicMain.GetInstance().OnLogicClick();
        }
    }
    /// <summary>
    /// Called for both press and release, and the tutorial logic receives both; the flag tells
    /// which.
    /// </summary>
    public void OnPress(bool pressed)
    {
        if (TutorialLogicMain.GetInstance() != null)
        {
            TutorialLogicMain.GetInstance().OnLogicPress(pressed);
        }
    }

    void OnHover(bool isOver)
    {
        if (TutorialLogicMain.GetInstance() != null)
        {
            TutorialLogicMain.GetInstance().OnLogicHover(isOver);
        }
    }

    void OnDoubleClick()
    {
        if (TutorialLogicMain.GetInstance() != null)
        {
            TutorialLogicMain.GetInstance().OnLogicDoubleClick();
        }
    }

    void OnSelect(bool selected)
    {
        if (TutorialLogicMain.GetInstance() != null)
        {
            TutorialLogicMain.GetInstance().OnLogicSelect(selected);
        }
    }


    void OnDrag(Vector2 delta)
    {
        if (TutorialLogicMain.GetInstance() != null)
        {
            TutorialLogicMain.GetInstance().OnLogicDrag(delta);
        }
    }


    void OnDrop(GameObject go)
    {
        if (TutorialLogicMain.GetInstance() != null)
        {
            TutorialLogicMain.GetInstance().OnLogicDrop(go);
        }
    }


    /// <summary>
    /// The text is forwarded as received, even when it is empty.
    /// </summary>
    void OnInput(string text)
    {
        if (TutorialLogicMain.GetInstance() != null)
        {
            TutorialLogicMain.GetInstance().OnLogicInput(text);
        }
    }

    void OnSubmit()
    {
        if (TutorialLogicMain.GetInstance() != null)
        {
            TutorialLogicMain.GetInstance().OnLogicSubmit();
        }
    }



}
