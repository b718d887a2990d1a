/*
 * Compresses and decompresses byte arrays and whole files with LZMA through one lazily created
 * shared instance. Compressed output starts with a 13-byte header: the encoder's 5 property bytes,
 * then the uncompressed length as 8 little-endian bytes. The LZMA stream follows. DecompressData
 * reads that header back to configure the decoder and to size its output. The file methods read
 * the whole input into memory and pass it through the array methods. Every call reuses the same
 * coders and memory streams, so calls must not run at the same time; each call first resets the
 * streams it uses.
 */
using System;
using System.Text;
using System.IO;
using SevenZip;
using SevenZip.Compression.LZMA;

// 7zip解压缩工具
public class SevenZipUtility
{
    /// <summary>
    /// Size of the property block that WriteCoderProperties writes and SetDecoderProperties reads
    /// back.
    /// </summary>
    const int LZMA_PROPERTIES_SIZE = 5;

    private SevenZip.Compression.LZMA.Encoder m_SevenZipEncoder;
    private SevenZip.Compression.LZMA.Decoder m_SevenZipDecoder;
    private System.IO.MemoryStream m_EncodeStream;
    private System.IO.MemoryStream m_DecodeStream;
    private System.IO.MemoryStream m_OriginStream;
    private byte[] m_bProperties;

    /// <summary>
    /// Private, so the only instance comes from Instance; the encoder is configured once here and
    /// never changed afterwards.
    /// </summary>
    SevenZipUtility()
    {
        m_SevenZipEncoder = new SevenZip.Compression.LZMA.Encoder();
        m_SevenZipDecoder = new SevenZip.Compression.LZMA.Decoder();
        m_EncodeStream = new System.IO.MemoryStream();
        m_DecodeStream = new System.IO.MemoryStream();
        m_OriginStream = new System.IO.MemoryStream();
        m_bProperties = new byte[LZMA_PROPERTIES_SIZE];

        // 2^23 bytes, an 8 MiB dictionary; together with lc=3, lp=0 and pb=2 it is encoded into
        // the property bytes of every header.
        Int32 dictionary = 1 << 23;
        Int32 posStateBits = 2;
        Int32 litContextBits = 3;   // for normal files
        Int32 litPosBits = 0;
        Int32 algorithm = 2;
        Int32 numFastBytes = 0x80;
        string matchFinder = "bt4";
        // Makes the encoder write an end marker, so the stream marks its own end in addition to
        // the stored length.
        bool eos = true;

        SevenZip.CoderPropID[] propIDs =
    			{
    				SevenZip.CoderPropID.DictionarySize,
    				SevenZip.CoderPropID.PosStateBits,
    				SevenZip.CoderPropID.LitContextBits,
    				SevenZip.CoderPropID.LitPosBits,
    				SevenZip.CoderPropID.Algorithm,
    				SevenZip.CoderPropID.NumFastBytes,
    				SevenZip.CoderPropID.MatchFinder,
    				SevenZip.CoderPropID.EndMarker
    			};
        // Must stay in the same order as propIDs, since each value is matched to the ID at the
        // same index.
        object[] properties =
    					{
                            dictionary,
                            posStateBits,
                            litContextBits,
                            litPosBits,
                            algorithm,
                            numFastBytes,
                            matchFinder,
                            eos
    					};

        m_SevenZipEncoder.SetCoderProperties(propIDs, properties);
    }

    private static SevenZipUtility s_Instance = null;
    public static SevenZipUtility Instance
    {
        get
        {
            if(s_Instance == null)
            {
                s_Instance = new SevenZipUtility();
            }
            return s_Instance;
        }
    }

    // 压缩指定数组
    public byte[] CompressData(byte[] bData, int iLen)
    {
        // SetLength trims leftover bytes from a longer earlier call, so the encoder reads exactly
        // iLen bytes.
        m_OriginStream.SetLength(iLen);
        m_OriginStream.Seek(0, SeekOrigin.Begin);
        m_OriginStream.Write(bData, 0, iLen);
        m_OriginStream.Seek(0, SeekOrigin.Begin);

        m_EncodeStream.SetLength(0);
        m_EncodeStream.Seek(0, SeekOrigin.Begin);

        m_SevenZipEncoder.WriteCoderProperties(m_EncodeStream);
        // Example: iLen 300 writes 2C 01 00 00 00 00 00 00, least significant byte first.
        for (int i = 0; i < 8; i++)
        {
            m_EncodeStream.WriteByte((Byte)((long)iLen >> (8 * i)));
        }

        m_SevenZipEncoder.Code(m_OriginStream, m_EncodeStream, -1, -1, null);
        m_EncodeStream.Seek(0, SeekOrigin.Begin);
        return m_EncodeStream.ToArray();
    }

