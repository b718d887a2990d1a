// Stand-in for the LZMA SDK's decoder: SharpCompress's LZMA decoder, which has the same
// SetDecoderProperties and Code members.
namespace SevenZip.Compression.LZMA
{
    public class Decoder : SharpCompress.Compressors.LZMA.Decoder
    {
    }
}
