/*
 * Empty Unity component for the Present menu, with no fields or behavior.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/Present/PresentUIEvent")]
public class PresentUIEvent : MonoBehaviour
{
}
