/*
 * Max is 4, after four types; Unset sits above it at 5.
 */
using UnityEngine;

public enum EFriendType
{
	Attention,
	Friend,
	Relation,
	Dance,
	Max,
	Unset
}
