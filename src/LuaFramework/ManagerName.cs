/*
 * Holds one string constant per manager, with values such as "LuaManager". Code that refers to a
 * manager by name can use these constants instead of repeating the literal.
 */
using UnityEngine;

namespace LuaFramework
{
    public class ManagerName
    {
        public const string Lua = "LuaManager";
        public const string Game = "GameManager";
        public const string Timer = "TimeManager";
        public const string Sound = "SoundManager";
        public const string Panel = "PanelManager";
        public const string Network = "NetworkManager";
        public const string Resource = "ResourceManager";
        public const string Thread = "ThreadManager";
        public const string HttpManager = "HttpManager";
        public const string LuaCall = "LuaCallManager";
    }
}
