/*
 * Three operators with implicit values: EFO_Set 0, EFO_Inc 1, EFO_Dec 2.
 */
using UnityEngine;

public enum EFuncOperator
{
	EFO_Set,
	EFO_Inc,
	EFO_Dec
}
