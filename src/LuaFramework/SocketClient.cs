/*
 * The client field always names the connection in use, and every thread reads or swaps it under
 * lock(this): SendConnect installs a new TcpClient and starts its worker, Close takes it away, and
 * a worker reports its end only if its own client is still current. Sending writes a whole frame
 * on the caller's thread under the same lock.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace LuaFramework
{
    /// <summary>
    /// TCP client to AppConst.SocketAddress:SocketPort. A frame, both ways, is a 2-byte big-endian
    /// payload length and then the payload. Connecting and reading run on a worker thread; frames
    /// and events go to NetworkManager's queue. OnRemove reports Disconnect itself, and the
    /// worker stays silent for a client that was removed.
    /// </summary>
    public class SocketClient
    {
        TcpClient client;

        public void OnRegister()
        {
        }

        public void SendConnect()
        {
            // Drops the old client without a Disconnect event; its worker then finds it is no
            // longer current and ends without reporting.
            Close(false);
            TcpClient c = new TcpClient();
            lock (this) client = c;
            // The worker gets its own client as an argument, so a later SendConnect cannot
            // redirect it.
            Thread thread = new Thread(() => Run(c));
            thread.IsBackground = true;
            thread.Start();
        }

        bool IsCurrent(TcpClient c)
        {
            lock (this) return c == client;
        }

        void Run(TcpClient c)
        {
            try
            {
                c.Connect(AppConst.SocketAddress, AppConst.SocketPort);
            }
            catch (Exception)
            {
                if (IsCurrent(c)) NetworkManager.AddEvent(Protocal.ConnectFail, null);
                return;
            }
            NetworkManager.AddEvent(Protocal.Connect, null);
            int code;
            try
            {
                NetworkStream stream = c.GetStream();
                byte[] head = new byte[2];
                while (true)
                {
                    stream.ReadExactly(head);
                    // Big-endian length: head bytes 1 and 44 give 1 << 8 | 44 = 300 payload bytes,
                    // so one frame carries at most 65535.
                    byte[] payload = new byte[head[0] << 8 | head[1]];
                    stream.ReadExactly(payload);
                    NetworkManager.onMessage(new ByteBuffer(payload));
                }
            }
            catch (EndOfStreamException)
            {
                // A close by the server ends as Disconnect; any other failure, including a read
                // broken by Close, ends as Exception.
                code = Protocal.Disconnect;
            }
            catch (Exception)
            {
                code = Protocal.Exception;
            }
            lock (this)
            {
                // Clearing client before reporting keeps Close and this worker from both
                // announcing the same end.
                if (c != client) return;
                client = null;
            }
            c.Close();
            NetworkManager.AddEvent(code, null);
        }

        void Close(bool report)
        {
            TcpClient c;
            lock (this)
            {
                c = client;
                client = null;
            }
            if (c == null) return;
            // Connected is read before Close; a client that never finished connecting reports
            // nothing.
            bool connected = c.Connected;
            c.Close();
            if (report && connected) NetworkManager.AddEvent(Protocal.Disconnect, null);
        }

        public void OnRemove()
        {
            Close(true);
        }

        public void SendMessage(ByteBuffer buffer)
        {
            WriteMessageNew(buffer.ToBytes());
        }

        public void WriteMessageNew(byte[] payload)
        {
            byte[] frame = new byte[payload.Length + 2];
            frame[0] = (byte)(payload.Length >> 8);
            frame[1] = (byte)payload.Length;
            payload.CopyTo(frame, 2);
            try
            {
                // The lock keeps frames from two senders from interleaving and from racing Close;
                // with no connection client is null and the failure is reported as Exception.
                lock (this) client.GetStream().Write(frame, 0, frame.Length);
            }
            catch (Exception)
            {
                NetworkManager.AddEvent(Protocal.Exception, null);
            }
        }
    }
}
