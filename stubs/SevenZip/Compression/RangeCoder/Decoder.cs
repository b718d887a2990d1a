// Stand-in for the LZMA SDK's range decoder, written from the LZMA format: the pieces that the
// game's BitTreeDecoder calls. The stream opens with one byte and the 32-bit code, big-endian;
// the range starts full and is renormalised a byte at a time whenever it falls below 2^24.
using System.IO;

namespace SevenZip.Compression.RangeCoder
{
    public class Decoder
    {
        public const uint kTopValue = 1u << 24;

        public uint Range;
        public uint Code;
        Stream stream;

        public void Init(Stream input)
        {
            stream = input;
            Code = 0;
            Range = 0xFFFFFFFF;
            for (int i = 0; i < 5; i++)
            {
                Code = (Code << 8) | (byte)stream.ReadByte();
            }
        }

        public void Normalize()
        {
            while (Range < kTopValue)
            {
                Code = (Code << 8) | (byte)stream.ReadByte();
                Range <<= 8;
            }
        }
    }

    /// <summary>An adaptive bit model: the probability (of 2^11) that the next bit is 0.</summary>
    public struct BitDecoder
    {
        public const int kNumBitModelTotalBits = 11;
        public const uint kBitModelTotal = 1u << kNumBitModelTotalBits;
        const int kNumMoveBits = 5;

        uint Prob;

        public void Init()
        {
            Prob = kBitModelTotal >> 1;
        }

        public uint Decode(Decoder rangeDecoder)
        {
            uint bound = (rangeDecoder.Range >> kNumBitModelTotalBits) * Prob;
            uint bit;
            if (rangeDecoder.Code < bound)
            {
                rangeDecoder.Range = bound;
                Prob += (kBitModelTotal - Prob) >> kNumMoveBits;
                bit = 0;
            }
            else
            {
                rangeDecoder.Range -= bound;
                rangeDecoder.Code -= bound;
                Prob -= Prob >> kNumMoveBits;
                bit = 1;
            }
            rangeDecoder.Normalize();
            return bit;
        }
    }
}
