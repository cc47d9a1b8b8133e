/*
 * An IStorage over Unity PlayerPrefs in which every key gets the prefix given at construction, so
 * several stores can share PlayerPrefs without key clashes. Bools are kept as ints, 1 for true and
 * 0 for false, and Save forwards to PlayerPrefs.Save to write pending values to disk.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BRITEVEX.Core.Unity
{
	public class PlayerPrefsStorage : IStorage
	{
		private string m_keyPrefix = string.Empty;

		public PlayerPrefsStorage(string keyPrefix = "")
		{
			m_keyPrefix = keyPrefix;
		}

		public void DeleteKey(string key)
		{
			PlayerPrefs.DeleteKey(GetFullKey(key));
		}

		public float GetFloat(string key)
		{
			return PlayerPrefs.GetFloat(GetFullKey(key));
		}

		public float GetFloat(string key, float defaultValue)
		{
			return PlayerPrefs.GetFloat(GetFullKey(key), defaultValue);
		}

		public int GetInt(string key)
		{
			return PlayerPrefs.GetInt(GetFullKey(key));
		}

		public int GetInt(string key, int defaultValue)
		{
			return PlayerPrefs.GetInt(GetFullKey(key), defaultValue);
		}

		public string GetString(string key)
		{
			return PlayerPrefs.GetString(GetFullKey(key));
		}

		public string GetString(string key, string defaultValue)
		{
			return PlayerPrefs.GetString(GetFullKey(key), defaultValue);
		}

		/// <summary>
		/// Any stored int other than 1 reads as false, and a missing key reads as 0, so also false.
		/// </summary>
		public bool GetBool(string key)
		{
			return PlayerPrefs.GetInt(GetFullKey(key)) == 1;
		}

			public bool IsAvailable()
		{
			return true;
		}

		/// <summary>
		/// The default is turned into 1 or 0 before the lookup so a missing key gives it back
		/// unchanged.
		/// </summary>
		public bool GetBool(string key, bool defaultValue)
		{
			return PlayerPrefs.GetInt(GetFullKey(key), defaultValue ? 1 : 0) == 1;
		}

		public bool HasKey(string key)
		{
			return PlayerPrefs.HasKey(GetFullKey(key));
		}

		public bool Save()
		{
			PlayerPrefs.Save();
			return true;
		}

		/// <summary>
		/// Returns true without reading anything; values are fetched from PlayerPrefs on each Get
		/// call.
		/// </summary>
		public bool Load()
		{
			return true;
		}

		public bool Load(byte[] bytes)
		{
			throw new NotImplementedException();
		}

		public void SetFloat(string key, float value)
		{
			PlayerPrefs.SetFloat(GetFullKey(key), value);
		}

		public void SetInt(string key, int value)
		{
			PlayerPrefs.SetInt(GetFullKey(key), value);
		}

		public void SetString(string key, string value)
		{
			PlayerPrefs.SetString(GetFullKey(key), value);
		}

		public void SetBool(string key, bool value)
		{
			PlayerPrefs.SetInt(GetFullKey(key), value ? 1 : 0);
		}

		/// <summary>
		/// With prefix "game_" the key "score" is stored as "game_score"; an empty prefix leaves
		/// keys as given.
		/// </summary>
		private string GetFullKey(string key)
		{
			return m_keyPrefix + key;
		}

		/// <summary>
		/// DeleteAll ignores the prefix and wipes every PlayerPrefs key, including those written by
		/// other stores.
		/// </summary>
		public void Clear()
		{
			DeleteAll();
		}

		public void DeleteAll()
		{
			PlayerPrefs.DeleteAll();
		}

		public SMDictionary<string, float> GetAllFloat(string keyPrefix)
        {
            throw new NotImplementedException();
        }

        public SMDictionary<string, int> GetAllInt(string keyPrefix)
        {
            throw new NotImplementedException();
        }

        public SMDictionary<string, string> GetAllString(string keyPrefix)
        {

            throw new NotImplementedException();
        }

        public SMDictionary<string, bool> GetAllBool(string keyPrefix)
        {
            throw new NotImplementedException();
        }
    }
}
