// Stand-in for the LZMA SDK's CRC-32 helper; the checksum comes from SharpCompress.
using System;

namespace SevenZip
{
    public class CRC
    {
        public static uint CalculateDigest(byte[] data, uint offset, uint size)
        {
            byte[] part = new byte[size];
            Buffer.BlockCopy(data, (int)offset, part, 0, (int)size);
            return SharpCompress.Compressors.Xz.Crc32.Compute(part);
        }
    }
}
