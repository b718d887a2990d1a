/*
 * Results numbered 0 to 5 in declaration order; EInputResult_Max equals 6.
 */
using UnityEngine;

public enum EInputResult
{
	EInputResult_None,
	EInputResult_Miss,
	EInputResult_Good,
	EInputResult_Great,
	EInputResult_Perfect,
	EInputResult_MasterPerfect,
	EInputResult_Max
}
