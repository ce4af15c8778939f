/*
 * Static helpers that put host-order numbers into big-endian or little-endian form. Each checks
 * BitConverter.IsLittleEndian and reverses the bytes only when the host order differs from the
 * wanted one. Integer types are swapped with shifts and masks, while float and double go through
 * their byte arrays. Every swap is its own inverse, so the same call also decodes a value that was
 * read in that order.
 */
using System;

namespace LuaFramework
{
    public class Converter
    {
        /*
         *  Operations on bytes
         */

        public static int GetBigEndian(int value)
        {
            // A little-endian host must swap to reach network order; on a big-endian host the
            // value already has it.
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }

            return value;
        }

        public static ushort GetBigEndian(ushort value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }

            return value;
        }

        public static uint GetBigEndian(uint value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }

            return value;
        }

        public static long GetBigEndian(long value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }

            return value;
        }

        public static double GetBigEndian(double value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return swapByteOrder(value);
            }

            return value;
        }

        public static float GetBigEndian(float value)
        {
            if (BitConverter.IsLittleEndian)
            {
                // Floats are swapped through a byte array because shift operators do not apply to
                // them.
                byte[] data = BitConverter.GetBytes(value);
                Array.Reverse(data, 0, data.Length);
                return BitConverter.ToSingle(data, 0);
            }

            return value;
        }

        public static int GetLittleEndian(int value)
        {
            // The mirror of GetBigEndian: it returns the value unchanged on a little-endian host
            // and swaps it otherwise.
            if (BitConverter.IsLittleEndian)
            {
                return value;
            }

            return swapByteOrder(value);
        }

        public static uint GetLittleEndian(uint value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return value;
            }

            return swapByteOrder(value);
        }

        public static ushort GetLittleEndian(ushort value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return value;
            }

            return swapByteOrder(value);
        }

        public static double GetLittleEndian(double value)
        {
            if (BitConverter.IsLittleEndian)
            {
                return value;
            }

            return swapByteOrder(value);
        }

        private static int swapByteOrder(int value)
        {
            // Each term moves one byte to its mirrored slot, so 0x12345678 becomes 0x78563412.
            // Masking after the shift also drops the sign bits that >> brings in for negative
            // values.
            int tmp = (int)((0xFF & (value >> 24))
                      | (0xFF00 & (value >> 8))
                      | (0xFF0000 & (value << 8))
                      | (0xFF000000 & (value << 24)));
            return tmp;
        }

        private static long swapByteOrder(long value)
        {
            // Working on ulong makes every right shift logical; the eight masked terms mirror the
            // bytes, so 0x0102030405060708 becomes 0x0807060504030201.
            ulong tmp = ((ulong)value);
            tmp = ((0xFF & (tmp >> 56))
                  | (0xFF00 & (tmp >> 40))
                  | (0xFF0000 & (tmp >> 24))
                  | (0xFF000000 & (tmp >> 8))
                  | (0xFF00000000 & (tmp << 8))
                  | (0xFF0000000000 & (tmp << 24))
                  | (0xFF000000000000 & (tmp << 40))
                  | (0xFF00000000000000 & (tmp << 56)));
            return (long)tmp;
        }


        private static ushort swapByteOrder(ushort value)
        {
            // Swaps the two bytes: 0x1234 becomes 0x3412.
            return (ushort)((0xFF & (value >> 8)) | (0xFF00 & (value << 8)));
        }

        private static uint swapByteOrder(uint value)
        {
            uint tmp = ((0xFF & (value >> 24))
                        | (0xFF00 & (value >> 8))
                        | (0xFF0000 & (value << 8))
                        | (0xFF000000 & (value << 24)));
            return tmp;

        }

        private static Double swapByteOrder(Double value)
        {
            // Reversing all eight bytes of the double gives the same mirror as the integer swaps.
            byte[] data = BitConverter.GetBytes(value);
            Array.Reverse(data, 0, data.Length);
            return BitConverter.ToDouble(data, 0);
        }
    }
}
