// Stand-in for the Unity engine's Resources, TextAsset, AsyncOperation and WWW: a plain host replacement.
// Assets are the ones the host registers with Resources.Register.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_assets = new Dictionary<string, Object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Host-facing: makes the asset loadable at path (as under a Resources folder, without extension).
        /// A GameObject becomes a prefab: it and its children get no engine messages, so register it before
        /// adding components. Returns the asset.
        /// </summary>
        public static T Register<T>(string path, T asset) where T : Object
        {
            var gameObject = asset as GameObject;
            if (gameObject != null) gameObject.m_isAsset = true;
            s_assets[path] = asset;
            return asset;
        }

        public static T Load<T>(string path) where T : Object
        {
            Object asset;
            return s_assets.TryGetValue(path, out asset) ? asset as T : null;
        }

        public static ResourceRequest LoadAsync<T>(string path) where T : Object
        {
            return new ResourceRequest(Load<T>(path));
        }

        // Registered assets stay loadable, as the engine reloads an unloaded asset on the next Load.
        public static void UnloadAsset(Object assetToUnload) { }

        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }

        internal static void Clear() { s_assets.Clear(); }
    }

    public class AsyncOperation
    {
        public bool isDone { get { return true; } }
    }

    public class ResourceRequest : AsyncOperation
    {
        internal ResourceRequest(Object asset) { this.asset = asset; }

        public Object asset { get; private set; }
    }

    public class TextAsset : Object
    {
        private readonly string m_text;

        public TextAsset(string text) { m_text = text; }

        public string text { get { return m_text; } }
    }

    // Reads a local file ("file://" or a path) at once.
    public class WWW : IDisposable
    {
        public WWW(string url)
        {
            try
            {
                text = File.ReadAllText(url.StartsWith("file://") ? url.Substring(7) : url);
            }
            catch (Exception e)
            {
                error = e.Message;
                text = string.Empty;
            }
        }

        public bool isDone { get { return true; } }
        public string error { get; private set; }
        public string text { get; private set; }

        public void Dispose() { }
    }
}
