/*
 * Three attributes numbered 0 to 2, followed by Max at 3.
 */
using System;
using UnityEngine;

public enum EItemPresentAttr
{
	Double,
	Room,
	World,
	Max
}
