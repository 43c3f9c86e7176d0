/*
 * Records one asset-bundle failure as a plain holder: the BundleErrorType, the bundle's name and
 * the error text, all three set together by the constructor.
 */
namespace AssetBundles
{
    public enum BundleErrorType
    {
        InitializeError,
        LoadError
    }

    public class AssertError
    {
        public BundleErrorType eType;
        public string bundleName;
        public string err;

        public AssertError(BundleErrorType eType, string bundleName, string err)
        {
            this.eType = eType;
            this.bundleName = bundleName;
            this.err = err;
        }
    }
}
