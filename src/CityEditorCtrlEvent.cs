/*
 * Component with a keepSecret flag and a click handler that has no body.
 */
using UnityEngine;

[AddComponentMenu("rrmusic/BusinessCard/CityEditorCtrlEvent")]
public class CityEditorCtrlEvent : MonoBehaviour
{
    public bool keepSecret = false;
    void OnClick()
    {
    }
}
