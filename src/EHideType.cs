/*
 * None is 0, the default; Max equals 3 after two hide kinds.
 */
using UnityEngine;

public enum EHideType
{
	None,
	HideStage,
	HideWing,
	Max
}
