/*
 * EGameModel_None is 0, the default; five models follow at 1 to 5.
 */
using UnityEngine;

public enum EGameModel
{
	EGameModel_None,
	EGameModel_Dym,
	EGameModel_Trd,
	EGameModel_Btl,
	EGameModel_Trd4,
	EGameModel_Frt
}
