// Replacement for tolua's LuaFileUtils: finds Lua files under the search paths, the latest added first.
// With beZip set, files are read instead from the Lua bundle "lua.unity3d" in the latest added search path
// (the data folder's lua/lua.unity3d): a zip whose entries are named by their path below that folder
// ("Main.lua", "logic/Game.lua"; a ".bytes" suffix on the entry name is also accepted).
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace LuaInterface
{
    public class LuaFileUtils
    {
        public static LuaFileUtils Instance { get; } = new LuaFileUtils();

        public bool beZip = false;
        readonly List<string> searchPaths = new List<string>();

        public void AddSearchPath(string path)
        {
            searchPaths.Remove(path);
            searchPaths.Insert(0, path);
        }

        public byte[] ReadFile(string fileName)
        {
            if (!fileName.EndsWith(".lua")) fileName += ".lua";
            if (beZip)
            {
                string zip = searchPaths.Count > 0 ? Path.Combine(searchPaths[0], "lua.unity3d") : null;
                if (zip == null || !File.Exists(zip)) return null;
                using (ZipArchive archive = ZipFile.OpenRead(zip))
                {
                    ZipArchiveEntry entry = archive.GetEntry(fileName) ?? archive.GetEntry(fileName + ".bytes");
                    if (entry == null) return null;
                    using (Stream s = entry.Open())
                    using (MemoryStream ms = new MemoryStream())
                    {
                        s.CopyTo(ms);
                        return ms.ToArray();
                    }
                }
            }
            foreach (string dir in searchPaths)
            {
                string path = Path.Combine(dir, fileName);
                if (File.Exists(path)) return File.ReadAllBytes(path);
            }
            return File.Exists(fileName) ? File.ReadAllBytes(fileName) : null;
        }
    }
}
