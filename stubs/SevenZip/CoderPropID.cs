// Stand-in for the LZMA SDK's coder property ids, which no registry here serves: only the eight
// names button1_Click lists. The archive itself is made by the 7z program.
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
