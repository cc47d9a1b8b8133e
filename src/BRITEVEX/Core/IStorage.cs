using System.Collections.Generic;

namespace BRITEVEX.Core
{
    /// <summary>
    /// Typed key-value store; values stay in memory until Save persists them, and Load reloads
    /// them.
    /// </summary>
    public interface IStorage
    {
        bool IsAvailable();
        // save all info
        bool Save();
        // load all info
        bool Load();

        /// <summary>
        /// Loads from raw bytes in place of the default source.
        /// </summary>
        bool Load(byte[] bytes);
        // returns true if any value exist for key
        bool HasKey(string key);
        // returns float value
        float GetFloat(string key);
        // returns float value or default
        float GetFloat(string key, float defaultValue);
        // returns floats values
        SMDictionary<string, float> GetAllFloat(string keyPrefix);
        // set float value
        void SetFloat(string key, float value);
        // returns int value
        int GetInt(string key);
        // returns int value or default
        int GetInt(string key, int defaultValue);
        // returns ints values
        SMDictionary<string, int> GetAllInt(string keyPrefix);
        // set int value
        void SetInt(string key, int value);
        // returns string value
        string GetString(string key);
        // returns string value or default
        string GetString(string key, string defaultValue);
        // returns strings values
        SMDictionary<string, string> GetAllString(string keyPrefix);
        // set string value
        void SetString(string key, string value);
        // returns bool value
        bool GetBool(string key);
        // returns bool value or default
        bool GetBool(string key, bool defaultValue);
        // returns bools values
        SMDictionary<string, bool> GetAllBool(string keyPrefix);
        // set bool value
        void SetBool(string key, bool value);
        /// <summary>
        /// Clear and DeleteAll are separate operations, and the two are not interchangeable.
        /// </summary>
        void Clear();
        void DeleteAll();
        void DeleteKey(string key);
    }
}
