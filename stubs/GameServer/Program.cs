// Stand-in for the game socket server: sends each frame (2-byte big-endian payload length, then payload) back to its client, on 127.0.0.1 only.
// Usage: GameServer <port>
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine("listening on 127.0.0.1:" + args[0]);
while (true)
{
    TcpClient client = listener.AcceptTcpClient();
    Task.Run(() => Echo(client));
}

static void Echo(TcpClient client)
{
    using (client)
    {
        NetworkStream s = client.GetStream();
        byte[] head = new byte[2];
        try
        {
            while (true)
            {
                s.ReadExactly(head);
                byte[] payload = new byte[(head[0] << 8) | head[1]];
                s.ReadExactly(payload);
                s.Write(head);
                s.Write(payload);
            }
        }
        catch (Exception) { }
    }
}
