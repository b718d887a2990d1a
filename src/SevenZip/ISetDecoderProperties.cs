/*
 * Lets a decoder configure itself from a raw array of property bytes.
 */
namespace SevenZip
{
	public interface ISetDecoderProperties
	{
		void SetDecoderProperties(byte[] properties);
	}
}
