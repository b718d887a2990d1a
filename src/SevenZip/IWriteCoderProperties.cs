/*
 * Lets a coder write its property bytes to the output stream it is given.
 */
using System.IO;

namespace SevenZip
{
	public interface IWriteCoderProperties
	{
		void WriteCoderProperties(Stream outStream);
	}
}
