// Stands in for NGUI: UIDrawCall, of which only the panel clipping modes are used here.
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
    public enum Clipping
    {
        None,
        HardClip,
        AlphaClip,
        SoftClip,
    }
}
