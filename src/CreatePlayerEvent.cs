/*
 * Hands the confirm and random-name button handlers to the shared creation logic.
 */
using UnityEngine;

public class CreatePlayerEvent : MonoBehaviour{

    void CreatePlayerEvent_OnClickSure()
    {
        CreatePlayerLogic.Instance.Send_CreatePlayer();
    }

    void CreatePlayerEvent_OnClickRandom()
    {
        CreatePlayerLogic.Instance.Send_RandomName();
    }
}
