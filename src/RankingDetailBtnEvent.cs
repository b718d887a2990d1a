/*
 * Holds a public UIButtonTween reference for a ranking details button.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Ranking/RankingDetailBtnEvent")]
public class RankingDetailBtnEvent : MonoBehaviour 
{
    public UIButtonTween buttonTween;
}
