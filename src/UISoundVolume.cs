/*
 * Keeps the attached slider and NGUITools.soundVolume in step: Awake shows the current volume on
 * the slider and makes this object the slider's event receiver, so OnSliderChange writes every new
 * value back.
 */
using UnityEngine;

/// <summary>
/// Slider controls volume of all sounds played via NGUITools.PlaySound().
/// </summary>

[AddComponentMenu("NGUI/Interaction/Sound Volume")]
[RequireComponent(typeof(UISlider))]
public class UISoundVolume : MonoBehaviour
{
	UISlider mSlider;

	void Awake ()
	{
		mSlider = GetComponent<UISlider>();
		mSlider.sliderValue = NGUITools.soundVolume;
		mSlider.eventReceiver = gameObject;
	}

	void OnSliderChange (float val) { NGUITools.soundVolume = val; }
}
