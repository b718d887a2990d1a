// Stand-in for the game's bundle decryption, which AssetLoader calls for a text bundle that lacks
// the UnityWeb signature. It holds no decoder: Decode leaves the bytes as they are (copying them
// only when the target is another array). The project's own bundles carry the signature.
using System;

public class MyAes
{
    private static MyAes instance = new MyAes();

    public static MyAes Instance
    {
        get { return instance; }
    }

    public void Decode(byte[] src, int len, byte[] dst)
    {
        if (src != dst)
        {
            Buffer.BlockCopy(src, 0, dst, 0, len);
        }
    }
}
