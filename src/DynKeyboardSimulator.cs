/*
 * An empty MonoBehaviour; it declares no members and does nothing when attached.
 */
using Game.Utility;
using UnityEngine;

public class DynKeyboardSimulator : MonoBehaviour
{

}
