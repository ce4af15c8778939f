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
                byte[] data = BitConverter.GetBytes(value);
                Array.Reverse(data, 0, data.Length);
                return BitConverter.ToSingle(data, 0);
            }

            return value;
        }

        public static int GetLittleEndian(int value)
        {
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
            int tmp = (int)((255 & (value >> 24))
                      | (65280 & (value >> 8))
                      | (16711680 & (value << 8))
                      | (4278190080 & (value << 24)));
            return tmp;
        }

        private static long swapByteOrder(long value)
        {
            ulong tmp = ((ulong)value);
            tmp = ((255 & (tmp >> 56))
                  | (65280 & (tmp >> 40))
                  | (16711680 & (tmp >> 24))
                  | (4278190080 & (tmp >> 8))
                  | (1095216660480 & (tmp << 8))
                  | (280375465082880 & (tmp << 24))
                  | (71776119061217280 & (tmp << 40))
                  | (18374686479671623680 & (tmp << 56)));
            return (long)tmp;
        }


        private static ushort swapByteOrder(ushort value)
        {
            return (ushort)((255 & (value >> 8)) | (65280 & (value << 8)));
        }

        private static uint swapByteOrder(uint value)
        {
            uint tmp = ((255 & (value >> 24))
                        | (65280 & (value >> 8))
                        | (16711680 & (value << 8))
                        | (4278190080 & (value << 24)));
            return tmp;

        }

        private static Double swapByteOrder(Double value)
        {
            byte[] data = BitConverter.GetBytes(value);
            Array.Reverse(data, 0, data.Length);
            return BitConverter.ToDouble(data, 0);
        }
    }
}
