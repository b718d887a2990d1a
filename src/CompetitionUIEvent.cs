/*
 * Component whose OnClose handler closes the competition popup through CompetitionMgr.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Competition/CompetitionUIEvent")]
public class CompetitionUIEvent : MonoBehaviour
{
    void OnClose()
    {
        CompetitionMgr.Instance.CloseUI();
    }
}
