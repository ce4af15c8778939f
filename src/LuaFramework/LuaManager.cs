using LuaInterface;

namespace LuaFramework
{
    public class LuaManager : Manager
    {
        public LuaState lua;

        /// <summary>
        /// Lua files are found under the data folder's lua/.
        /// </summary>
        public void InitStart()
        {
            lua = new LuaState();
            LuaBinder.Bind(lua);
            DelegateFactory.Register();
            lua.AddSearchPath(Util.DataPath + "lua/");
            lua.Start();
            lua.DoFile("Main.lua");
            lua.GetFunction("Main").Call();
        }

        public object[] CallFunction(string funcName, params object[] args)
        {
            LuaFunction func = lua == null ? null : lua.GetFunction(funcName, false);
            return func == null ? null : func.Call(args);
        }

        /// <summary>
        /// Stops the coroutines started on this object for Lua.
        /// </summary>
        public void StopAllCo()
        {
            StopAllCoroutines();
        }

        void OnDestroy()
        {
            if (lua != null)
            {
                lua.Dispose();
                lua = null;
            }
        }
    }
}
