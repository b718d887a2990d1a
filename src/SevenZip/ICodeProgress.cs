/*
 * Callback that receives running input and output byte counts, as long values, during coding.
 */
namespace SevenZip
{
	public interface ICodeProgress
	{
		void SetProgress(long inSize, long outSize);
	}
}
