/*
 * Each frame maps the slider's 0–1 value across the colors array and tints the sprite with the
 * blend of the two neighbouring colors, keeping the sprite's own alpha. Start caches the slider
 * and applies the tint once, and edit-mode execution lets the tint follow the slider in the editor
 * as well.
 */
using UnityEngine;

/// <summary>
/// Example script showing how the slider can be used to quickly change the colors of the sprite.
/// </summary>

[ExecuteInEditMode]
[AddComponentMenu("NGUI/Examples/Slider Colors")]
[RequireComponent(typeof(UISlider))]
public class UISliderColors : MonoBehaviour
{
	public UISprite sprite;
	public Color[] colors = new Color[] { Color.red, Color.yellow, Color.green };

	UISlider mSlider;

	void Start ()
	{
		mSlider = GetComponent<UISlider>();
		Update();
	}

	void Update ()
	{
		// With no sprite or an empty array there is nothing to tint, and colors[0] below would
		// throw.
		if (sprite == null || colors.Length == 0) return;

		// Slider value (0-1 range) multiplied by number of colors - 1 (so you get 0 to size-1 range)
		float val = mSlider.sliderValue;
		// With the three default colors and a value of 0.75, val becomes 1.5, index 1 and
		// remainder 0.5, giving halfway between yellow and green; a value of 1 gives index 2,
		// which falls to the exact-last-color branch.
		val *= colors.Length - 1;

		// Figure out what the index would be (floored value, if the value is 1, the indices are 0 and 1)
		int index = Mathf.FloorToInt(val);

		// Color that would be set by default
		Color c = colors[0];

		if (index >= 0)
		{
			// If current index + 1 is less than the array size, then it's possible to blend two colors
			if (index + 1 < colors.Length)
			{
				// Remaining value after the index is what's used to interpolate the two colors
				float remainder = val - index;
				c = Color.Lerp(colors[index], colors[index + 1], remainder);
			}
			else if (index < colors.Length)
			{
				// Exactly on the last color
				c = colors[index];
			}
			else
			{
				// Limit on the size of the slider
				c = colors[colors.Length - 1];
			}
		}

		// Keep the alpha the same, only changing the color.
		c.a = sprite.color.a;
		// Only RGB follows the slider, so fades driven elsewhere through alpha are kept.
		sprite.color = c;
	}
}
