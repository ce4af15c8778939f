/*
 * Calls backEvent in any frame where Escape, Unity's key for the Android back button, goes down;
 * without a callback nothing happens.
 */
using UnityEngine;

namespace LuaFramework
{
    public class TeldarexAndroidBackButton : MonoBehaviour
    {
        public BackEvent backEvent;

        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape) && (this.backEvent != null))
            {
                this.backEvent();
            }
        }


        public delegate void BackEvent();
    }
}
