namespace com.ixrinia.plugin.res.loader.bundle
{
    public class BundleData
    {
        public UnityEngine.Object Asset;

        // Drops the Asset once no loaded object is tracked for it, so Resources.UnloadUnusedAssets can free it.
        public void CleanBundleData()
        {
            if (Asset != null && BundlePool.FindGameObjBundleDataByAsset(Asset) == false)
            {
                Asset = null;
            }
        }
    }
}
