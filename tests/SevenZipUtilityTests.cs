/*
 * Round-trips data through SevenZipUtility as an in-memory buffer and as files on disk. Sample
 * gives 70,000 bytes: the first 40,000 repeat the values 0 to 12, which compress well, and the
 * rest come from a Random seeded with 7, so the data is the same on every run.
 */
using System;
using System.IO;
using Xunit;

public class SevenZipUtilityTests
{
    private static byte[] Sample()
    {
        byte[] data = new byte[70000];
        new Random(7).NextBytes(data);
        for (int i = 0; i < 40000; i++)
        {
            data[i] = (byte)(i % 13);
        }
        return data;
    }

    [Fact]
    public void BufferComesBackTheSame()
    {
        byte[] data = Sample();

        byte[] packed = SevenZipUtility.Instance.CompressData(data, data.Length);

        // The repeating first part is what makes the packed output shorter than the input.
        Assert.True(packed.Length < data.Length);
        Assert.Equal(data, SevenZipUtility.Instance.DecompressData(packed));
    }

    [Fact]
    public void FileComesBackTheSame()
    {
        // Each run uses a fresh, uniquely named temporary directory, which is deleted recursively
        // whatever the outcome.
        string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        try
        {
            byte[] data = Sample();
            File.WriteAllBytes(Path.Combine(dir, "in"), data);

            Assert.True(SevenZipUtility.Instance.CompressFile(Path.Combine(dir, "in"), Path.Combine(dir, "packed")));
            Assert.True(SevenZipUtility.Instance.DecompressFile(Path.Combine(dir, "packed"), Path.Combine(dir, "out")));

            Assert.Equal(data, File.ReadAllBytes(Path.Combine(dir, "out")));
        }
        finally
        {
            Directory.Delete(dir, true);
        }
    }

    [Fact]
    public void DataNoLongerThanTheHeaderGivesNull()
    {
        // A 13-byte input decompresses to null.
        Assert.Null(SevenZipUtility.Instance.DecompressData(new byte[13]));
    }
}
