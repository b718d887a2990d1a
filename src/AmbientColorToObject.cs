/*
 * Component that stores one public Color and also runs in edit mode.
 */
using UnityEngine;

/// <summary>
/// Ambient color to object.
/// </summary>
[ExecuteInEditMode]
public class AmbientColorToObject : MonoBehaviour
{
	public Color AmbientColor;
} // End of Class AmbientColorToObject.
