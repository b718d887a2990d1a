/*
 * An empty MonoBehaviour with no fields or handlers.
 */
using UnityEngine;

public class CreatePlayerDateEvent : MonoBehaviour {
}
