/*
 * Lets a coder take its settings as two arrays, property IDs and values, matched by index.
 */
namespace SevenZip
{
	public interface ISetCoderProperties
	{
		void SetCoderProperties(CoderPropID[] propIDs, object[] properties);
	}
}
