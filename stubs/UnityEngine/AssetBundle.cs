// Stand-in for Unity's asset bundles: not Unity. A bundle file is a zip archive whose entries are
// its assets by name.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class Font : Object
    {
    }

    public class TextAsset : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AssetBundle : Object
    {
        readonly List<string> entries = new List<string>();

        // Opens the bundle at the path, or gives no bundle when the file is missing.
        internal static AssetBundle Open(string path)
        {
            if (!File.Exists(path))
            {
                return null;
            }
            AssetBundle bundle = new AssetBundle();
            using (ZipArchive zip = ZipFile.OpenRead(path))
            {
                foreach (ZipArchiveEntry entry in zip.Entries)
                {
                    bundle.entries.Add(entry.FullName);
                }
            }
            return bundle;
        }

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            return new AssetBundleCreateRequest { assetBundle = Open(path) };
        }

        public T LoadAsset<T>(string name) where T : Object
        {
            return entries.Contains(name) ? Asset<T>(name) : null;
        }

        // One asset for each entry under "name/", named after the part after the slash.
        public T[] LoadAssetWithSubAssets<T>(string name) where T : Object
        {
            List<T> assets = new List<T>();
            foreach (string entry in entries)
            {
                if (entry.StartsWith(name + "/") && entry.Length > name.Length + 1)
                {
                    assets.Add(Asset<T>(entry.Substring(name.Length + 1)));
                }
            }
            return assets.ToArray();
        }

        static T Asset<T>(string name) where T : Object
        {
            T asset = (T)Activator.CreateInstance(typeof(T));
            asset.name = name;
            return asset;
        }
    }

    public class AssetBundleCreateRequest
    {
        public bool isDone => true;
        public AssetBundle assetBundle { get; internal set; }
    }

    // Opens the bundle from its path; no cache is kept.
    public class WWW : IDisposable
    {
        public bool isDone => true;
        public AssetBundle assetBundle { get; private set; }

        public static WWW LoadFromCacheOrDownload(string url, int version)
        {
            return new WWW { assetBundle = AssetBundle.Open(url) };
        }

        public void Dispose()
        {
        }
    }
}
