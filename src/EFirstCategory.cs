/*
 * Six categories numbered 0 to 5; MAX equals 6, their count.
 */
using UnityEngine;

public enum EFirstCategory
{
	Classic,
	Diamond,
	Lovers,
	Score,
	Gift,
	VIP,
	MAX
}
