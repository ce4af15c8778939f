/*
 * BeginDownload walks urls and paths by index on one background thread, writing each file and
 * reporting after every success; sizes only feed the expected total. stopped is read before each
 * file, so removeListener halts the loop after the file in progress.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Http;
using System.Threading;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Downloads files one after another on a worker thread, which also raises downloadStatus.
    /// A failed file is tried again until it arrives or removeListener is called.
    /// </summary>
    public class TeldaRexDownLoadFiles
    {
        public delegate void DownloadStatus(int max, int process, string message, long mostLength, long currentLength);
        public event DownloadStatus downloadStatus;
        volatile bool stopped;

        public void BeginDownload(ArrayList urls, ArrayList paths, ArrayList sizes)
        {
            long mostLength = 0;
            // mostLength sums the declared sizes, e.g. 100, 250 and 50 give 400, while
            // currentLength counts bytes actually written, so the two may differ.
            foreach (object size in sizes) mostLength += Convert.ToInt64(size);
            Thread thread = new Thread(() =>
            {
                long currentLength = 0;
                using (HttpClient http = new HttpClient())
                {
                    for (int i = 0; i < urls.Count && !stopped; i++)
                    {
                        string url = (string)urls[i], path = (string)paths[i];
                        try
                        {
                            byte[] data = http.GetByteArrayAsync(url).GetAwaiter().GetResult();
                            Directory.CreateDirectory(Path.GetDirectoryName(path));
                            File.WriteAllBytes(path, data);
                            currentLength += data.Length;
                        }
                        catch (Exception e)
                        {
                            Debug.LogWarning("download failed, trying again: " + url + " " + e.Message);
                            Thread.Sleep(1000);
                            // Stepping i back lets the loop's i++ return to the same file, so it
                            // is tried again once a second until it succeeds or stopped is set.
                            i--;
                            continue;
                        }
                        // process counts finished files: after the first of three the call gives
                        // max 3 and process 1. Handlers run on this worker thread, not Unity's
                        // main thread.
                        downloadStatus?.Invoke(urls.Count, i + 1, path, mostLength, currentLength);
                    }
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        public void removeListener()
        {
            stopped = true;
            downloadStatus = null;
        }
    }
}
