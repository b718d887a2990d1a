// Stands in for NGUI: UIButtonSound, the sound a button plays on its trigger; no sound is played
// here, the settings are kept.
using UnityEngine;

public class UIButtonSound : MonoBehaviour
{
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
    }

    /// <summary>
    /// Name of the package that holds the clip.
    /// </summary>
    public string audioClipPKG;
    public Trigger trigger = Trigger.OnClick;
}
