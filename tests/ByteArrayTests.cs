/*
 * Checks that bytes written one by one into ByteArray, including 0 and 255, come back in writing
 * order.
 */
using Xunit;

public class ByteArrayTests
{
    [Fact]
    public void WrittenBytesComeBackInOrder()
    {
        var array = new ByteArray();
        array.writeByte(7);
        array.writeByte(255);
        array.writeByte(0);
        Assert.Equal(new byte[] { 7, 255, 0 }, array.GetAllBytes());
    }
}
