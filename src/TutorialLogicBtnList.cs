/*
 * Holds only a public button count, zero until set in the inspector.
 */
using UnityEngine;

public class TutorialLogicBtnList : MonoBehaviour
{
    public int BtnCount = 0;
    void OnStart()
    {

    }

}
