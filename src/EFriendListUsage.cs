/*
 * Two list usages, with Wishing as 0 and Present as 1.
 */
using UnityEngine;

public enum EFriendListUsage
{
	Wishing,
	Present
}