    public bool CompressFile(string szInFile, string szOutFile)
    {
        FileStream fsInFile = System.IO.File.Open(szInFile, FileMode.Open, FileAccess.Read, FileShare.Read);
        if (null == fsInFile)
        {
            return false;
        }

        // FileMode.Create truncates an existing output file before any input has been read.
        FileStream fsOutFile = System.IO.File.Open(szOutFile, FileMode.Create);
        if (null == fsOutFile)
        {
            fsInFile.Close();
            return false;
        }

        byte[] bData = new byte[fsInFile.Length];
        // Convert.ToInt32 throws OverflowException for files larger than int.MaxValue bytes. An
        // empty or short read returns false after closing both files.
        int iRead = fsInFile.Read(bData, 0, System.Convert.ToInt32(fsInFile.Length));
        if (iRead < 1 || System.Convert.ToInt64(fsInFile.Length) != System.Convert.ToInt64(iRead))
        {
            fsInFile.Close();
            fsOutFile.Close();
            return false;
        }

        byte[] output = CompressData(bData, iRead);
        fsOutFile.Write(output, 0,output.Length);
        fsOutFile.Flush();
        fsOutFile.Close();
        fsOutFile.Dispose();
        fsInFile.Close();
        fsInFile.Dispose();
        return true;
    }


    // 解压缩指定数组
    public byte[] DecompressData(byte[] bData)
    {
        int headerSize = LZMA_PROPERTIES_SIZE + 8;
        // Input of 13 bytes or fewer returns null, because only a longer array has any payload
        // after the header.
        if (bData.Length > headerSize)
        {
            System.Buffer.BlockCopy(bData, 0, m_bProperties, 0, LZMA_PROPERTIES_SIZE);

            m_SevenZipDecoder.SetDecoderProperties(m_bProperties);

            long outSize = 0;
            // Rebuilds the length CompressData wrote: 2C 01 followed by zeros gives 300.
            for (int i = 0; i < 8; i++)
            {
                byte v = bData[LZMA_PROPERTIES_SIZE + i];
                outSize |= ((long)v) << (8 * i);
            }

            m_OriginStream.Seek(0, SeekOrigin.Begin);
            m_OriginStream.SetLength(0);
            m_OriginStream.Write(bData, headerSize, bData.Length - headerSize);
            m_OriginStream.Seek(0, SeekOrigin.Begin);

            m_DecodeStream.Seek(0, SeekOrigin.Begin);
            m_DecodeStream.SetLength(0);

            // The decoder receives both the payload size and the expected output size taken from
            // the header.
            m_SevenZipDecoder.Code(m_OriginStream, m_DecodeStream, bData.Length - headerSize, outSize, null);
            m_DecodeStream.Seek(0, SeekOrigin.Begin);
            return m_DecodeStream.ToArray();
        }
        return null;
    }

    public bool DecompressFile(string szInFile, string szOutFile)
    {
        FileStream fsInFile = System.IO.File.Open(szInFile, FileMode.Open, FileAccess.Read, FileShare.Read);
        if (null == fsInFile)
        {
            return false;
        }

        FileStream fsOutFile = System.IO.File.Open(szOutFile, FileMode.Create);
        if (null == fsOutFile)
        {
            fsInFile.Close();
            return false;
        }

        byte[] bData = new byte[fsInFile.Length];
        int iRead = fsInFile.Read(bData, 0, System.Convert.ToInt32(fsInFile.Length));
        if (iRead < 1 || System.Convert.ToInt64(fsInFile.Length) != System.Convert.ToInt64(iRead))
        {
            fsInFile.Close();
            fsOutFile.Close();
            return false;
        }

        // Null here means the input file was 13 bytes or shorter.
        byte[] output;
        try
        {
            output = DecompressData(bData);
        }
        catch
        {
            fsInFile.Close();
            fsOutFile.Close();
            throw;
        }
        if (null == output)
        {
            fsInFile.Close();
            fsOutFile.Close();
            return false;
        }

        fsOutFile.Write(output, 0, output.Length);
        fsOutFile.Flush();
        fsOutFile.Close();
        fsOutFile.Dispose();
        fsInFile.Close();
        fsInFile.Dispose();
        return true;
    }
}
