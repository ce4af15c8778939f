/*
 * Loads asset bundles from Util.DataPath and caches them in bundles, keyed by lowercase name with
 * ".unity3d" appended. Initialize must run first: it creates the dictionary and loads the manifest
 * used for dependencies. LoadAsset calls LoadAssetBundle, which first loads the bundle's
 * dependencies through LoadDependencies and then reads the bundle file into memory. The static
 * loadedName list records every requested name so that dependencies are not requested twice.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using LuaInterface;
using System.IO;

namespace LuaFramework {
    public class ResourceManager : Manager {

        /// <summary>
        /// Holds each name passed to LoadAssetBundle, before ".unity3d" is added, with repeats. It
        /// is emptied only by clearAllLoadedName.
        /// </summary>
        private static List<string> loadedName = new List<string>();
        private AssetBundleManifest manifest = null;
        private AssetBundle shared = null, assetbundle = null;
        public Dictionary<string, AssetBundle> bundles;
        /// <summary>
        /// With this empty, RemapVariantName finds no preferred variant and returns its input
        /// unchanged.
        /// </summary>
        private string[] m_Variants = new string[] { };
        void Awake() {
            
        }

        /// <summary>
        /// 初始化加载第三方AB
        /// </summary>
        public void Initialize()
        {
            string bundlefilename = string.Empty;

            // Created before the existence check, so the cache works even when no manifest file is
            // present.
            bundles = new Dictionary<string, AssetBundle>();
            
            //这里要加载到所有的资源
            bundlefilename = Util.DataPath + "StreamingAssets";

            if (!File.Exists(bundlefilename))
            {
                return;
            }
            // A manifest bundle already loaded is unloaded together with its loaded objects before
            // the reload.
            if (assetbundle != null)
            {
                assetbundle.Unload(true);
                assetbundle = null;
            }


            assetbundle = AssetBundle.LoadFromFile(bundlefilename);
            manifest = assetbundle.LoadAsset<AssetBundleManifest>("AssetBundleManifest");
        }

        #region 核心部分
        public Texture2D LoadTexture2DFromAB(string imageName)
        {
            return LoadDataFromAB<Texture2D>(imageName);
        }

        public Texture LoadTextureFromAB(string imageName)
        {
            return LoadDataFromAB<Texture>(imageName);
        }

        public Sprite LoadSpriteFromAB(string imageName)
        {
            return LoadDataFromAB<Sprite>(imageName);
        }

        public GameObject LoadGameObject2DFromAB(string fileName)
        {
            return LoadDataFromAB<GameObject>(fileName);
        }

        /// <summary>
        /// The text before the first '/' names the bundle. For "ui/icon.png" it tries bundle "ui"
        /// with "Assets/Resources/ui/icon.png", then bundle "ui_res" with
        /// "Assets/Resources1/ui/icon.png". A name with no slash, or starting with one, returns
        /// null.
        /// </summary>
        public T LoadDataFromAB<T>(string fileName) where T : UnityEngine.Object
        {
            int idx = fileName.IndexOf("/");
            if (idx <= 0)
            {
                return null;
            }
            string abname = fileName.Substring(0, idx);

            T go = LoadAsset<T>(abname, "Assets/Resources/" + fileName);

            if (go == null)
            {
                go = LoadAsset<T>(abname + "_res", "Assets/Resources1/" + fileName);
            }
            
            return go;
        }
        #endregion 

        /// <summary>
        /// 载入素材
        /// </summary>
        public T LoadAsset<T>(string abname, string assetname) where T : UnityEngine.Object {
            string srcName = abname + assetname;
            // The bundle name and the asset name are both lowercased, so callers may pass either
            // case.
            abname = abname.ToLower();

            AssetBundle assetbundle = LoadAssetBundle(abname);
            if (assetbundle == null)
            {
                return null;
            }
            T go = assetbundle.LoadAsset<T>(assetname.ToLower());

            return go;
        }


        #region 
        /// <summary>
        /// Only assets that load are passed to func, in request order, so indices in the callback
        /// array can differ from those in assetNames.
        /// </summary>
        public void LoadPrefab(string abName,string[] assetNames,LuaFunction func)
        {
            abName =abName.ToLower();

            List<UnityEngine.Object> objs = new List<UnityEngine.Object>();

            for (int i = 0; i < assetNames.Length; i++)
            {
                UnityEngine.Object go = LoadAsset<UnityEngine.Object>(abName, assetNames[i]);

                if (go != null)
                {
                    objs.Add(go);
                }
            }

            //这里也可以统一回调，或者全局的暴露接口来处理
            if (func != null)
            {
                func.Call(objs.ToArray());
            }
        }
        #endregion

        public void clearAllLoadedName()
        {
            loadedName.Clear();
        }

        public void unLoadAssetBundle(string[] abnames)
        {
            for (int i = 0; i < abnames.Length; i++)
            {
                // Keys must match the cache keys, which end in ".unity3d", or the dictionary
                // indexer throws KeyNotFoundException. Unload(false) keeps objects already loaded
                // from the bundle.
                bundles[abnames[i]].Unload(false);
                bundles.Remove(abnames[i]);
            }
        }

        /// <summary>
        /// 载入AssetBundle
        /// </summary>
        /// <param name="abname"></param>
        /// <returns></returns>
        public AssetBundle LoadAssetBundle(string abname) {

            // Recorded before the try, so a name is listed even when its load fails.
            loadedName.Add(abname);
            try
            {
                if (!abname.EndsWith(".unity3d"))
                {
                    abname = abname + ".unity3d";
                }

                AssetBundle bundle = null;
                if (!bundles.ContainsKey(abname))//如果dictionary里没有，说明没加载过
                {
                    byte[] stream = null;
                    string uri = Util.DataPath + abname;
                    Debug.LogWarning("LoadFile::>> " + uri);


                    // Dependencies load before the bundle itself.
                    LoadDependencies(abname);

                    stream = System.IO.File.ReadAllBytes(uri);

                    bundle = AssetBundle.LoadFromMemory(stream);

                    bundles.Add(abname, bundle);//把加载到AB放到Dictionary里
                }
                else//如果bundles中包含就直接从中得到
                {
                    bundles.TryGetValue(abname, out bundle);
                }
                return bundle;
            }
            catch (Exception)
            {
                
            }

            // Any exception in the try ends here as null without logging, such as a missing file
            // or bundles still null before Initialize.
            return null;

        }


        /// <summary>
        /// 加载依赖
        /// </summary>
        private void LoadDependencies(string name)
        {
            // Without a manifest only the dependencies are skipped; the requesting bundle still
            // loads.
            if (manifest == null)
            {
                Debug.LogError("Please initialize AssetBundleManifest by calling AssetBundleManager.Initialize()");
                return ;
            }
            // Get dependecies from the AssetBundleManifest object..
            string[] dependencies = manifest.GetAllDependencies(name);
            if (dependencies.Length == 0) return;
            
            for (int i = 0; i < dependencies.Length; i++)
                dependencies[i] = RemapVariantName(dependencies[i]);

            for (int i = 0; i < dependencies.Length; i++)
            {
                // Names already requested are skipped. The current name is recorded before this
                // runs.
                if(loadedName.Contains(dependencies[i]))
                {
                    continue;
                }
                LoadAssetBundle(dependencies[i]);

            }

        }

        /// <summary>
        /// For a name in the manifest's variant list, chooses among bundles with the same part
        /// before the first '.' the one whose variant comes earliest in m_Variants. With m_Variants
        /// {"hd","sd"}, "ui.sd" maps to "ui.hd". The input is returned unchanged when no variant
        /// matches.
        /// </summary>
        private string RemapVariantName(string assetBundleName)
        {
            string[] bundlesWithVariant = manifest.GetAllAssetBundlesWithVariant();

            // If the asset bundle doesn't have variant, simply return.
            if (System.Array.IndexOf(bundlesWithVariant, assetBundleName) < 0)
                return assetBundleName;

            string[] split = assetBundleName.Split('.');

            int bestFit = int.MaxValue;
            int bestFitIndex = -1;
            // Loop all the assetBundles with variant to find the best fit variant assetBundle.
            for (int i = 0; i < bundlesWithVariant.Length; i++)
            {
                string[] curSplit = bundlesWithVariant[i].Split('.');
                if (curSplit[0] != split[0])
                    continue;

                int found = System.Array.IndexOf(m_Variants, curSplit[1]);
                if (found != -1 && found < bestFit)
                {
                    bestFit = found;
                    bestFitIndex = i;
                }
            }

            if (bestFitIndex != -1)
                return bundlesWithVariant[bestFitIndex];
            else
                return assetBundleName;
        }

        /// <summary>
        /// 析构函数
        /// </summary>
        void OnDestroy() {
            if (shared != null) shared.Unload(true);
            if (manifest != null) manifest = null;
            Debug.Log("~ResourceManager was destroy!");
        }
    }
}
