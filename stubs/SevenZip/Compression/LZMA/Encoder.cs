// Stand-in for the LZMA SDK's encoder, handing the work to SharpCompress's LZMA stream. That
// stream takes the dictionary size, the fast bytes and the end marker; the other properties
// (pb 2, lc 3, lp 0, algorithm 2, bt4) are its fixed values, the ones SevenZipUtility sets.
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip.Compression.LZMA
{
    public class Encoder
    {
        private int dictionarySize = 1 << 22;
        private int numFastBytes = 32;
        private bool endMarker;

        public void SetCoderProperties(CoderPropID[] propIDs, object[] properties)
        {
            for (int i = 0; i < propIDs.Length; i++)
            {
                switch (propIDs[i])
                {
                    case CoderPropID.DictionarySize:
                        dictionarySize = (int)properties[i];
                        break;
                    case CoderPropID.NumFastBytes:
                        numFastBytes = (int)properties[i];
                        break;
                    case CoderPropID.EndMarker:
                        endMarker = (bool)properties[i];
                        break;
                }
            }
        }

        public void WriteCoderProperties(Stream outStream)
        {
            using (LzmaStream lzma = new LzmaStream(Properties(), false, Stream.Null))
            {
                outStream.Write(lzma.Properties, 0, lzma.Properties.Length);
            }
        }

        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            using (LzmaStream lzma = new LzmaStream(Properties(), false, outStream))
            {
                inStream.CopyTo(lzma);
            }
        }

        private LzmaEncoderProperties Properties()
        {
            return new LzmaEncoderProperties(endMarker, dictionarySize, numFastBytes);
        }
    }
}
