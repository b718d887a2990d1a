using UnityEngine;

public enum EPresentUIPage
{
	Donate,
	Gift,
	DonateDetail
}

[AddComponentMenu("rrmusic/Present/PresentUIEvent")]
public class PresentUIEvent : MonoBehaviour
{
}
