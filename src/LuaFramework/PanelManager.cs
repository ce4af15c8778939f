/*
 * Instantiates UI panels. For a name it loads the prefab name+"Panel" from the bundle called name,
 * parents it under the object tagged "GuiCamera", attaches a LuaBehaviour, and passes the new
 * instance to an optional Lua callback.
 */
using UnityEngine;
using LuaInterface;

namespace LuaFramework {
    public class PanelManager : Manager {
        Transform parent;
        /// <summary>
        /// Found by tag once and cached. It stays null, and is searched for again, while no object
        /// has the tag.
        /// </summary>
        Transform Parent {
            get {
                if (parent == null) {
                    GameObject go = GameObject.FindWithTag("GuiCamera");
                    if (go != null) parent = go.transform;
                }
                return parent;
            }
        }

        public void CreatePanel(string name, LuaFunction func = null) {
            string panelName = name + "Panel";
            GameObject go = ResManager.LoadAsset<GameObject>(name, panelName);
            // If a panel of that name already exists, or the asset fails to load, the method
            // returns without calling func.
            if (Parent.Find(panelName) != null || go == null) return;
            GameObject instance = Instantiate(go);
            instance.name = panelName;
            instance.layer = LayerMask.NameToLayer("Default");
            instance.transform.SetParent(Parent);
            instance.transform.localScale = Vector3.one;
            instance.transform.localPosition = Vector3.zero;
            instance.AddComponent<LuaBehaviour>();
            if(func!=null){
                func.Call(instance);
            }

            Debug.LogWarning("CreatePanel::>> " + name + " " + go);
        }
    }
}
