/*
 * Extension that returns the given character unchanged.
 */
namespace Zentetra.Extensions
{
    public static class CharConver
    {
        public static char GetSimp(this char c)
        {
			return c;
        }
    }
}
