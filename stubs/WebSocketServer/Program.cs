// Stand-in for the web socket server: echoes each text message back to its client, on 127.0.0.1 only, as ws://localhost:<port>.
// Usage: WebSocketServer <port>
using System;
using System.Net;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;

HttpListener http = new HttpListener();
http.Prefixes.Add("http://localhost:" + args[0] + "/");
http.Start();
Console.WriteLine("listening on 127.0.0.1:" + args[0]);
while (true)
{
    HttpListenerContext ctx = await http.GetContextAsync();
    if (ctx.Request.IsWebSocketRequest) _ = Echo(ctx);
    else
    {
        ctx.Response.StatusCode = 400;
        ctx.Response.Close();
    }
}

static async Task Echo(HttpListenerContext ctx)
{
    WebSocket ws = (await ctx.AcceptWebSocketAsync(null)).WebSocket;
    byte[] buf = new byte[65536];
    try
    {
        while (true)
        {
            WebSocketReceiveResult r = await ws.ReceiveAsync(buf, CancellationToken.None);
            if (r.MessageType == WebSocketMessageType.Close)
            {
                await ws.CloseAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
                break;
            }
            await ws.SendAsync(new ArraySegment<byte>(buf, 0, r.Count), r.MessageType, r.EndOfMessage, CancellationToken.None);
        }
    }
    catch (Exception) { }
    ws.Dispose();
}
