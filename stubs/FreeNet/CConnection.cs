// Replacement for the FreeNet network library's connection: one TCP socket carrying frames of a
// 4-byte little-endian length followed by one packet, received on a background thread.
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace FreeNet
{
    public class CConnection
    {
        readonly TcpClient client;
        readonly NetworkStream stream;
        readonly object send_lock = new object();
        volatile bool closed;

        public CConnection(TcpClient client)
        {
            this.client = client;
            client.NoDelay = true;
            stream = client.GetStream();
        }

        public static CConnection connect(string host, int port)
        {
            return new CConnection(new TcpClient(host, port));
        }

        public bool is_connected
        {
            get { return !closed && client.Connected; }
        }

        public void send(CPacket packet)
        {
            byte[] body = packet.to_array();
            byte[] frame = new byte[4 + body.Length];
            BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
            body.CopyTo(frame, 4);
            lock (send_lock)
            {
                try
                {
                    stream.Write(frame, 0, frame.Length);
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException)
                {
                    close();
                }
            }
        }

        /// <summary>
        /// Reads frames on a background thread; each packet goes to on_packet, and on_closed runs once
        /// when the socket closes.
        /// </summary>
        public void start_receive(Action<CPacket> on_packet, Action on_closed)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    byte[] header = new byte[4];
                    while (read_exactly(header))
                    {
                        byte[] body = new byte[BitConverter.ToInt32(header, 0)];
                        if (!read_exactly(body))
                        {
                            break;
                        }
                        on_packet(new CPacket(body));
                    }
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException || e is SocketException)
                {
                }
                close();
                on_closed();
            });
            thread.IsBackground = true;
            thread.Start();
        }

        bool read_exactly(byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int read = stream.Read(buffer, offset, buffer.Length - offset);
                if (read <= 0)
                {
                    return false;
                }
                offset += read;
            }
            return true;
        }

        public void close()
        {
            if (closed)
            {
                return;
            }
            closed = true;
            client.Close();
        }
    }
}
