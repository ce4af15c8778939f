using System;
using System.IO;
using LuaFramework;

public class LogFileManager
{
    /// <summary>
    /// Appends a time-stamped line to log.txt in the data folder. The socket thread calls it too.
    /// </summary>
    public static void addLog(string text)
    {
        lock (typeof(LogFileManager))
        {
            Directory.CreateDirectory(Util.DataPath);
            File.AppendAllText(Util.DataPath + "log.txt", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff ") + text + Environment.NewLine);
        }
    }
}
