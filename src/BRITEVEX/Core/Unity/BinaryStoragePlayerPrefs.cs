/*
 * Persists a byte blob in PlayerPrefs as base64, under one key or, for long data, split across
 * keys named key_0, key_1 and so on; loading and deleting find whichever form is present.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BRITEVEX.Core.Unity
{
	public class BinaryStoragePlayerPrefs : BinaryStorageBase
	{
		private string m_key;

		public BinaryStoragePlayerPrefs(string key)
		{
			m_key = key;
		}

		public override void Clear()
		{
			base.Clear();
			DeleteAllKeys();
		}

		public override bool IsAvailable()
		{
			return GetAvailableKeys().Count > 0;
		}

		protected override bool SaveBytes(byte[] data)
		{
			var base64 = GetBase64String(data);
			// Old keys are removed first so a shorter save leaves no stale chunks behind to be
			// concatenated on load.
			DeleteAllKeys();
			int maxStringSize = 500000;
			if(base64.Length < maxStringSize)
			{
				PlayerPrefs.SetString(m_key, base64);
			}
			else
			{
				// For 1,200,000 characters stringCount is 2: key_0 gets 500,000 and key_1 the
				// remaining 700,000, since the last chunk takes all that is left; exactly 500,000
				// characters goes into key_0 alone.
				int stringCount = base64.Length / maxStringSize;
				for(int i = 0; i < stringCount - 1; i++)
				{
					PlayerPrefs.SetString(GetKey(i), base64.Substring(maxStringSize * i, maxStringSize));
				}
				PlayerPrefs.SetString(GetKey(stringCount-1), base64.Substring(maxStringSize * (stringCount - 1)));
			}

			PlayerPrefs.Save();

			return true;
		}

		protected override byte[] LoadBytes()
		{
			var strBuilder = string.Empty;
			var keys = GetAvailableKeys();
			foreach(var key in keys)
			{
				strBuilder += PlayerPrefs.GetString(key);
			}

			return GetBytesFromBase64(strBuilder);
		}

		private void DeleteAllKeys()
		{
			var keys = GetAvailableKeys();
			foreach(var key in keys)
			{
				PlayerPrefs.DeleteKey(key);
			}
		}

		private SMList<string> GetAvailableKeys()
		{
			var availableKeys = new SMList<string>();
			// The single key wins; otherwise indexed keys are collected from 0 until the first
			// missing index, which also fixes the load order.
			if(PlayerPrefs.HasKey(m_key))
			{
				availableKeys.Add(m_key);
			}
			else for(int i = 0; PlayerPrefs.HasKey(GetKey(i)); i++)
			{
				availableKeys.Add(GetKey(i));
			}
			return availableKeys;
		}

		private string GetKey(int index)
		{
			return m_key + "_" + index;
		}
	}
}
