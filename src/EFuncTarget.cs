/*
 * Six targets numbered in declaration order, EFT_Target 0 through EFT_RandomExceptMe 5.
 */
using UnityEngine;

public enum EFuncTarget
{
	EFT_Target,
	EFT_User,
	EFT_All,
	EFT_ExceptMe,
	EFT_Random,
	EFT_RandomExceptMe
}
