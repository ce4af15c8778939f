// Engine stand-in: WWW (HTTP over HttpClient, file:// and plain paths read at once from disk) and Ping.
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
    public class WWW : CustomYieldInstruction
    {
        static readonly HttpClient client = new HttpClient();
        readonly Task<byte[]> request;
        readonly byte[] data;
        readonly string failure;

        public WWW(string url)
        {
            if (url.StartsWith("http://") || url.StartsWith("https://")) request = Get(url);
            else
                try { data = File.ReadAllBytes(url.StartsWith("file://") ? url.Substring(7) : url); }
                catch (Exception e) { failure = e.Message; }
        }

        // Only the local machine is ever contacted.
        internal static bool IsLocal(string host) => host == "localhost" || IPAddress.TryParse(host, out IPAddress ip) && IPAddress.IsLoopback(ip);

        static async Task<byte[]> Get(string url)
        {
            // This request fails with an error here; Unity's WWW would fetch any reachable host.
            if (!IsLocal(new Uri(url).Host)) throw new HttpRequestException("Cannot resolve destination host");
            using HttpResponseMessage r = await client.GetAsync(url);
            if (!r.IsSuccessStatusCode) throw new HttpRequestException((int)r.StatusCode + " " + r.ReasonPhrase);
            return await r.Content.ReadAsByteArrayAsync();
        }

        public bool isDone => request == null || request.IsCompleted;
        public string error => request == null ? failure : request.IsFaulted ? request.Exception.InnerException.Message : null;
        public byte[] bytes => isDone && error == null ? request?.Result ?? data : new byte[0];
        public string text => Encoding.UTF8.GetString(bytes);
        public Texture2D texture
        {
            get
            {
                var t = new Texture2D(2, 2);
                t.LoadImage(bytes);
                return t;
            }
        }
        public override bool keepWaiting => !isDone;
    }

    public sealed class Ping
    {
        readonly Task<int> reply;

        public Ping(string address)
        {
            reply = Task.Run(async () =>
            {
                if (!WWW.IsLocal(address)) return -1;
                using var p = new System.Net.NetworkInformation.Ping();
                var r = await p.SendPingAsync(address, 2000);
                return r.Status == System.Net.NetworkInformation.IPStatus.Success ? (int)r.RoundtripTime : -1;
            });
        }

        // A ping without a reply never finishes; a non-loopback address is never pinged.
        public bool isDone => reply.IsCompletedSuccessfully && reply.Result >= 0;
        public int time => isDone ? reply.Result : -1;
        public void DestroyPing() { }
    }
}
