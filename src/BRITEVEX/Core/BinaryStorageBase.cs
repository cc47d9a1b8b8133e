/*
 * Keeps typed key-value settings in four in-memory tables (int, float, string, bool) and converts
 * them to and from one flat byte array. Setters and getters work only on the tables, and nothing
 * reaches storage until Save runs. Save serializes the tables, passes the bytes through the
 * overridable PackData step and hands them to the subclass's SaveBytes. Load clears the tables,
 * makes sure a stored copy exists, then reads it back through LoadBytes, UnpackData and the
 * private parser. Subclasses decide where bytes live (SaveBytes, LoadBytes, IsAvailable) and may
 * wrap them by overriding PackData and UnpackData, which must undo each other.
 */
namespace BRITEVEX.Core
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;
    using System.Text;

    public abstract class BinaryStorageBase : IStorage
    {
        #region Values to save
        /// <summary>
        /// Each value type has its own table, so one key string can hold an int and a float at the
        /// same time. The tables are written and read in the order int, float, string, bool, and
        /// the byte layout depends on that order.
        /// </summary>
        private SMDictionary<string, int> m_keyInt; // [keyString, value]
        private SMDictionary<string, float> m_keyFloat; // [keyString,value ]
        private SMDictionary<string, string> m_keyString; // [keyString, value]
        private SMDictionary<string, bool> m_keyBool; // [keyString, value]
        #endregion

        #region Constructors
        public BinaryStorageBase()
        {
            m_keyInt = new SMDictionary<string, int>();
            m_keyFloat = new SMDictionary<string, float>();
            m_keyString = new SMDictionary<string, string>();
            m_keyBool = new SMDictionary<string, bool>();
        }
        #endregion

        #region IStorage methods
        /// <summary>
        /// Virtual so subclasses can also remove stored data; the base version only empties the
        /// in-memory tables.
        /// </summary>
        public virtual void Clear()
        {
            DeleteAll();
        }

        /// <summary>
        /// Writes the tables as they stand. Load calls this on empty tables when nothing is stored
        /// yet, so a first Load produces an empty stored copy.
        /// </summary>
        public void Create()
        {
            Save();
        }

        /// <summary>
        /// Clears memory only; stored bytes stay as they are until the next Save.
        /// </summary>
        public void DeleteAll()
        {
            m_keyInt.Clear();
            m_keyFloat.Clear();
            m_keyString.Clear();
            m_keyBool.Clear();
        }

        /// <summary>
        /// Stops at the first table holding the key, checked in int, float, string, bool order. If
        /// the same key was set with two types, only the earlier one is removed and HasKey still
        /// reports true.
        /// </summary>
        public void DeleteKey(string keyString)
        {
            if (m_keyInt.ContainsKey(keyString))
            {
                m_keyInt.Remove(keyString);
            }
            else if (m_keyFloat.ContainsKey(keyString))
            {
                m_keyFloat.Remove(keyString);
            }
            else if (m_keyString.ContainsKey(keyString))
            {
                m_keyString.Remove(keyString);
            }
            else if (m_keyBool.ContainsKey(keyString))
            {
                m_keyBool.Remove(keyString);
            }
        }

        /// <summary>
        /// The one-argument getters return the type's default (0, 0f, an empty string, false) when
        /// the key is missing from that type's table. A key stored under another type counts as
        /// missing.
        /// </summary>
        public float GetFloat(string keyString)
        {
            return GetFloat(keyString, 0f);
        }

        public float GetFloat(string keyString, float defaultValue)
        {
            if (m_keyFloat.ContainsKey(keyString))
            {
                return m_keyFloat[keyString];
            }
            else
            {
                return defaultValue;
            }
        }

        public int GetInt(string keyString)
        {
            return GetInt(keyString, 0);
        }

        public int GetInt(string keyString, int defaultValue)
        {
            if (m_keyInt.ContainsKey(keyString))
            {
                return m_keyInt[keyString];
            }
            else
            {
                return defaultValue;
            }
        }

        public string GetString(string keyString)
        {
            return GetString(keyString, string.Empty);
        }

        public string GetString(string keyString, string defaultValue)
        {
            if (m_keyString.ContainsKey(keyString))
            {
                return m_keyString[keyString];
            }
            else
            {
                return defaultValue;
            }
        }

        public bool GetBool(string keyString)
        {
            return GetBool(keyString, false);
        }

        public bool GetBool(string keyString, bool defaultValue)
        {
            if (m_keyBool.ContainsKey(keyString))
            {
                return m_keyBool[keyString];
            }
            else
            {
                return defaultValue;
            }
        }

        public abstract bool IsAvailable();

        /// <summary>
        /// True if any of the four tables holds the key, whatever its type.
        /// </summary>
        public bool HasKey(string keyString)
        {
            if (m_keyInt.ContainsKey(keyString))
            {
                return true;
            }
            else if (m_keyFloat.ContainsKey(keyString))
            {
                return true;
            }
            else if (m_keyString.ContainsKey(keyString))
            {
                return true;
            }
            else if (m_keyBool.ContainsKey(keyString))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Setters insert or overwrite in memory only; call Save to persist.
        /// </summary>
        public void SetFloat(string keyString, float value)
        {
            if (m_keyFloat.ContainsKey(keyString))
            {
                m_keyFloat[keyString] = value;
            }
            else
            {
                m_keyFloat.Add(keyString, value);
            }
        }

        public void SetInt(string keyString, int value)
        {
            if (m_keyInt.ContainsKey(keyString))
            {
                m_keyInt[keyString] = value;
            }
            else
            {
                m_keyInt.Add(keyString, value);
            }
        }

        public void SetString(string keyString, string value)
        {
            // A null string is reported through Assert.Throw and not stored, since serialization
            // reads Value.Length for every string entry.
            if (value == null)
            {
                Assert.Throw("Value by key \" " + keyString + "\" wasn't added to binary storage, because it equals NULL!");
            }
            else
            {
                if (m_keyString.ContainsKey(keyString))
                {
                    m_keyString[keyString] = value;
                }
                else
                {
                    m_keyString.Add(keyString, value);
                }
            }
        }

        public void SetBool(string keyString, bool value)
        {
            if (m_keyBool.ContainsKey(keyString))
            {
                m_keyBool[keyString] = value;
            }
            else
            {
                m_keyBool.Add(keyString, value);
            }
        }
        #endregion

        #region Binary methods
        /// <summary>
        /// The layout repeats per table in int, float, string, bool order: a 4-byte entry count,
        /// then per entry a 4-byte key byte length, the key as raw UTF-16 code units, and the
        /// value. Ints and floats take 4 bytes and bools 1. Strings take a 4-byte byte length plus
        /// their code units. BitConverter uses the machine's byte order, and LoadFromBytes must
        /// read back in exactly this order. Example: ints {"hp"=5} with the other tables empty give
        /// 4+4+4+4 = 16 bytes for the int section plus three 4-byte zero counts, 28 bytes in all.
        /// </summary>
        public byte[] GetAsByteArray()
        {
            SMList<byte> byteList = new SMList<byte>();

            // Ints
            byteList.AddRange(GetBytes(m_keyInt.Count));
            foreach (var pairKeyInt in m_keyInt)
            {
                // The length is written in bytes, not characters: a 3-char key gives 6.
                byteList.AddRange(GetBytes(pairKeyInt.Key.Length * 2));
                byteList.AddRange(GetBytes(pairKeyInt.Key));
                byteList.AddRange(GetBytes(pairKeyInt.Value));
            }

            // Floats
            byteList.AddRange(GetBytes(m_keyFloat.Count));
            foreach (var pairKeyFloat in m_keyFloat)
            {
                byteList.AddRange(GetBytes(pairKeyFloat.Key.Length * 2));
                byteList.AddRange(GetBytes(pairKeyFloat.Key));
                byteList.AddRange(GetBytes(pairKeyFloat.Value));
            }

            // Strings
            byteList.AddRange(GetBytes(m_keyString.Count));
            foreach (var pairKeyString in m_keyString)
            {
                byteList.AddRange(GetBytes(pairKeyString.Key.Length * 2));
                byteList.AddRange(GetBytes(pairKeyString.Key));

                byteList.AddRange(GetBytes(pairKeyString.Value.Length * 2));
                byteList.AddRange(GetBytes(pairKeyString.Value));
            }

            // Bools
            byteList.AddRange(GetBytes(m_keyBool.Count));
            foreach (var pairKeyBool in m_keyBool)
            {
                byteList.AddRange(GetBytes(pairKeyBool.Key.Length * 2));
                byteList.AddRange(GetBytes(pairKeyBool.Key));
                byteList.AddRange(GetBytes(pairKeyBool.Value));
            }

            return byteList.ToArray();
        }

        /// <summary>
        /// Produces a human-readable dump for inspection that is never parsed back. Floats use the
        /// invariant culture, so the decimal mark is always a dot, while ints and bools use default
        /// formatting.
        /// </summary>
        public string GetAsString()
        {
            StringBuilder str = new StringBuilder();

            str.Append("- int fields (").Append(m_keyInt.Count).AppendLine("):");
            foreach (var pairKeyInt in m_keyInt)
            {
                str.Append(pairKeyInt.Key).Append(" = ").AppendLine(pairKeyInt.Value.ToString());
            }

            str.Append("- float fields (").Append(m_keyFloat.Count).AppendLine("):");
            foreach (var pairKeyFloat in m_keyFloat)
            {
                str.Append(pairKeyFloat.Key).Append(" = ").AppendLine(pairKeyFloat.Value.ToString(NumberFormatInfo.InvariantInfo));
            }

            str.Append("- string fields (").Append(m_keyString.Count).AppendLine("):");
            foreach (var pairKeyString in m_keyString)
            {
                str.Append(pairKeyString.Key).Append(" = ").AppendLine(pairKeyString.Value.ToString());
            }

            str.Append("- bool fields (").Append(m_keyBool.Count).AppendLine("):");
            foreach (var pairKeyBool in m_keyBool)
            {
                str.Append(pairKeyBool.Key).Append(" = ").AppendLine(pairKeyBool.Value.ToString());
            }

            return str.ToString();
        }

        /// <summary>
        /// Mirrors GetAsByteArray and must change with it. It uses Add rather than the indexer, so
        /// it expects empty tables, and both Load overloads call DeleteAll first. Truncated input
        /// makes BinaryReader throw partway and leaves the tables partly filled, which is why the
        /// callers clear them in their catch blocks.
        /// </summary>
        private void LoadFromBytes(byte[] bytes)
        {
            using (var memoryStream = new System.IO.MemoryStream(bytes))
            {
                using (var binaryReader = new System.IO.BinaryReader(memoryStream))
                {
                    // Ints
                    int countInt = binaryReader.ReadInt32();
                    for (int i = 0; i < countInt; i++)
                    {
                        int keyLength = binaryReader.ReadInt32();
                        byte[] keyBytes = binaryReader.ReadBytes(keyLength);
                        // Rebuilds the key from its code units, two bytes per char.
                        string keyString = GetString(keyBytes);

                        int valueInt = binaryReader.ReadInt32();
                        m_keyInt.Add(keyString, valueInt);
                    }

                    // Floats
                    int countFloat = binaryReader.ReadInt32();
                    for (int i = 0; i < countFloat; i++)
                    {
                        int keyLength = binaryReader.ReadInt32();
                        byte[] keyBytes = binaryReader.ReadBytes(keyLength);
                        string keyString = GetString(keyBytes);

                        // Reads the 4 bytes written by BitConverter.GetBytes(float) and decodes
                        // them in the same machine byte order.
                        byte[] valueFloatBytes = binaryReader.ReadBytes(4);
                        float valueFloat = BitConverter.ToSingle(valueFloatBytes, 0);
                        m_keyFloat.Add(keyString, valueFloat);
                    }

                    // Strings
                    int countString = binaryReader.ReadInt32();
                    for (int i = 0; i < countString; i++)
                    {
                        int keyLength = binaryReader.ReadInt32();
                        byte[] keyBytes = binaryReader.ReadBytes(keyLength);
                        string keyString = GetString(keyBytes);

                        int valueLength = binaryReader.ReadInt32();
                        byte[] valueBytes = binaryReader.ReadBytes(valueLength);
                        string valueString = GetString(valueBytes);
                        m_keyString.Add(keyString, valueString);
                    }

                    // Bools
                    var countBool = binaryReader.ReadInt32();
                    for (int i = 0; i < countBool; i++)
                    {
                        int keyLength = binaryReader.ReadInt32();
                        byte[] keyBytes = binaryReader.ReadBytes(keyLength);
                        string keyString = GetString(keyBytes);

                        // Reads one byte, as BitConverter.GetBytes(bool) writes it; any nonzero
                        // byte decodes to true.
                        var valueBoolBytes = binaryReader.ReadBytes(1);
                        bool valueBool = BitConverter.ToBoolean(valueBoolBytes, 0);
                        m_keyBool.Add(keyString, valueBool);
                    }
                }
            }
        }
        #endregion

        #region Load and save
        /// <summary>
        /// Returns false without writing if PackData throws; otherwise returns whatever SaveBytes
        /// reports.
        /// </summary>
        public bool Save()
        {
            var allBytes = GetAsByteArray();

            try
            {
                allBytes = PackData(allBytes);
            }
            catch (Exception e)
            {
                Assert.Throw("Error while encrypt data! Exception:\n" + e);
                return false;
            }

            return SaveBytes(allBytes);
        }

        public bool Load()
        {
            // Clears the tables up front so a failed or partial read never mixes with earlier
            // values.
            DeleteAll();

            // When no stored copy exists, Create saves the now-empty tables so the read below has
            // data to parse.
            if (!IsAvailable())
            {
                Create();
            }

            bool isDataLoaded = false;
            try
            {
                // LoadBytes may return null. With the base UnpackData that null reaches
                // MemoryStream, which throws, so the catch path handles it like any other read
                // failure and the method returns false.
                var allBytes = LoadBytes();

                allBytes = UnpackData(allBytes);

                LoadFromBytes(allBytes);

                isDataLoaded = true;
            }
            catch (Exception e)
            {
                Assert.Throw("Error while loading progress! " + e);

                DeleteAll();
            }

            return isDataLoaded;
        }

        /// <summary>
        /// Parses the bytes directly, skipping LoadBytes and UnpackData, so the input must be in
        /// the unpacked layout from GetAsByteArray. A null argument returns false and leaves the
        /// tables untouched.
        /// </summary>
        public bool Load(byte[] bytes)
        {
            if (bytes == null)
            {
                return false;
            }

            DeleteAll();
            try
            {
                LoadFromBytes(bytes);
            }
            catch
            {
                Assert.Throw("Error while loading progress!");
                DeleteAll();
            }

            return true;
        }

        protected abstract bool SaveBytes(byte[] data);

        protected abstract byte[] LoadBytes();
        #endregion

        #region Byte work
        private byte[] GetBytes(int intValue)
        {
            return BitConverter.GetBytes(intValue);
        }

        private byte[] GetBytes(float floatValue)
        {
            return BitConverter.GetBytes(floatValue);
        }

        private byte[] GetBytes(bool boolValue)
        {
            return BitConverter.GetBytes(boolValue);
        }

        /// <summary>
        /// Copies the string's UTF-16 code units as raw bytes with no encoding step, two bytes per
        /// char. GetString(byte[]) does the reverse.
        /// </summary>
        private byte[] GetBytes(string stringValue)
        {
            byte[] bytes = new byte[stringValue.Length * 2];
            Buffer.BlockCopy(stringValue.ToCharArray(), 0, bytes, 0, bytes.Length);
            return bytes;
        }

        /// <summary>
        /// Rebuilds chars from pairs of bytes and expects an even byte count, as GetBytes(string)
        /// produces.
        /// </summary>
        private string GetString(byte[] bytes)
        {
            char[] chars = new char[bytes.Length / 2];
            Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
            return new string(chars);
        }

        /// <summary>
        /// Base64 helpers for subclasses that keep packed bytes as text.
        /// </summary>
        protected byte[] GetBytesFromBase64(string stringValue)
        {
            return Convert.FromBase64String(stringValue);
        }

        protected string GetBase64String(byte[] bytes)
        {
            return Convert.ToBase64String(bytes);
        }
        #endregion

        #region Crypt
        /// <summary>
        /// Returns the bytes unchanged by default. An override must let UnpackData recover the
        /// original bytes from its output, or Load cannot parse them.
        /// </summary>
        protected virtual byte[] PackData(byte[] data)
        {
            return data;
        }

        protected virtual byte[] UnpackData(byte[] cryptoData)
        {
            return cryptoData;
        }
        #endregion

        #region Get methods
        /// <summary>
        /// Returns a new dictionary of the entries whose key starts with the prefix; an empty
        /// prefix matches every key. StartsWith(string) compares using the current culture.
        /// </summary>
        public SMDictionary<string, float> GetAllFloat(string keyPrefix)
        {
            return m_keyFloat.Where(pair => pair.Key.StartsWith(keyPrefix)).ToSMDictionary(pair => pair.Key, pair => pair.Value);
        }

        public SMDictionary<string, int> GetAllInt(string keyPrefix)
        {
            return m_keyInt.Where(pair => pair.Key.StartsWith(keyPrefix)).ToSMDictionary(pair => pair.Key, pair => pair.Value);
        }
        
        public SMDictionary<string, string> GetAllString(string keyPrefix)
        {
            return m_keyString.Where(pair => pair.Key.StartsWith(keyPrefix)).ToSMDictionary(pair => pair.Key, pair => pair.Value);
        }

        public SMDictionary<string, bool> GetAllBool(string keyPrefix)
        {
            return m_keyBool.Where(pair => pair.Key.StartsWith(keyPrefix)).ToSMDictionary(pair => pair.Key, pair => pair.Value);
        } 
        #endregion

        /// <summary>
        /// The Conditional attribute drops every call to this method unless STORAGE_DEBUG is
        /// defined when the calling code is compiled.
        /// </summary>
        [Conditional("STORAGE_DEBUG")]
        [DebuggerStepThrough]
        private void Log(string message)
        {
            Logger.Log("BinaryStorage: " + message);
        }
    }
}
