// Stand-in for the LZ4PCL library, which no registry here serves: the one call the File tab makes,
// handed on to K4os.Compression.LZ4.
using System;
using K4os.Compression.LZ4;

namespace LZ4PCL
{
    public static class LZ4Codec
    {
        //returns the compressed length; throws when the output does not fit in outputLength
        public static int Encode(byte[] input, int inputOffset, int inputLength, byte[] output, int outputOffset, int outputLength, bool highCompression)
        {
            int count = K4os.Compression.LZ4.LZ4Codec.Encode(input, inputOffset, inputLength, output, outputOffset, outputLength,
                highCompression ? LZ4Level.L09_HC : LZ4Level.L00_FAST);
            if (count < 0) throw new ArgumentException("LZ4 output does not fit");
            return count;
        }
    }
}
