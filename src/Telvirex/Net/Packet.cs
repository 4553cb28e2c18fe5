using System;

namespace Telvirex.Net
{
    /// <summary>
    /// One packet of the TCP protocol. On the wire, in network byte order, the HEAD_LENGTH-byte
    /// header is: PacketLength (int, header included), CommandID (short), ErrorCode (short),
    /// MarkCode (short); the body follows. IndexID is not sent: the client numbers the packets it
    /// sends and receives.
    /// </summary>
    public class Packet
    {
        public const int PACK_LENGTH = 4;
        public const int HEAD_LENGTH = 10;

        public short CommandID { get; protected set; }
        public short ErrorCode { get; set; }
        public short MarkCode { get; protected set; }
        public int IndexID { get; set; }
        public byte[] Body { get; protected set; }

        public int BodyLength
        {
            get { return Body.Length; }
        }

        public int PacketLength
        {
            get { return HEAD_LENGTH + BodyLength; }
        }

        public Packet()
        {
            Body = new byte[0];
        }

        public Packet(int commandID, byte[] body)
        {
            CommandID = (short)commandID;
            Body = body ?? new byte[0];
        }

        public byte[] ToBytes()
        {
            byte[] data = new byte[PacketLength];
            WriteBigEndian(data, 0, PacketLength, PACK_LENGTH);
            WriteBigEndian(data, 4, CommandID, 2);
            WriteBigEndian(data, 6, ErrorCode, 2);
            WriteBigEndian(data, 8, MarkCode, 2);
            Array.Copy(Body, 0, data, HEAD_LENGTH, BodyLength);
            return data;
        }

        protected static int ReadBigEndian(byte[] data, int offset, int size)
        {
            int value = 0;
            for (int i = 0; i < size; i++)
            {
                value = (value << 8) | data[offset + i];
            }
            return value;
        }

        private static void WriteBigEndian(byte[] data, int offset, int value, int size)
        {
            for (int i = size - 1; i >= 0; i--)
            {
                data[offset + i] = (byte)value;
                value >>= 8;
            }
        }
    }

    /// <summary>
    /// A packet read from the wire: the whole packet, header included.
    /// </summary>
    public class InputPacket : Packet
    {
        public InputPacket(byte[] data, int indexID)
        {
            CommandID = (short)ReadBigEndian(data, 4, 2);
            ErrorCode = (short)ReadBigEndian(data, 6, 2);
            MarkCode = (short)ReadBigEndian(data, 8, 2);
            IndexID = indexID;
            Body = new byte[data.Length - HEAD_LENGTH];
            Array.Copy(data, HEAD_LENGTH, Body, 0, Body.Length);
        }
    }
}
