/*
 * Serves typed configuration values from a string lookup function and caches each value by key
 * after its first conversion. Get<T> is the path for every read: on a miss it calls the lookup and
 * converts the text with the caller's converter or the type's TypeDescriptor converter. It then
 * records the value together with the converter and default it used. CacheValuesLike replays those
 * recorded reads against this instance's own lookup, so a fresh instance can be filled with the
 * same keys, and checked, before it replaces an old one. One lock object guards the dictionaries,
 * and the IStorage setters write only to the cache.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using BRITEVEX.Core.Serialization;

namespace BRITEVEX.Core
{
    public class ConfigCached : IStorage
    {
        public ConfigCached(Func<string, string> configValueGetter)
        {
            m_valueCache = new SMDictionary<string, object>();
            m_converters = new SMDictionary<string, Func<string, object>>();
            m_defaultValues = new SMDictionary<string, object>();

            m_configValueGetter = configValueGetter;
            m_gettersCache = new SMDictionary<Type, MethodInfo>();
        }

        public void LoadFrom(Func<string, string> configGetter)
        {
            using (DdMonitor.Lock(m_valueCacheLock, false))
            {
                // Swaps in the new lookup and drops cached values and defaults, so the next reads
                // go to the new source; recorded converters are kept.
                m_valueCache.Clear();
                m_defaultValues.Clear();
                m_configValueGetter = configGetter;
            }
        }

        public void CacheValuesLike(ConfigCached other)
        {
            using (DdMonitor.Lock(m_valueCacheLock, false))
            {
                SMDictionary<string, object> otherValuesCache;
                SMDictionary<string, Func<string, object>> otherConverters;
                SMDictionary<string, object> otherDefaultValues;

                using (DdMonitor.Lock(other.m_valueCacheLock, false))
                {
                    // The copies are taken under the other instance's lock, so the replay below
                    // runs without holding that lock; this instance's lock is held throughout.
                    otherValuesCache = new SMDictionary<string, object>(other.m_valueCache);
                    otherConverters = new SMDictionary<string, Func<string, object>>(other.m_converters);
                    otherDefaultValues = new SMDictionary<string, object>(other.m_defaultValues);
                }

                foreach (var pair in otherValuesCache)
                {
                    // A null (a missing key's null default) has no type to read by; it is read again on use.
                    if (pair.Value == null) { continue; }
                    // The runtime type of the cached value picks the Get<T> instantiation. For
                    // example, a boxed int cached for "Port" is replayed as Get<int>("Port",
                    // converter, hasDefault, default).
                    var valueType = pair.Value.GetType();

                    MethodInfo getter;
                    if (!m_gettersCache.TryGetValue(valueType, out getter))
                    {
                        var method = typeof(ConfigCached).GetMethod("Get");
                        getter = method.MakeGenericMethod(valueType);
                        m_gettersCache[valueType] = getter;
                    }

                    object defaultValue;
                    var hasDefaultValue = otherDefaultValues.TryGetValue(pair.Key, out defaultValue);
                    // A key only set, never read, has no converter and is read with the default one.
                    Func<string, object> converter;
                    otherConverters.TryGetValue(pair.Key, out converter);
                    // Get runs through reflection. A key the new source lacks and that had no
                    // default, or text that no longer parses, therefore surfaces as a
                    // TargetInvocationException and stops the whole copy.
                    getter.Invoke(this, new[] { pair.Key, converter, hasDefaultValue, defaultValue });
                }
            }
        }

        public static void CheckAllFields(Type configType)
        {
            // Reads every public static property without a public setter, so each getter runs once
            // and a missing or unparsable key throws now rather than at first use. GetSetMethod()
            // sees only public setters, so a property with a private setter is read too.
            var staticPublicProperties = configType.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.GetProperty);
            foreach (var property in staticPublicProperties)
            {
                if (property.GetSetMethod() != null) { continue; } // Only read-only properties
                property.GetValue(null, null); // Force reading 
            }
        }

        public static void CheckAllFields(object config)
        {
            var instancePublicProperties = config.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty);
            foreach (var property in instancePublicProperties)
            {
                if (property.GetSetMethod() != null) { continue; } // Only read-only properties
                property.GetValue(config, null); // Force reading 
            }
        }

        public T Get<T>(string key, Func<string, object> converter = null, bool allowDefaultValue = false, T defaultValue = default(T))
        {
            using (DdMonitor.Lock(m_valueCacheLock, false))
            {
                object value;
                // A hit returns the first value read for the key, whatever default or converter
                // this call passes. For example, on a missing key, TryGet("Timeout", 5) followed
                // by TryGet("Timeout", 9) returns 5 both times.
                if (m_valueCache.TryGetValue(key, out value))
                {
                    // A null is a cached null default, which has no type to check.
                    Assert.Test(value == null || value.GetType() == typeof(T), () => "Invalid value '" + value + "'-" + value.GetType() + " for key '" + key + "'-" + typeof(T));
                    return (T)value;
                }

                // Only a miss reaches the lookup, and the lookup is called while the lock is held.
                var configValue = m_configValueGetter(key);
                if (configValue == null)
                {
                    if (allowDefaultValue) { value = defaultValue; }
                    else { throw new Exception("Config no value for key " + key); }
                }
                else
                {
                    try
                    {
                        // A converter must return an object of exactly type T, since the result is
                        // cast to T and checked against typeof(T) on later hits. The default path
                        // uses the invariant culture, so "1.5" parses as 1.5f for Get<float>
                        // whatever the machine's locale.
                        if (converter != null) { value = converter(configValue); }
                        else { value = TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.InvariantCulture, configValue); }
                    }
                    catch (Exception ex) { throw new Exception("Config. Fail to parse key '" + key + "'-" + typeof(T) + ": ", ex); }
                }

                // The converter is stored even when it is null, and the default only when defaults
                // are allowed; CacheValuesLike replays exactly these.
                if (allowDefaultValue) { m_defaultValues[key] = defaultValue; }
                m_converters[key] = converter;
                m_valueCache[key] = value;
                return (T)value;
            }
        }

        private void Set<T>(string key, T value)
        {
            // Writes only the cache; later Get calls of the same type return this value until the
            // key is removed or the cache is cleared.
            using (DdMonitor.Lock(m_valueCacheLock, false)) { m_valueCache[key] = value; }
        }

        private void Remove(string key)
        {
            using (DdMonitor.Lock(m_valueCacheLock, false))
            {
                m_valueCache.Remove(key);
                m_defaultValues.Remove(key);
                m_converters.Remove(key);
            }
        }

        public T TryGet<T>(string key, T defaultValue, Func<string, object> converter = null) { return Get(key, converter, true, defaultValue); }
        public string GetString(string key) { return Get<string>(key); }
        public string GetString(string key, string defaultValue) { return TryGet(key, defaultValue); }
        public bool GetBool(string key) { return Get<bool>(key); }
        public bool GetBool(string key, bool defaultValue) { return TryGet(key, defaultValue); }
        public int GetInt(string key) { return Get<int>(key); }
        public int GetInt(string key, int defaultValue) { return TryGet(key, defaultValue); }
        public uint GetUInt(string key) { return Get<uint>(key); }
        public ushort GetUShort(string key) { return Get<ushort>(key); }
        public ushort GetUShort(string key, ushort defaultValue) { return TryGet(key, defaultValue); }
        public float GetFloat(string key) { return Get<float>(key); }
        public float GetFloat(string key, float defaultValue) { return TryGet(key, defaultValue); }
        public T GetEnum<T>(string key) { return Get<T>(key); }

        /// <summary>
        /// Nothing is persisted, so Save and Load report success without doing any work.
        /// </summary>
        bool IStorage.Save() { return true; }
        void IStorage.Clear() { throw new NotSupportedException(); }

        void IStorage.DeleteAll()
        {
            using (DdMonitor.Lock(m_valueCacheLock, false))
            {
                m_valueCache.Clear();
                m_defaultValues.Clear();
                m_converters.Clear();
            }
        }

        void IStorage.DeleteKey(string key) { Remove(key); }

        void IStorage.SetBool(string key, bool value) { Set(key, value); }
        void IStorage.SetInt(string key, int value) { Set(key, value); }
        void IStorage.SetFloat(string key, float value) { Set(key, value); }
        void IStorage.SetString(string key, string value) { Set(key, value); }

        bool IStorage.IsAvailable() { return true; }
        bool IStorage.Load() { return true; }
        bool IStorage.Load(byte[] bytes) { throw new NotSupportedException(); }

        bool IStorage.HasKey(string key)
        {
            // True for a cached key, including one only set through IStorage, or for a key the
            // lookup returns; that lookup answer is not cached.
            using (DdMonitor.Lock(m_valueCacheLock, false)) { return m_valueCache.ContainsKey(key) || m_configValueGetter(key) != null; }
        }

        SMDictionary<string, bool> IStorage.GetAllBool(string keyPrefix) { throw new NotSupportedException(); }
        SMDictionary<string, int> IStorage.GetAllInt(string keyPrefix) { throw new NotSupportedException(); }
        SMDictionary<string, float> IStorage.GetAllFloat(string keyPrefix) { throw new NotSupportedException(); }
        SMDictionary<string, string> IStorage.GetAllString(string keyPrefix) { throw new NotSupportedException(); }

        private object m_valueCacheLock = new Object();
        private SMDictionary<string, object> m_valueCache;
        private SMDictionary<string, object> m_defaultValues;
        private SMDictionary<string, Func<string, object>> m_converters;
        private Func<string, string> m_configValueGetter;
        private SMDictionary<Type, MethodInfo> m_gettersCache;
    }
}
