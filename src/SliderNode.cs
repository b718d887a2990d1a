/*
 * Sets the slider to the fractional part of real time, so it sweeps 0 to 1 every second and wraps.
 */
using UnityEngine;

public class SliderNode : MonoBehaviour
{
	UISlider	slider;

	void Awake()
	{
		slider = this.GetComponent<UISlider>();
	}
	
	void Update ()
	{
		if ( null != slider )
		{
			float v = Time.realtimeSinceStartup;
			slider.sliderValue = v - (int)v;
		}
	}
}
