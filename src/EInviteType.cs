/*
 * Two invite kinds at 0 and 1; Max equals 2, their count.
 */
using UnityEngine;

public enum EInviteType
{
	Stranger,
	Firend,
	Max
}
