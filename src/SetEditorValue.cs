/*
 * Edit-mode MonoBehaviour with no members, so it adds no behaviour.
 */
using UnityEngine;



[ExecuteInEditMode]
public class SetEditorValue : MonoBehaviour {
}
