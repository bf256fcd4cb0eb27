/*
 * Records, by name, which bundle a loaded object or asset came from.
 */
namespace com.ixrinia.plugin.res.loader.bundle
{
    public class ObjectBundleData
    {
        public string BundleName;
    }
}
