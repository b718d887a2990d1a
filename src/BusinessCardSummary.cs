/*
 * Empty component with no fields or behaviour.
 */
using UnityEngine;
using ZenmeTec;

[AddComponentMenu("rrmusic/BusinessCard/BusinessCardSummary")]
public class BusinessCardSummary : MonoBehaviour
{
    
}
