// Stands in for the Unity engine: asset bundles and the Android Java bridge. A desktop player has neither:
// bundles hold their bytes and no assets, Java calls do nothing and return defaults.
using System;

namespace UnityEngine
{
    public sealed class AssetBundle : Object
    {
        private readonly byte[] m_bytes;

        private AssetBundle(byte[] bytes)
        {
            m_bytes = bytes;
        }

        /// <summary>The bundle format is not read: there is no main asset.</summary>
        public Object mainAsset
        {
            get { return null; }
        }

        public static AssetBundleCreateRequest CreateFromMemory(byte[] binary)
        {
            return new AssetBundleCreateRequest(CreateFromMemoryImmediate(binary));
        }

        internal static AssetBundle CreateFromMemoryImmediate(byte[] binary)
        {
            return binary == null || binary.Length == 0 ? null : new AssetBundle(binary);
        }

        public void Unload(bool unloadAllLoadedObjects)
        {
            m_destroyed = true;
        }
    }

    public sealed class AssetBundleCreateRequest : AsyncOperation
    {
        private readonly AssetBundle m_bundle;

        internal AssetBundleCreateRequest(AssetBundle bundle)
        {
            m_bundle = bundle;
        }

        public AssetBundle assetBundle
        {
            get { return m_bundle; }
        }
    }

    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args)
        {
        }

        public void Call(string methodName, params object[] args)
        {
        }

        public ReturnType Call<ReturnType>(string methodName, params object[] args)
        {
            return default(ReturnType);
        }

        public void CallStatic(string methodName, params object[] args)
        {
        }

        public FieldType GetStatic<FieldType>(string fieldName)
        {
            return default(FieldType);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
