// Stands in for the Unity engine: UnityEngine.AssetBundleCreateRequest. The bundle is read at
// once, so the request is done when it is handed out.
namespace UnityEngine
{
    public class AssetBundleCreateRequest : AsyncOperation
    {
        readonly AssetBundle bundle;

        internal AssetBundleCreateRequest(AssetBundle bundle)
        {
            this.bundle = bundle;
        }

        public AssetBundle assetBundle
        {
            get { return bundle; }
        }
    }
}
