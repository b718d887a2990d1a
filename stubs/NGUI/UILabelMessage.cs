// Stands in for NGUI: UILabelMessage, a clickable part of a label (a link, an emoticon) that on a
// click sends functionName to the target with the part's userData.
using UnityEngine;

public class UILabelMessage : MonoBehaviour
{
    public GameObject target;
    public string functionName;
    public string userData;

    void OnClick()
    {
        if (enabled && target != null && !string.IsNullOrEmpty(functionName))
        {
            target.SendMessage(functionName, userData, SendMessageOptions.DontRequireReceiver);
        }
    }
}
