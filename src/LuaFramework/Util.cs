using System;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;

namespace LuaFramework
{
    public class Util
    {
        public static string DataPath
        {
            get { return Application.persistentDataPath + "/game/"; }
        }

        public static string AppContentPath()
        {
            return Application.streamingAssetsPath + "/";
        }

        /// <summary>
        /// The data folder as a URL that WWW loads from.
        /// </summary>
        public static string GetRelativePath()
        {
            return "file://" + DataPath;
        }

        public static string md5file(string file)
        {
            return Convert.ToHexStringLower(MD5.HashData(File.ReadAllBytes(file)));
        }

        /// <summary>
        /// Calls the Lua function module.func; null while Lua is not running or the function is missing.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args)
        {
            LuaManager luaMgr = LuaHelper.GetLuaManager();
            if (luaMgr == null)
            {
                return null;
            }
            return luaMgr.CallFunction(module + "." + func, args);
        }
    }
}
