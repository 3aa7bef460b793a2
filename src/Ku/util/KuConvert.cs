// Ku library (the maker's, not to be had here): written again from this program's callers.
using System;

namespace Ku.util
{
    /// <summary>
    /// Number conversions of the radio's memory; every byte array is little-endian, lowest digits
    /// or lowest byte first.
    /// </summary>
    public class KuConvert
    {
        /// <summary>
        /// BCD to number: {0x00, 0x25, 0x51, 0x43} gives 43512500. A nibble above 9 throws.
        /// </summary>
        public static int BcdToDec(byte[] data)
        {
            int value = 0;
            for (int i = data.Length - 1; i >= 0; i--)
            {
                int hi = data[i] >> 4, lo = data[i] & 0x0F;
                if (hi > 9 || lo > 9) throw new FormatException("Not BCD: " + data[i].ToString("X2"));
                value = value * 100 + hi * 10 + lo;
            }
            return value;
        }

        /// <summary>
        /// Number to BCD in the given number of bytes.
        /// </summary>
        public static byte[] BcdFromDec(int value, int bytes)
        {
            byte[] data = new byte[bytes];
            for (int i = 0; i < bytes; i++)
            {
                data[i] = (byte)((value / 10 % 10) << 4 | value % 10);
                value /= 100;
            }
            return data;
        }

        public static int BytesToInt(byte[] data)
        {
            int value = 0;
            for (int i = data.Length - 1; i >= 0; i--) value = value << 8 | data[i];
            return value;
        }
    }
}
