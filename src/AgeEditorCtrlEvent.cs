/*
 * Unity component registered under the business card component menu, exposing a single age-click
 * handler.
 */
using UnityEngine;

[AddComponentMenu("welroro/BusinessCard/AgeEditorCtrlEvent")]
public class AgeEditorCtrlEvent : MonoBehaviour
{
	private void OnAgeClick()
	{
	}

}
