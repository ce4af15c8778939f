namespace LuaFramework
{
    /// <summary>
    /// Settings; UpdateManager replaces the modes and the update URLs from the ini file.
    /// </summary>
    public class AppConst
    {
        public static bool UpdateMode = true;
        public static bool MustBundleMode = false;
        public static bool LuaByteMode = false;
        public static bool LuaBundleMode = false;
        public static bool showFPS = false;
        public static string FileListUrl = "http://127.0.0.1:8080/update/getMd5List?gameId=1&time=0";
        public static string DownFileUrl = "http://127.0.0.1:8080/update/downFile/-_-1-_-";
        public static string SocketAddress = "127.0.0.1";
        public static int SocketPort = 9011;
    }
}
