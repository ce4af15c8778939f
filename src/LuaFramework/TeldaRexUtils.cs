/*
 * Every typed getter goes through Load, which tries the cache, then the bundles, then Resources;
 * getSpriteByTexture bypasses it and getSkeletonDataByName turns a loaded TextAsset into skeleton
 * data. clearCache only empties the dictionary.
 */
using System.Collections.Generic;
using Spine.Unity;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Loads assets by path with extension ("gameui/line.mat"): from the asset bundles, else from
    /// Resources unless AppConst.MustBundleMode. Found assets stay in gameItemsCache.
    /// </summary>
    public class TeldaRexUtils
    {
        /// <summary>
        /// Keyed by name alone, so a name loaded as two different types keeps only the latest hit.
        /// </summary>
        public static Dictionary<object, object> gameItemsCache = new Dictionary<object, object>();

        static T Load<T>(string name, bool onlyResources) where T : Object
        {
            object cached;
            // An entry of another type is a miss: a cached Texture2D serves a Texture request but
            // not a Sprite one. A destroyed asset also compares as null through
            // UnityEngine.Object's operator and is loaded again.
            if (gameItemsCache.TryGetValue(name, out cached) && cached as T != null) return (T)cached;
            T asset = null;
            if (!onlyResources)
            {
                asset = AppFacade.Instance.GetManager<ResourceManager>(ManagerName.Resource)?.LoadDataFromAB<T>(name);
            }
            // With onlyResources, bundles are skipped and Resources is tried even under
            // MustBundleMode; otherwise MustBundleMode makes a bundle miss final.
            if (asset == null && (onlyResources || !AppConst.MustBundleMode))
            {
                asset = Resources.Load<T>(name);
            }
            // Misses are not cached, so a missing asset is searched for again on every call.
            if (asset != null) gameItemsCache[name] = asset;
            return asset;
        }

        public static GameObject getPrefabByName(string name, bool onlyResources)
        {
            return Load<GameObject>(name, onlyResources);
        }

        public static Texture2D getTexture2DByName(string name)
        {
            return Load<Texture2D>(name, false);
        }

        public static Texture getTextureByName(string name)
        {
            return Load<Texture>(name, false);
        }

        public static Sprite getSpriteByName(string name)
        {
            return Load<Sprite>(name, false);
        }

        public static Sprite getSpriteByTexture(Texture2D texture)
        {
            return Sprite.Create(texture, new Rect(0f, 0f, texture.width, texture.height), new Vector2(0.5f, 0.5f));
        }

        public static AudioClip getAudioClipByName(string name)
        {
            return Load<AudioClip>(name, false);
        }

        public static Material getMaterialByName(string name)
        {
            return Load<Material>(name, false);
        }

        public static SkeletonDataAsset getSkeletonDataByName(string name)
        {
            TextAsset text = Load<TextAsset>(name, false);
            return text == null ? null : SkeletonDataAsset.CreateRuntimeInstance(text);
        }

        public static void clearCache()
        {
            gameItemsCache.Clear();
        }
    }
}
