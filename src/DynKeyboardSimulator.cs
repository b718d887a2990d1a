/*
 * An empty MonoBehaviour; it declares no members and does nothing when attached.
 */
using UnityEngine;

public class DynKeyboardSimulator : MonoBehaviour
{

}
