/// <summary>
/// Seven widget kinds numbered 0 to 6, with no Max member.
/// </summary>
public enum ELabelExtWidgetType
{
	Sprite,
	Tex,
	AnimTex,
	AnimSprite,
	Link,
	Voice,
	URL
}
