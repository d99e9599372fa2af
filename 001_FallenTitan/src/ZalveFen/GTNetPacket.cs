using System;
using System.IO;

namespace ZalveFen
{
    /// <summary>
    /// One message between the client and a server: a command (a GameMessage value), the player and
    /// server ids of the header, and the body (a protobuf message, or raw bytes for voice).
    /// 
    /// On the wire every packet is, little-endian:
    ///   int32  length of what follows (HEADER_SIZE + body length)
    ///   int32  command
    ///   int32  playerId
    ///   uint32 serverId
    ///   body
    /// Write and Read are the only places that know this layout; the stand-in server uses them too.
    /// </summary>
    public class GTNetPacket
    {
        /// <summary>
        /// Bytes of command, playerId and serverId.
        /// </summary>
        public const int HEADER_SIZE = 12;

        public int command;
        public int playerId;
        public uint serverId;
        private byte[] m_body;

        public GTNetPacket(int command, int playerId, uint serverId, byte[] body)
        {
            this.command = command;
            this.playerId = playerId;
            this.serverId = serverId;
            m_body = body ?? new byte[0];
        }

        public byte[] getBody()
        {
            return m_body;
        }

        /// <summary>
        /// Length of the body in bytes.
        /// </summary>
        public int Size()
        {
            return m_body.Length;
        }

        /// <summary>
        /// Writes one whole packet with a single Write call.
        /// </summary>
        public static void Write(Stream stream, int command, int playerId, uint serverId, byte[] body)
        {
            int bodyLength = body == null ? 0 : body.Length;
            byte[] buffer = new byte[4 + HEADER_SIZE + bodyLength];
            PutInt(buffer, 0, HEADER_SIZE + bodyLength);
            PutInt(buffer, 4, command);
            PutInt(buffer, 8, playerId);
            PutInt(buffer, 12, (int)serverId);
            if (bodyLength > 0)
            {
                Buffer.BlockCopy(body, 0, buffer, 4 + HEADER_SIZE, bodyLength);
            }
            stream.Write(buffer, 0, buffer.Length);
            stream.Flush();
        }

        public static void Write(Stream stream, GTNetPacket packet)
        {
            Write(stream, packet.command, packet.playerId, packet.serverId, packet.m_body);
        }

        /// <summary>
        /// Reads one whole packet; blocks until it has arrived. Returns null when the stream ends
        /// before a new packet starts, and throws IOException when it ends inside one.
        /// </summary>
        public static GTNetPacket Read(Stream stream)
        {
            byte[] lengthBytes = new byte[4];
            if (!ReadFully(stream, lengthBytes, true))
            {
                return null;
            }
            int length = GetInt(lengthBytes, 0);
            if (length < HEADER_SIZE)
            {
                throw new IOException("bad packet length " + length);
            }
            byte[] rest = new byte[length];
            ReadFully(stream, rest, false);
            byte[] body = new byte[length - HEADER_SIZE];
            Buffer.BlockCopy(rest, HEADER_SIZE, body, 0, body.Length);
            return new GTNetPacket(GetInt(rest, 0), GetInt(rest, 4), (uint)GetInt(rest, 8), body);
        }

        private static bool ReadFully(Stream stream, byte[] buffer, bool endAllowed)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int read = stream.Read(buffer, offset, buffer.Length - offset);
                if (read <= 0)
                {
                    if (offset == 0 && endAllowed)
                    {
                        return false;
                    }
                    throw new IOException("connection closed inside a packet");
                }
                offset += read;
            }
            return true;
        }

        private static void PutInt(byte[] buffer, int offset, int value)
        {
            buffer[offset] = (byte)value;
            buffer[offset + 1] = (byte)(value >> 8);
            buffer[offset + 2] = (byte)(value >> 16);
            buffer[offset + 3] = (byte)(value >> 24);
        }

        private static int GetInt(byte[] buffer, int offset)
        {
            return buffer[offset] | (buffer[offset + 1] << 8) | (buffer[offset + 2] << 16) | (buffer[offset + 3] << 24);
        }
    }
}
