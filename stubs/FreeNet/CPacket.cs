// Replacement for the FreeNet network library's packet: a protocol id followed by fields
// written and read in the same order (little-endian numbers, strings as a length and UTF-8).
using System;
using System.Collections.Generic;
using System.Text;

namespace FreeNet
{
    public class CPacket
    {
        readonly List<byte> written = new List<byte>();
        readonly byte[] received;
        int position;

        public short protocol_id { get; private set; }

        public static CPacket create(short protocol_id)
        {
            CPacket packet = new CPacket();
            packet.protocol_id = protocol_id;
            packet.push(protocol_id);
            return packet;
        }

        CPacket() { }

        /// <summary>A packet read from a received frame.</summary>
        public CPacket(byte[] body)
        {
            received = body;
        }

        public byte[] to_array()
        {
            return received ?? written.ToArray();
        }

        public void push(byte data) { written.Add(data); }
        public void push(short data) { written.AddRange(BitConverter.GetBytes(data)); }
        public void push(int data) { written.AddRange(BitConverter.GetBytes(data)); }
        public void push(long data) { written.AddRange(BitConverter.GetBytes(data)); }

        public void push(string data)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(data ?? "");
            push((short)bytes.Length);
            written.AddRange(bytes);
        }

        public short pop_protocol_id()
        {
            protocol_id = pop_int16();
            return protocol_id;
        }

        public byte pop_byte() { return take(1)[0]; }
        public short pop_int16() { return BitConverter.ToInt16(take(2), 0); }
        public int pop_int32() { return BitConverter.ToInt32(take(4), 0); }
        public long pop_int64() { return BitConverter.ToInt64(take(8), 0); }

        public string pop_string()
        {
            short length = pop_int16();
            return Encoding.UTF8.GetString(take(length));
        }

        byte[] take(int count)
        {
            byte[] source = to_array();
            if (position + count > source.Length)
            {
                throw new InvalidOperationException("packet " + protocol_id + " has no more fields");
            }
            byte[] part = new byte[count];
            Array.Copy(source, position, part, 0, count);
            position += count;
            return part;
        }
    }
}
