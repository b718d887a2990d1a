/*
 * Edit-mode component holding one private float set to zero, with no methods.
 */
using UnityEngine;

[ExecuteInEditMode]
public class EditorSetUseLightProbes : MonoBehaviour
{
	private float mLastUpdateTime = 0;

}
