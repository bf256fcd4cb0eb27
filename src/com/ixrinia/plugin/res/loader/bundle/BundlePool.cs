/*
 * Static, process-wide registry for loaded bundle data, with one map from asset bundle name to
 * BundleData and two maps from Unity objects to ObjectBundleData, one keyed by game object and one
 * by asset. The name map ignores duplicate adds, logs removals of unknown names, and throws on
 * lookups of unknown names. The object maps throw on duplicate adds, ignore unknown removals, and
 * return null on unknown lookups. ClearUnuseAsset and Release act only on the name map and on
 * Unity's asset state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.Log.plugin.log;

namespace com.ixrinia.plugin.res.loader.bundle
{
    public class BundlePool
    {
        /// <summary>
        /// key 是Asset bunddle name; value是包含Size和Asset的BundleData
        /// 只含有asset bundle，raw bundle和dependence bundle不包含在内
        /// </summary>
		public static Dictionary<string, BundleData> m_vBundleDataDic = new Dictionary<string, BundleData>(15000);

		/// <summary>
		/// Maps an instantiated or loaded object to its ObjectBundleData.
		/// </summary>
		public static Dictionary<UnityEngine.Object, ObjectBundleData> m_vGameObjBundleDataDic = new Dictionary<UnityEngine.Object, ObjectBundleData>();

		/// <summary>
		/// Same shape as the game-object map, but kept separately for asset objects.
		/// </summary>
		public static Dictionary<UnityEngine.Object, ObjectBundleData> m_vAssetObjectBundleDataDic = new Dictionary<UnityEngine.Object, ObjectBundleData>();


        //----------------------------------------------------
        #region Bundle Interface
        /// <summary>
        /// 向BundlePool里添加一个BundleData
        /// </summary>
        public static void AddBundleData(string bundleName, BundleData rBData)
        {
            // A second add under an existing name keeps the first BundleData and drops the new one
            // without any error.
            if (m_vBundleDataDic.ContainsKey(bundleName) == false)
            {
                m_vBundleDataDic.Add(bundleName, rBData);
            }
        }
        /// <summary>
        /// 从BundlePool中移除一个Bundle
        /// </summary>
        public static void RemoveBundleData(string bundleName)
        {
            if (m_vBundleDataDic.ContainsKey(bundleName) == true)
            {
                m_vBundleDataDic.Remove(bundleName);
            }
            else
            {
                LogSystem.ErrorT("ResMgr", "Cann't find bundle from pool ,bundleName {0}", bundleName);
            }
        }

        /// <summary>
        /// 查找BundlePool
        /// </summary>
        public static bool ContainBundleData(string bundleName)
        {
            return m_vBundleDataDic.ContainsKey(bundleName);
        }

        /// <summary>
        /// 获取一个BundleData
        /// </summary>
        public static BundleData GetBundleData(string bundleName)
        {
            // The indexer throws KeyNotFoundException for an unknown name, so callers check
            // ContainBundleData first.
            return m_vBundleDataDic[bundleName];
        }
		//------------------------------------------------
		public static void ClearUnuseAsset()
		{
			// The keys are copied to a list first, so the loop enumerates a snapshot rather than
			// the live dictionary.
			foreach (var item in new List<string>(m_vBundleDataDic.Keys))
			{
				m_vBundleDataDic[item].CleanBundleData();
			}
			
			// Unity unloads the unused assets only after every BundleData has been cleaned.
			Resources.UnloadUnusedAssets();
		}

		public static void Release(){
			// Only the bundle-name map is cleared here, and the two object maps keep their
			// entries.
			m_vBundleDataDic.Clear ();
			// Passing true also unloads the objects that were loaded from those bundles.
			AssetBundle.UnloadAllAssetBundles (true);
		}

        public static void AddObjectBundleDataGameObj(UnityEngine.Object obj, ObjectBundleData obd)
        {
            // Dictionary.Add throws ArgumentException if this object is already registered.
            m_vGameObjBundleDataDic.Add(obj, obd);
        }


        public static void RemoveObjectBundleDataByGameObj(UnityEngine.Object obj)
        {
            // Removing an unregistered object does nothing and logs nothing.
            m_vGameObjBundleDataDic.Remove(obj);
        }

        public static bool FindGameObjBundleDataByGameObj(UnityEngine.Object obj)
        {
            return m_vGameObjBundleDataDic.ContainsKey(obj);
        }

        public static ObjectBundleData GetObjectBundleDataByGameObj(UnityEngine.Object obj)
        {
            if (m_vGameObjBundleDataDic.ContainsKey(obj) == true)
            {
                return m_vGameObjBundleDataDic[obj];
            }
            else
            {
                return null;
            }
        }
        //-------------------------------------------
        public static void AddObjectBundleDataByAsset(UnityEngine.Object asset, ObjectBundleData obd)
        {
            // This also throws ArgumentException if the asset is already registered.
            m_vAssetObjectBundleDataDic.Add(asset, obd);
        }

        public static void RemoveObjectBundleDataByAsset(UnityEngine.Object asset)
        {
            m_vAssetObjectBundleDataDic.Remove(asset);
        }

        public static bool FindGameObjBundleDataByAsset(UnityEngine.Object asset)
        {
            return m_vAssetObjectBundleDataDic.ContainsKey(asset);
        }

        public static ObjectBundleData GetObjectBundleDataByAsset(UnityEngine.Object asset)
        {
            if (m_vAssetObjectBundleDataDic.ContainsKey(asset) == true)
            {
                return m_vAssetObjectBundleDataDic[asset];
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
}
