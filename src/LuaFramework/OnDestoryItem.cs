/*
 * Calls a stored callback when Unity destroys this component or its GameObject; if no callback has
 * been set, destruction does nothing extra.
 */
using UnityEngine;

namespace LuaFramework
{
    public class OnDestoryItem : MonoBehaviour
    {
        public DestoryFuc destoryFuc;

        public void SetDestoryItem(DestoryFuc destory)
        {
            this.destoryFuc = destory;
        }

        protected void OnDestroy()
        {
            if (this.destoryFuc != null)
            {
                this.destoryFuc();
            }
        }


        public delegate void DestoryFuc();
    }
}
