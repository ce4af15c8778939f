/*
 * Relays Unity's Awake, Start and Update to delegates that Lua may assign, and owns the map from
 * buttons to Lua click functions: a function is disposed when RemoveClick or ClearClick drops its
 * entry, and OnDestroy drops whatever is left.
 */
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

namespace LuaFramework
{
    /// <summary>
    /// PanelManager adds one to each panel. A click registered here calls its Lua function with the
    /// clicked object until RemoveClick, ClearClick or destruction disposes the function; a listener
    /// left from an earlier registration of the same object stays silent.
    /// </summary>
    public class LuaBehaviour : View
    {
        private Dictionary<GameObject, LuaFunction> buttons = new Dictionary<GameObject, LuaFunction>();

        public LuaFucBack updateFuc;

        public LuaFucBack startFuc;

        public LuaFucBack awakeFuc;

        public LuaFucBack onClickFuc;

        public delegate void LuaFucBack();

        /// <summary>
        /// When AddComponent adds this to an active object, Unity runs Awake within that call,
        /// before the caller can set awakeFuc, so it fires only if the delegate was set earlier.
        /// </summary>
        protected void Awake()
        {
            if (awakeFuc != null)
            {
                awakeFuc();
            }
        }

        protected void Start()
        {
            if (startFuc != null)
            {
                startFuc();
            }
        }

        protected void Update()
        {
            if (updateFuc != null)
            {
                updateFuc();
            }
        }

        protected void OnClick()
        {
            if (onClickFuc != null)
            {
                onClickFuc();
            }
        }

        public void AddClick(GameObject go, LuaFunction luafunc)
        {
            if (go == null || luafunc == null)
            {
                return;
            }
            // Dictionary.Add throws for an object already registered, so registering the same
            // object again needs a RemoveClick first.
            buttons.Add(go, luafunc);
            go.GetComponent<Button>().onClick.AddListener(delegate()
            {
                LuaFunction func;
                // The listener captured luafunc and is never taken off the Button, so before
                // calling it checks that the map still holds that same function.
                if (buttons.TryGetValue(go, out func) && func == luafunc)
                {
                    luafunc.Call(go);
                }
            });
        }

        public void RemoveClick(GameObject go)
        {
            LuaFunction luafunc;
            if (go != null && buttons.TryGetValue(go, out luafunc))
            {
                luafunc.Dispose();
                buttons.Remove(go);
            }
        }

        public void ClearClick()
        {
            foreach (LuaFunction luafunc in buttons.Values)
            {
                luafunc.Dispose();
            }
            buttons.Clear();
        }

        protected void OnDestroy()
        {
            ClearClick();
        }
    }
}
