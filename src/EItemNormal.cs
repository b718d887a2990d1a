/*
 * Numerical is the only member before Max, at 0; Max is 1.
 */
using UnityEngine;

public enum EItemNormal
{
	Numerical,
	Max
}
