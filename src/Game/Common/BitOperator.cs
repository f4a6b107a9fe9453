/// <summary>
/// Bit flags kept in an int (mission data) or in a byte array (function-open flags, mounts).
/// </summary>
public static class BitOperator
{
    /// <summary>
    /// Bits outside 0..31 read as false: C# masks an int shift count to five bits, so 1 &lt;&lt; 33
    /// would otherwise test bit 1.
    /// </summary>
    public static bool GetBitFlag(this int nValue, int nBit)
    {
        if (nBit < 0 || nBit >= 32)
        {
            return false;
        }
        return (nValue & (1 << nBit)) != 0;
    }

    public static bool GetBitFlag(this byte[] bytes, int nBit)
    {
        if (bytes == null || nBit < 0 || nBit / 8 >= bytes.Length)
        {
            return false;
        }
        // Bit n is bit n % 8 of byte n / 8, so bit 13 is bit 5 of bytes[1].
        return (bytes[nBit / 8] & (1 << (nBit % 8))) != 0;
    }

    /// <summary>
    /// A null array or a bit past the end is ignored, so the array never grows.
    /// </summary>
    public static void SetBitFlag(byte[] bytes, int nBit, bool bValue)
    {
        if (bytes == null || nBit < 0 || nBit / 8 >= bytes.Length)
        {
            return;
        }
        if (bValue)
        {
            bytes[nBit / 8] = (byte)(bytes[nBit / 8] | (1 << (nBit % 8)));
        }
        else
        {
            bytes[nBit / 8] = (byte)(bytes[nBit / 8] & ~(1 << (nBit % 8)));
        }
    }
}
