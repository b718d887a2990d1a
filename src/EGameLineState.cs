/*
 * Explicit values leave 2, 4 and 5 unnamed; Fluency is 6.
 */
using UnityEngine;

public enum EGameLineState
{
	Full,
	Normal,
	Closed = 3,
	Fluency = 6
}
