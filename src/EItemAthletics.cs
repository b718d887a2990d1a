/*
 * Three kinds numbered 0 to 2, with Max equal to 3.
 */
using UnityEngine;

public enum EItemAthletics
{
	Dynamic,
	Tradition,
	Battle,
	Max
}
