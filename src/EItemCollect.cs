/*
 * Three collect item kinds at 0 to 2; Max is 3.
 */
using UnityEngine;

public enum EItemCollect
{
	SoloCard,
	MusicUnlock,
	RankCupCard,
	Max
}
