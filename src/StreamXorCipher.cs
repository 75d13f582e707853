/// <summary>
/// Transforms serialBytes in place and returns that same array; seed needs at least three bytes.
/// Each byte is XORed with seed[1], with the previous original byte plus 3, and with a key byte. A
/// linear congruential step runs every second byte, and its upper 16 bits supply the low byte and
/// then the high byte.
/// </summary>
internal static class StreamXorCipher
{
    public static byte[] Scramble(byte[] seed, byte[] serialBytes)
    {
        byte mask = seed[1];
        int length = serialBytes.Length;
        byte previous = (byte) ((length + 11) ^ (mask + 7));
        uint state = ((uint) seed[0]) + (((uint) seed[2]) << 8);
        state += ((uint) previous) << 3;
        ushort bits = 0;
        for (int i = 0; i < length; i++)
        {
            if ((i & 1) == 0)
            {
                state = (uint) ((state * 0x343fd) + 0x269ec3);
                bits = (ushort) (state >> 0x10);
            }
            byte keyByte = (byte) bits;
            bits = (ushort) (bits >> 8);
            byte current = serialBytes[i];
            serialBytes[i] = (byte) (((current ^ mask) ^ (previous + 3)) ^ keyByte);
            previous = current;
        }
        return serialBytes;
    }
}
