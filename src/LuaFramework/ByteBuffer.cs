/*
 * Wraps a MemoryStream so binary messages can be built or parsed. The parameterless constructor,
 * or a null array, makes a write-only buffer with a BinaryWriter; a non-null array makes a
 * read-only buffer with a BinaryReader over that data. Integers pass through in
 * BinaryWriter/BinaryReader little-endian order, while float, double and the BE readers reverse
 * the bytes around that. Length-prefixed strings and byte arrays are written and read in matching
 * pairs. Close releases everything, and no member may be used after it.
 */
using System;
using System.IO;
using System.Text;
using LuaInterface;

namespace LuaFramework
{
    public class ByteBuffer
    {
        /// <summary>
        /// With a writer the stream grows as data is written; with a reader it is fixed to the
        /// supplied array.
        /// </summary>
        MemoryStream stream = null;
        /// <summary>
        /// The constructor sets only one of writer and reader, so Write calls need the write mode
        /// and Read calls need the read mode.
        /// </summary>
        BinaryWriter writer = null;
        BinaryReader reader = null;

        public ByteBuffer()
        {
            stream = new MemoryStream();
            writer = new BinaryWriter(stream);
        }

        public ByteBuffer(byte[] data)
        {
            if (data != null)
            {
                stream = new MemoryStream(data);
                reader = new BinaryReader(stream);
            }
            else
            {
                stream = new MemoryStream();
                writer = new BinaryWriter(stream);
            }
        }

        /// <summary>
        /// Closes whichever of writer and reader exists, then the stream, and nulls all three, so
        /// any later call on this object throws NullReferenceException.
        /// </summary>
        public void Close()
        {
            if (writer != null) writer.Close();
            if (reader != null) reader.Close();

            stream.Close();
            writer = null;
            reader = null;
            stream = null;
        }

        public void WriteByte(byte v)
        {
            writer.Write(v);
        }

        public void WriteInt(int v)
        {
            writer.Write(v);
        }

        public void WriteShort(ushort v)
        {
            writer.Write(v);
        }

        public void WriteLong(long v)
        {
            writer.Write(v);
        }

        public void WriteFloat(float v)
        {
            // BinaryWriter always writes little-endian, so reversing the bytes first leaves
            // big-endian bytes in the stream on a little-endian host; ReadFloat reverses them
            // back.
            byte[] temp = BitConverter.GetBytes(v);
            Array.Reverse(temp);
            writer.Write(BitConverter.ToSingle(temp, 0));
        }

        public void WriteDouble(double v)
        {
            // The same reversal as WriteFloat, over the eight bytes of a double; ReadDouble undoes
            // it.
            byte[] temp = BitConverter.GetBytes(v);
            Array.Reverse(temp);
            writer.Write(BitConverter.ToDouble(temp, 0));
        }

        public void WriteString(string v)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(v);
            // The prefix is the UTF-8 byte count, not the character count, cast to 16 bits: "é"
            // gives 2, and 70000 bytes would give 4464. ReadString() reads this prefix back.
            writer.Write((ushort)bytes.Length);
            writer.Write(bytes);
        }

        public void WriteBytes(byte[] v)
        {
            // A four-byte little-endian length goes before the bytes and is read back by
            // ReadBytes(); a null array throws here.
            writer.Write(v.Length);
            writer.Write(v);
        }

        public void WriteBuffer(LuaByteBuffer strBuffer)
        {
            WriteBytes(strBuffer.buffer);
        }

        public byte ReadByte()
        {
            return reader.ReadByte();
        }
		public void resetReadPos()
		{
			// Rewinds to byte 0 so the same data can be parsed again from the start.
			reader.BaseStream.Position=0;
		}

        public int ReadInt()
        {
            return reader.ReadInt32();
        }

        public UInt16 ReadShort()
        {
            // Reads two little-endian bytes as signed and casts them to unsigned, so bytes FF FF
            // give 65535.
            return (UInt16)reader.ReadInt16();
        }
        /// <summary>
        /// 大端模式转换成小端模式
        /// BigEndian 表示通常所说的网络字节序
        /// 他和LittleEndian 在读取多位字节数据时。读取的顺序相反。
        /// </summary>
        public int readInt32BE()
        {
            // ReadInt32 assumes little-endian order, and reversing reinterprets the bytes as
            // big-endian: bytes 00 00 01 00 give 256.
            byte[] temp = BitConverter.GetBytes(reader.ReadInt32());
            Array.Reverse(temp);
            return BitConverter.ToInt32(temp, 0);
        }
        /// <summary>
        /// 大端模式转换成小端模式
        /// BigEndian 表示通常所说的网络字节序
        /// 他和LittleEndian 在读取多位字节数据时。读取的顺序相反。
        /// </summary>
        public int readInt16BE()
        {
            // Reversed the same way, then widened to int with its sign kept, so bytes FF FE give
            // -2.
            byte[] temp = BitConverter.GetBytes(reader.ReadInt16());
            Array.Reverse(temp);
            return BitConverter.ToInt16(temp, 0);
        }
        /// <summary>
        /// 大端模式转换成小端模式
        /// BigEndian 表示通常所说的网络字节序
        /// 他和LittleEndian 在读取多位字节数据时。读取的顺序相反。
        /// </summary>
        public float readFloatBE() {
            // Identical to ReadFloat; both expect the big-endian layout that WriteFloat produces.
            byte[] temp = BitConverter.GetBytes(reader.ReadSingle());
            Array.Reverse(temp);
            return BitConverter.ToSingle(temp, 0);
        }

        public long ReadLong()
        {
            return reader.ReadInt64();
        }

        public float ReadFloat()
        {
            byte[] temp = BitConverter.GetBytes(reader.ReadSingle());
            Array.Reverse(temp);
            return BitConverter.ToSingle(temp, 0);
        }
        public int readUInt8()
        {
            return reader.ReadByte();
        
        }

        public string ReadString(int len)
        {
            // Reads exactly len raw bytes with no prefix; near the end of the stream fewer bytes
            // come back, so the string is shorter.
            byte[] buffer = reader.ReadBytes(len);
            string result = Encoding.UTF8.GetString(buffer);
            return result;
        }

        public double ReadDouble()
        {
            byte[] temp = BitConverter.GetBytes(reader.ReadDouble());
            Array.Reverse(temp);
            return BitConverter.ToDouble(temp, 0);
        }

        public string ReadString()
        {
            // Pairs with WriteString: the two-byte prefix gives how many UTF-8 bytes to read.
            ushort len = ReadShort();

            byte[] buffer = reader.ReadBytes(len);
            string result = Encoding.UTF8.GetString(buffer);

            return result;
        }

        public byte[] ReadBytes()
        {
            int len = ReadInt();

            return reader.ReadBytes(len);
        }

        public LuaByteBuffer ReadBuffer()
        {
            // Reads the int-prefixed block that WriteBuffer or WriteBytes produced.
            byte[] bytes = ReadBytes();
            return new LuaByteBuffer(bytes);
        }

        public byte[] ToBytes()
        {
            // Flushes first so nothing held in the writer is missed; ToArray copies the whole
            // stream whatever the position.
            writer.Flush();
            return stream.ToArray();
        }

        public void Flush()
        {
            writer.Flush();
        }

        public byte[] getAllBytes() {
            // Copies without touching the writer, so unlike ToBytes it also works on a read
            // buffer.
            return stream.ToArray();
        }
    }
}
