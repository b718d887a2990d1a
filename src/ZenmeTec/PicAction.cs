/*
 * Picture actions UP through HEAD, numbered zero to five, plus MAX at six.
 */
namespace ZenmeTec
{
	public enum PicAction
	{
		UP,
		DOWN,
		DEL,
		GIFT,
		SHARE,
		HEAD,
		MAX
	}
}
