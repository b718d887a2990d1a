/*
 * Empty component with no fields or behaviour.
 */
using UnityEngine;
[AddComponentMenu("rrmusic/BusinessCard/ConstellationEditorCtrlEvent")]
public class ConstellationEditorCtrlEvent : MonoBehaviour
{

    


}
