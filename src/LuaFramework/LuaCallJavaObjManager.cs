/*
 * Keeps each Lua callback in a shared static table under a fresh id before the id goes to the
 * platform, and routes the platform's answer back to it by that id. An entry stays in the table
 * after it is answered, until clearAllFuction disposes and drops them all.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Platform calls from Lua. CallJava calls the static Java method sechme of class source with
    /// (param, callback id); CallObjc hands the same to the iOS side. The platform answers by
    /// sending onCallBackMessage("&lt;id&gt;-+-&lt;message&gt;") to the GameManager object.
    /// </summary>
    public class LuaCallJavaObjManager : Manager
    {
        public static Dictionary<int, LuaFunction> callBackDict = new Dictionary<int, LuaFunction>();
        static int lastId;

        [DllImport("__Internal")]
        static extern void callObjc(string source, string sechme, string param, int callbackId);

        static int Keep(LuaFunction callBack)
        {
            // lastId starts at 0 and is incremented first, so the first callback gets id 1.
            callBackDict[++lastId] = callBack;
            return lastId;
        }

        public static void CallJava(string source, string sechme, string param, LuaFunction callBack)
        {
            int id = Keep(callBack);
            using (AndroidJavaClass javaClass = new AndroidJavaClass(source))
            {
                javaClass.CallStatic(sechme, param, id);
            }
        }

        public static void CallObjc(string source, string sechme, string param, LuaFunction callBack)
        {
            int id = Keep(callBack);
            // On other platforms the callback is still stored, but nothing is called, so it never
            // runs.
            if (Application.platform == RuntimePlatform.IPhonePlayer) callObjc(source, sechme, param, id);
        }

        public void onCallBackMessage(string message)
        {
            // With a limit of 2, only the first separator splits, so "7-+-ok-+-x" gives id "7" and
            // message "ok-+-x".
            string[] parts = message.Split(new string[] { "-+-" }, 2, StringSplitOptions.None);
            int id;
            LuaFunction callBack;
            // A message with no separator, a non-numeric id or an unknown id is ignored.
            if (parts.Length == 2 && int.TryParse(parts[0], out id) && callBackDict.TryGetValue(id, out callBack))
            {
                callBack.Call(parts[1]);
            }
        }

        public static void clearAllFuction()
        {
            foreach (LuaFunction callBack in callBackDict.Values) callBack.Dispose();
            callBackDict.Clear();
        }
    }
}
