/*
 * Decodes fixed-width symbols from a range decoder one bit at a time, using a binary tree of
 * adaptive bit models in which a node's index is its path from the root. Decode reads the most
 * significant bit first. Both ReverseDecode forms read the least significant bit first: one over
 * this tree's own models, one over a slice of a shared array starting at startIndex.
 */
using System;

namespace SevenZip.Compression.RangeCoder
{
	struct BitTreeDecoder
	{
		BitDecoder[]  Models;
		int NumBitLevels;
		
		public BitTreeDecoder(int numBitLevels)
		{
			NumBitLevels = numBitLevels;
			Models = new BitDecoder[1 << numBitLevels];
		}
		
		public void Init()
		{
			// Index 0 is never used, because the walk always starts at node 1.
			for (UInt32 i = 1; i < (1 << NumBitLevels); i++)
				Models[i].Init();
		}
		
		public UInt32 Decode(SevenZip.Compression.RangeCoder.Decoder  rangeDecoder)
		{
			UInt32 m = 1;
			// Example with three levels and bits 1,0,1: m goes 1, 3, 6, 13, and subtracting 8
			// gives 5.
			for (int bitIndex = NumBitLevels; bitIndex > 0; bitIndex--)
				m = (m << 1) + Models[m].Decode(rangeDecoder);
			return m - ((UInt32)1 << NumBitLevels);
		}
		
		public UInt32 ReverseDecode(SevenZip.Compression.RangeCoder.Decoder  rangeDecoder)
		{
			UInt32 m = 1;
			UInt32 symbol = 0;
			for (int bitIndex = 0; bitIndex < NumBitLevels; bitIndex++)
			{
				UInt32 bit = Models[m].Decode(rangeDecoder);
				m <<= 1;
				m += bit;
				// The first bit lands lowest, so bits 1,0,1 give 1 + 0 + 4 = 5.
				symbol |= (bit << bitIndex);
			}
			return symbol;
		}
		
		public static UInt32 ReverseDecode(BitDecoder[]  Models, UInt32 startIndex,
			SevenZip.Compression.RangeCoder.Decoder  rangeDecoder, int NumBitLevels)
		{
			UInt32 m = 1;
			UInt32 symbol = 0;
			for (int bitIndex = 0; bitIndex < NumBitLevels; bitIndex++)
			{
				UInt32 bit = Models[startIndex + m].Decode(rangeDecoder);
				m <<= 1;
				m += bit;
				symbol |= (bit << bitIndex);
			}
			return symbol;
		}
	}
}
