/*
 * Component that holds one music level, set per object.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Ranking/RankingSongModeSelectEvent")]
public class RankingSongModeSelectEvent : MonoBehaviour
{
	public EMusicLevel level;
}
