// Stand-in for the LZMA SDK's coder property ids, as SevenZipUtility names them when it sets up
// the encoder.
namespace SevenZip
{
    public enum CoderPropID
    {
        DictionarySize,
        PosStateBits,
        LitContextBits,
        LitPosBits,
        Algorithm,
        NumFastBytes,
        MatchFinder,
        EndMarker
    }
}
