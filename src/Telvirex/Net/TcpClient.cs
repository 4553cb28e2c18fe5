/*
 * Holds the one socket connection to the game server. Connect closes any old socket, opens a new
 * one and starts a background thread running Receive on it. Receive reads length-prefixed packets,
 * deciphers bodies while encryption is on and queues InputPackets; when the connection ends or
 * fails it queues a message string. Failed sends and connects queue strings too. The queue lock
 * also guards swaps of the socket field, and the handlers run only when the main thread calls
 * releasePackets.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using LuaInterface;

namespace Telvirex.Net
{
    public delegate void TcpOutputDelegate();
    public delegate void TcpInputDelegate(InputPacket pack);
    public delegate void TcpEventDelegate(string msg);

    /// <summary>
    /// The one TCP connection to the game server. A receive thread queues the packets read and the
    /// errors met; releasePackets hands them to the handlers on the main thread, in arrival order.
    /// While encryption is on, bodies are ciphered both ways with the key.
    /// </summary>
    public class TcpClient
    {
        private static TcpClient instance;

        /// <summary>
        /// Called on the connecting thread once after each successful connect, not once per sent
        /// packet.
        /// </summary>
        public TcpOutputDelegate SendTcpHanler;
        public TcpInputDelegate ReceiveTcpHanler;
        public TcpEventDelegate TcpErrorHandler;
        public bool IsProtoBuf;

        private Socket socket;
        private string lastHost;
        private int lastPort;
        private bool encrypt;
        private string key;
        /// <summary>
        /// Counts packets over the client's lifetime, across reconnects; each InputPacket gets the
        /// next value as IndexID, starting at 1.
        /// </summary>
        private int received;
        /// <summary>
        /// Holds InputPackets and error strings in arrival order. Its lock also guards swaps of the
        /// socket field.
        /// </summary>
        private Queue<object> queue = new Queue<object>();

        private TcpClient()
        {
        }

        public static TcpClient getInstance()
        {
            if (instance == null)
            {
                instance = new TcpClient();
            }
            return instance;
        }

        public void SetEncrypt(bool encrypt, string key)
        {
            this.encrypt = encrypt;
            this.key = key;
        }

        /// <summary>
        /// XOR of each byte with the key's UTF-8 bytes in turn, so the same call deciphers.
        /// </summary>
        public static byte[] Encrypt(byte[] data, string key)
        {
            // The array is cloned, so the caller's array stays unciphered.
            byte[] result = (byte[])data.Clone();
            Cipher(result, 0, key);
            return result;
        }

        private static void Cipher(byte[] data, int offset, string key)
        {
            byte[] k = Encoding.UTF8.GetBytes(key);
            for (int i = offset; i < data.Length; i++)
            {
                // The key repeats from offset. With a 3-byte key, bytes offset+0 to offset+2 use
                // key bytes 0 to 2, and offset+3 uses key byte 0 again.
                data[i] ^= k[(i - offset) % k.Length];
            }
        }

        public bool isConnected()
        {
            // The field is read once because the receive thread may set it to null meanwhile.
            Socket s = socket;
            return s != null && s.Connected;
        }

        public bool connectWithIP(string serverIP, int serverPort)
        {
            return Connect(serverIP, serverPort);
        }

        public bool connectWithName(string serverName, int serverPort)
        {
            return Connect(serverName, serverPort);
        }

        public bool reConnect()
        {
            return Connect(lastHost, lastPort);
        }

        private bool Connect(string host, int port)
        {
            // Closing the old socket ends its receive thread without a report, because socket no
            // longer points to it.
            disConnect();
            lastHost = host;
            lastPort = port;
            Socket s = new Socket(SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // Blocks until the connection is made or fails. host may be an IP or a name, which
                // is why both public connect calls share this.
                s.Connect(host, port);
            }
            catch (Exception e)
            {
                s.Close();
                Report("connect to " + host + ":" + port + " failed: " + e.Message);
                return false;
            }
            socket = s;
            // The socket is passed as thread state, so each thread keeps reading its own socket
            // even after the field changes.
            new Thread(Receive) { IsBackground = true }.Start(s);
            if (SendTcpHanler != null)
            {
                SendTcpHanler();
            }
            return true;
        }

        public void disConnect()
        {
            Socket s;
            lock (queue)
            {
                // The swap happens under the queue lock, so Receive's check of whether its socket
                // is still current sees a consistent value.
                s = socket;
                socket = null;
            }
            if (s != null)
            {
                s.Close();
            }
        }

        public static void send(int id)
        {
            getInstance().Send(id, null);
        }

        public static void sendPbf(int id, LuaByteBuffer body)
        {
            getInstance().Send(id, body.buffer);
        }

        private void Send(int id, byte[] body)
        {
            Socket s = socket;
            if (s == null)
            {
                Report("send " + id + " failed: not connected");
                return;
            }
            // With no body, the packet is just the header. The header is sent in clear and only
            // the body is ciphered.
            byte[] data = new Packet(id, body).ToBytes();
            if (encrypt)
            {
                Cipher(data, Packet.HEAD_LENGTH, key);
            }
            try
            {
                s.Send(data);
            }
            catch (Exception e)
            {
                Report("send " + id + " failed: " + e.Message);
            }
        }

        private void Receive(object state)
        {
            Socket s = (Socket)state;
            string error = "connection closed by the server";
            try
            {
                byte[] head = new byte[Packet.PACK_LENGTH];
                while (Read(s, head, 0))
                {
                    // The first 4 bytes give the whole packet length, header included, big-endian.
                    // For example, 00 00 00 0E means 14 bytes: a 10-byte header and a 4-byte body.
                    byte[] data = new byte[(head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3]];
                    Array.Copy(head, data, head.Length);
                    // Reads the rest after the copied length bytes; a short read ends the loop
                    // just like a closed connection.
                    if (!Read(s, data, head.Length))
                    {
                        break;
                    }
                    if (encrypt)
                    {
                        Cipher(data, Packet.HEAD_LENGTH, key);
                    }
                    lock (queue)
                    {
                        queue.Enqueue(new InputPacket(data, ++received));
                    }
                }
            }
            catch (Exception e)
            {
                // A socket error, including the one raised when disConnect closes the socket,
                // replaces the default message.
                error = e.Message;
            }
            lock (queue)
            {
                // A socket the client closed or replaced itself is not reported.
                if (socket != s)
                {
                    return;
                }
                socket = null;
                // Clearing the field makes isConnected false before the error is handed on.
                queue.Enqueue(error);
            }
            s.Close();
        }

        private static bool Read(Socket s, byte[] buffer, int offset)
        {
            while (offset < buffer.Length)
            {
                // Receive returns 0 when the peer closes the connection, which makes Read return
                // false.
                int n = s.Receive(buffer, offset, buffer.Length - offset, SocketFlags.None);
                if (n <= 0)
                {
                    return false;
                }
                offset += n;
            }
            return true;
        }

        private void Report(string error)
        {
            lock (queue)
            {
                queue.Enqueue(error);
            }
        }

        public void releasePackets()
        {
            object[] items;
            lock (queue)
            {
                // Copies and clears the queue under the lock, so handlers run without holding it.
                // Anything queued meanwhile waits for the next call.
                items = queue.ToArray();
                queue.Clear();
            }
            foreach (object item in items)
            {
                if (item is InputPacket)
                {
                    if (ReceiveTcpHanler != null)
                    {
                        ReceiveTcpHanler((InputPacket)item);
                    }
                }
                else if (TcpErrorHandler != null)
                {
                    // Any item that is not a packet is an error string.
                    TcpErrorHandler((string)item);
                }
            }
        }
    }
}
