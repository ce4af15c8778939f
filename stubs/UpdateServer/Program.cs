// Stand-in for the hot-update server: answers the md5 list of a content folder and serves its files, on 127.0.0.1 only.
// Usage: UpdateServer <port> <content folder>
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text.Json;

string root = Path.GetFullPath(args[1]).TrimEnd('/') + "/";
HttpListener http = new HttpListener();
http.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
http.Start();
Console.WriteLine("listening on 127.0.0.1:" + args[0]);
while (true)
{
    HttpListenerContext ctx = http.GetContext();
    string path = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath);
    byte[] body = null;
    if (path == "/update/getMd5List")
    {
        var md5List = Directory.GetFiles(root, "*", SearchOption.AllDirectories).Select(f => new
        {
            filePath = Path.GetRelativePath(root, f).Replace('\\', '/'),
            md5Value = Convert.ToHexStringLower(MD5.HashData(File.ReadAllBytes(f))),
            fileSize = new FileInfo(f).Length.ToString()
        });
        body = JsonSerializer.SerializeToUtf8Bytes(new { timeStr = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), md5List });
    }
    else if (path.StartsWith("/update/downFile/-_-") && path.EndsWith(".png"))
    {
        // <gameId>-_-<file path>-_-<md5>.png
        string rest = path[20..^4];
        int a = rest.IndexOf("-_-"), b = rest.LastIndexOf("-_-");
        string file = b > a ? Path.GetFullPath(root + rest[(a + 3)..b]) : "";
        if (a >= 0 && file.StartsWith(root) && File.Exists(file)) body = File.ReadAllBytes(file);
    }
    ctx.Response.StatusCode = body == null ? 404 : 200;
    if (body != null) ctx.Response.OutputStream.Write(body);
    ctx.Response.Close();
}
