/*
 * Converts objects to and from JSON text by way of an intermediate tree of plain values, ArrayList
 * and Hashtable nodes, using a per-type plan built once by reflection and cached for later calls.
 * Serialize runs the object's runtime type plan to build that tree and hands it to ToJson;
 * Deserialize parses text into such a tree and fills an existing target object through the
 * target's plan. A plan holds either a delegate pair, used for arrays, generic lists and
 * dictionaries, numbers, strings, bools, vectors, DateTime and enums, or a map from
 * SerializeField-marked fields and properties to the plans of their types. Plans call one another
 * recursively, so every nested member goes through the same dispatch as the top-level object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;

namespace BRITEVEX.Core.Serialization
{
    public class JsonSerializator : Singleton<JsonSerializator>, ISerializatorBase
    {
        /// <summary>
        /// One plan per type, describing how a value of m_type becomes a tree node and back; when
        /// both delegates are null the value is handled member by member through m_fields.
        /// </summary>
        private class SerializationInfo
        {
            /// <summary>
            /// Receives the parsed node and the current target and returns the filled result, which
            /// callers must store because it can be a new object, as with arrays or boxed values.
            /// </summary>
            public delegate object Deserializer(object data, object obj);
            /// <summary>
            /// Returns the tree node for one value: the value itself for numbers, strings and
            /// bools, an ArrayList for arrays and lists, and a Hashtable for dictionaries and
            /// member-based objects.
            /// </summary>
            public delegate object Serializer(object obj);

            /// <summary>
            /// The declared type the plan was built for; a value whose runtime type derives from it
            /// is handed to that runtime type's own plan.
            /// </summary>
            public Type m_type;

            public Serializer m_serializer = null;
            public Deserializer m_deserializer = null;
            /// <summary>
            /// Maps each member accessor to the plan for the member's declared type; filled only
            /// for types without delegates, and locked on itself both while being filled and while
            /// being walked.
            /// </summary>
            public SMDictionary<IAccessor, SerializationInfo> m_fields = new SMDictionary<IAccessor, SerializationInfo>();

            public SerializationInfo(Type type)
            {
                m_type = type;
            }

            public object Serialize(object obj)
            {
                if (obj == null)
                {
                    return null;
                }
                // Checked with Assert.Test: the value must be of m_type or derive from it.
                Assert.Test(m_type.IsAssignableFrom(obj.GetType()), "Wrong type !" + m_type + ".IsAssignableFrom(" + obj.GetType() + ")");

                // A subtype instance is written with its own plan, so a member declared as a base
                // class that holds a derived object keeps the derived members in the output.
                if (m_type != obj.GetType())
                {
                    SerializationInfo si = Singleton<JsonSerializator>.Instance.GetSerializationInfo(obj.GetType());
                    return si.Serialize(obj);
                }

                if (m_serializer != null)
                {
                    return m_serializer(obj);
                }

                // Member-based object: one Hashtable entry per marked member, keyed by the
                // accessor's Name; Hashtable order is unspecified, and two members sharing a Name
                // make Add throw.
                IDictionary dict = new Hashtable();
                using (DdMonitor.Lock(m_fields))
                {
                    foreach (var f in m_fields)
                    {
                        // Each member value goes through its own plan, which recurses into nested
                        // objects and collections.
                        object value = f.Key.GetValue(obj);
                        object objSerialized = f.Value.Serialize(value);
                        dict.Add(f.Key.Name, objSerialized);
                    }
                }

                return dict;
            }

            /// <summary>
            /// Fills obj from the node src and returns the result; obj must not be null, because
            /// its runtime type is read to pick the plan before anything else happens.
            /// </summary>
            public object Deserialize(object src, object obj)
            {
                // A null node returns null rather than obj, so a JSON null read into a non-null
                // reference member fails the Equals check below and sets the member to null.
                if (src == null)
                {
                    return null;
                }
                Assert.Test(m_type.IsAssignableFrom(obj.GetType()), "Wrong type !" + m_type + ".IsAssignableFrom(" + obj.GetType() + ")");
                // A derived target is filled by its own plan, so a member that already holds a
                // derived object is read back with that object's members; the early return also
                // keeps the callback below from running twice.
                if (m_type != obj.GetType())
                {
                    SerializationInfo si = Singleton<JsonSerializator>.Instance.GetSerializationInfo(obj.GetType());
                    return si.Deserialize(src, obj);
                }

                if (m_deserializer != null)
                {
                    // Failures inside a delegate, such as an OverflowException from converting a
                    // number too large for the target type, go to Assert.Throw with source and
                    // target described; if that call returns, the target passed in is kept.
                    try
                    {
                        obj = m_deserializer(src, obj);
                    }
                    catch (Exception ex)
                    {
                        Assert.Throw("Exception happened when deserializing '" + obj.GetType() + "' from '" + src.GetType() + "' '" + src + "' for object '" + obj + "'. Exception: " + ex);
                    }
                }
                else
                {
                    // Without delegates the node is read as a dictionary of member names; members
                    // whose names are missing keep their current values, and names in the node
                    // that match no member are ignored.
                    IDictionary data = src as IDictionary;
                    using (DdMonitor.Lock(m_fields))
                    {
                        foreach (var f in m_fields)
                        {
                            if (!data.Contains(f.Key.Name))
                            {
                                continue;
                            }
                            object value = data[f.Key.Name];
                            // The current value is passed down so nested objects and collections
                            // are filled in place rather than recreated; a null one is created first.
                            var currentValue = f.Key.GetValue(obj);
                            // A null member gets a fresh instance of its declared type, not a
                            // subtype, so that type must be something
                            // SerializationHelpers.CreateInstance can build.
                            object objDeserialized = f.Value.Deserialize(value, currentValue ?? SerializationHelpers.CreateInstance(f.Key.DataType));
                            // Writes back only when the result differs, which saves reflection
                            // setters for unchanged values.
                            if (!Equals(currentValue, objDeserialized))
                            {
                                // A list filled in place comes back as the same instance and
                                // passes the Equals check untouched, while an array is always a
                                // new instance and is written back.
                                try
                                {
                                    f.Key.SetValue(obj, objDeserialized);
                                }
                                catch (Exception ex)
                                {
                                    Assert.Throw("Exception happened when set value '" + objDeserialized + "' in field '" + f.Key.Name + "' for object '" + obj + "'. Exception: " + ex.Message);
                                }
                            }
                        }
                    }
                }

                // Runs after all members are set, for delegate and member-based plans alike;
                // nested objects finish deserializing first, so their callbacks run before the
                // parent's.
                IDeserializationCallback callback = obj as IDeserializationCallback;
                if (callback != null)
                {
                    callback.OnDeserialization(null);
                }

                return obj;
            }
        };

        /// <summary>
        /// Shared by all threads; the lock on m_cache guards lookups and serializes building new
        /// plans, and m_cacheSyncObject guards each write.
        /// </summary>
        private SMDictionary<Type, SerializationInfo> m_cache = new SMDictionary<Type, SerializationInfo>();
        private object m_cacheSyncObject = new object();

        // init data 
        protected override void Init()
        {
            base.Init();
        }

        /// <summary>
        /// Returns the cached plan or builds one. It is cached before it is filled so that
        /// recursive and self-referencing types end on the cache hit instead of recursing forever;
        /// the lookup takes the building lock, so another thread waits until the plan is filled.
        /// </summary>
        private SerializationInfo GetSerializationInfo(Type type)
        {
            SerializationInfo si = null;
            using (DdMonitor.Lock(m_cache))
            {
                if (m_cache.TryGetValue(type, out si))
                {
                    return si;
                }
            }

            using (DdMonitor.Lock(m_cache))
            {
                si = new SerializationInfo(type);
                using (DdMonitor.Lock(m_cacheSyncObject))
                {
                    m_cache[type] = si;
                }
                // Only this thread's own recursion sees this entry while its fields are still
                // being added; the per-plan m_fields lock guards them as well.
                si = FillSerializationInfo(si);
            }

            // Null when FillSerializationInfo gave up on an element, key or value type that failed
            // IsSerializableType.
            return si;
        }

        /// <summary>
        /// Chooses the plan's shape from the type, testing in order arrays, generic lists, generic
        /// dictionaries, the fixed leaf types, enums and finally any other type by its marked
        /// members; the first match wins, so an array of enums takes the array branch and uses the
        /// enum plan for its elements. Collection branches fetch their element plans before setting
        /// delegates, and the method returns null after Assert.Throw when such a type fails
        /// IsSerializableType.
        /// </summary>
        private SerializationInfo FillSerializationInfo(SerializationInfo serializationInfo)
        {
            Type type = serializationInfo.m_type;
            if (type == null)
            {
                throw new NullReferenceException("Type is null.");
            }

            if (type.IsArray)
            {
                // The element plan is fetched once and captured by both closures, so every element
                // of every array of this type uses the same plan.
                Type elemType = type.GetElementType();
                if (!SerializationHelpers.IsSerializableType(elemType))
                {
                    Assert.Throw("TODO: need to remove this check!? " + elemType);
                    return null;
                }
                SerializationInfo elementSI = GetSerializationInfo(elemType);
                serializationInfo.m_deserializer = (data, obj) =>
                {
                    IList dataList = (IList)data;
                    int count = dataList.Count;
                    // A new array of the node's length replaces the target whatever its old
                    // length: a node with three items gives a length-3 array even when the target
                    // was empty.
                    obj = Activator.CreateInstance(obj.GetType(), new object[] { count });
                    Array objList = (Array)obj;
                    for (int i = 0; i < count; ++i)
                    {
                        // Each element starts from a fresh instance of the declared element type,
                        // so elements are never filled in place and runtime subtypes are not
                        // recreated; for int[] from [1, 2], each slot starts at 0 and the int plan
                        // converts 1 and 2.
                        object elemObj = SerializationHelpers.CreateInstance(elementSI.m_type);
                        elemObj = elementSI.Deserialize(dataList[i], elemObj);
                        objList.SetValue(elemObj, i);
                    }

                    return obj;
                };

                serializationInfo.m_serializer = (obj) =>
                {
                    IList list = new ArrayList();
                    // Arrays implement IList, so this loop serves them; a null element becomes a
                    // null node.
                    IList objectList = (IList)obj;
                    foreach (var o in objectList)
                    {
                        var elemObj = elementSI.Serialize(o);
                        list.Add(elemObj);
                    }
                    return list;
                };
            }
            else if (type.IsGenericList())
            {
                Type elemType = type.GetGenericArguments()[0];
                if (!SerializationHelpers.IsSerializableType(elemType))
                {
                    Assert.Throw("TODO: need to remove this check!? " + elemType);
                    return null;
                }
                SerializationInfo elementSI = GetSerializationInfo(elemType);
                serializationInfo.m_deserializer = (data, obj) =>
                {
                    IList dataList = (IList)data;
                    int fieldsCount = dataList.Count;
                    // The target list is cleared and refilled, so earlier items are discarded
                    // rather than merged, the same list instance is returned, and an empty node
                    // leaves the list empty.
                    IList objList = (IList)obj;
                    objList.Clear();
                    foreach (var elemData in dataList)
                    {
                        object elemObj = SerializationHelpers.CreateInstance(elementSI.m_type);
                        elemObj = elementSI.Deserialize(elemData, elemObj);
                        objList.Add(elemObj);
                    }

                    return obj;
                };
                serializationInfo.m_serializer = (obj) =>
                {
                    IList list = new ArrayList();
                    IList objectList = (IList)obj;
                    foreach (var o in objectList)
                    {
                        var elemObj = elementSI.Serialize(o);
                        list.Add(elemObj);
                    }
                    return list;
                };
            }
            else if (type.IsGenericDictionary())
            {
                Type keyType = type.GetGenericArguments()[0];
                Type valueType = type.GetGenericArguments()[1];
                if (!SerializationHelpers.IsSerializableType(keyType))
                {
                    Assert.Throw("TODO: need to remove this check!? " + keyType);
                    return null;
                }
                if (!SerializationHelpers.IsSerializableType(valueType))
                {
                    Assert.Throw("TODO: need to remove this check!? " + valueType);
                    return null;
                }
                SerializationInfo keySI = GetSerializationInfo(keyType);
                SerializationInfo valueSI = GetSerializationInfo(valueType);
                serializationInfo.m_deserializer = (data, obj) =>
                {
                    IDictionary dataDic = (IDictionary)data;
                    int count = dataDic.Count;
                    IDictionary objDic = (IDictionary)obj;
                    objDic.Clear();
                    // Each key and value is rebuilt through its own plan: a string key "5" in the
                    // node becomes 5 for an int key type through Convert.ToInt32, and two node
                    // keys that convert to the same key make Add throw.
                    foreach (DictionaryEntry elemData in dataDic)
                    {
                        object elemKeyObj = SerializationHelpers.CreateInstance(keySI.m_type);
                        elemKeyObj = keySI.Deserialize(elemData.Key, elemKeyObj);
                        object elemValueObj = SerializationHelpers.CreateInstance(valueSI.m_type);
                        elemValueObj = valueSI.Deserialize(elemData.Value, elemValueObj);
                        objDic.Add(elemKeyObj, elemValueObj);
                    }

                    return obj;
                };
                serializationInfo.m_serializer = (obj) =>
                {
                    // Keys are serialized as well, so enum keys become their names and DateTime
                    // keys become tick counts.
                    IDictionary dic = new Hashtable();
                    IDictionary objDic = (IDictionary)obj;
                    foreach (DictionaryEntry elem in objDic)
                    {
                        var elemKeyObj = keySI.Serialize(elem.Key);
                        var elemValueObj = valueSI.Serialize(elem.Value);
                        dic.Add(elemKeyObj, elemValueObj);
                    }
                    return dic;
                };
            }
            else if (type == typeof(short))
            {
                // Numbers are written unchanged and read through Convert with the invariant
                // culture, which accepts any boxed number or numeric text; a double 2.5 read as
                // short rounds to 2, and an out-of-range value throws OverflowException.
                serializationInfo.m_deserializer = (data, obj) => Convert.ToInt16(data, NumberFormatInfo.InvariantInfo);
                serializationInfo.m_serializer = (obj) => obj;
            }
            else if (type == typeof(ushort))
            {
                serializationInfo.m_deserializer = (data, obj) => Convert.ToUInt16(data, NumberFormatInfo.InvariantInfo);
                serializationInfo.m_serializer = (obj) => obj;
            }
            else if (type == typeof(int))
            {
                serializationInfo.m_deserializer = (data, obj) => Convert.ToInt32(data, NumberFormatInfo.InvariantInfo);
                serializationInfo.m_serializer = (obj) => obj;
            }
            else if (type == typeof(uint))
            {
                serializationInfo.m_deserializer = (data, obj) => Convert.ToUInt32(data, NumberFormatInfo.InvariantInfo);
                serializationInfo.m_serializer = (obj) => obj;
            }
            else if (type == typeof(long))
            {
                serializationInfo.m_deserializer = (data, obj) => Convert.ToInt64(data, NumberFormatInfo.InvariantInfo);
                serializationInfo.m_serializer = (obj) => obj;
            }
            else if (type == typeof(ulong))
            {
                serializationInfo.m_deserializer = (data, obj) => Convert.ToUInt64(data, NumberFormatInfo.InvariantInfo);
                serializationInfo.m_serializer = (obj) => obj;
            }
            else if (type == typeof(float))
            {
                serializationInfo.m_deserializer = (data, obj) => Convert.ToSingle(data, NumberFormatInfo.InvariantInfo);
                serializationInfo.m_serializer = (obj) => obj;
            }
            else if (type == typeof(double))
            {
                serializationInfo.m_deserializer = (data, obj) => Convert.ToDouble(data, NumberFormatInfo.InvariantInfo);
                serializationInfo.m_serializer = (obj) => obj;
            }
            else if (type == typeof(decimal))
            {
                serializationInfo.m_deserializer = (data, obj) => Convert.ToDecimal(data, NumberFormatInfo.InvariantInfo);
                // Decimal is written as invariant text, so 1.5m becomes "1.5", and
                // Convert.ToDecimal parses that text back with the same culture.
                serializationInfo.m_serializer = (obj) => ((decimal)obj).ToString(NumberFormatInfo.InvariantInfo);
            }
            else if (type == typeof(string))
            {
                // No conversion in either direction: the parsed node is returned as it is.
                serializationInfo.m_deserializer = (data, obj) => data;
                serializationInfo.m_serializer = (obj) => obj;
            }
            else if (type == typeof(bool))
            {
                // Also passed through unconverted, so a bool member given the text "true" receives
                // a string, and the SetValue call fails and is reported.
                serializationInfo.m_deserializer = (data, obj) => data;
                serializationInfo.m_serializer = (obj) => obj;
            }
            else if (type == typeof(Vector2i))
            {
                // Passed through to the JSON layer, which writes it as {X, Y}; read back from that.
                serializationInfo.m_deserializer = (data, obj) => new Vector2i(Convert.ToInt32(((IDictionary)data)["X"]), Convert.ToInt32(((IDictionary)data)["Y"]));
                serializationInfo.m_serializer = (obj) => obj;
            }
            else if (type == typeof(Vector2f))
            {
                // Sets X and Y on the cast target from the node's X and Y entries and returns it;
                // the serializer builds the same two-key Hashtable.
                serializationInfo.m_deserializer = (data, obj) =>
                {
                    Vector2f vec = (Vector2f)obj;
                    IDictionary dic = (IDictionary)data;
                    vec.X = dic.GetSingle("X");
                    vec.Y = dic.GetSingle("Y");
                    return vec;
                };
                serializationInfo.m_serializer = (obj) =>
                {
                    Vector2f vec = (Vector2f)obj;
                    IDictionary dic = new Hashtable();
                    dic.Add("X", vec.X);
                    dic.Add("Y", vec.Y);
                    return dic;
                };
            }
            else if (type == typeof(Vector3f))
            {
                // Same scheme as Vector2f with a third Z entry.
                serializationInfo.m_deserializer = (data, obj) =>
                {
                    Vector3f vec = (Vector3f)obj;
                    IDictionary dic = (IDictionary)data;
                    vec.X = dic.GetSingle("X");
                    vec.Y = dic.GetSingle("Y");
                    vec.Z = dic.GetSingle("Z");
                    return vec;
                };
                serializationInfo.m_serializer = (obj) =>
                {
                    Vector3f vec = (Vector3f)obj;
                    IDictionary dic = new Hashtable();
                    dic.Add("X", vec.X);
                    dic.Add("Y", vec.Y);
                    dic.Add("Z", vec.Z);
                    return dic;
                };
            }
            else if (type == typeof(DateTime))
            {
                // Accepts text made of digits as a tick count, other text as a date parsed with
                // the invariant culture, or a long or int tick count; any other node, such as a
                // double, leaves ticks at 0. The result is always marked Utc without conversion,
                // so parsed text is taken as UTC clock time.
                serializationInfo.m_deserializer = (data, obj) =>
                {
                    long ticks = 0;
                    if (data is string)
                    {
                        string dataStr = (string)data;
                        if (!long.TryParse(dataStr, out ticks))
                        {
                            ticks = DateTime.Parse(dataStr, DateTimeFormatInfo.InvariantInfo).Ticks;
                        }                        
                    }
                    else if (data is long)
                    {
                        ticks = (long)data;
                    }
                    else if (data is int)
                    {
                        ticks = (int)data;
                    }
                    return new DateTime(ticks, DateTimeKind.Utc);
                };
                // Converted to UTC before taking Ticks, so a local time is shifted and an
                // Unspecified one is treated as local by ToUniversalTime; the node is a long tick
                // count.
                serializationInfo.m_serializer = (obj) =>
                {
                    DateTime dt = (DateTime)obj;
                    dt = dt.ToUniversalTime();
                    return dt.Ticks;
                };
            }
            else if (type.IsEnum())
            {
                // Written by name through ToString and read with Enum.Parse on the target's type,
                // which also accepts a numeric node: 3 becomes "3" and then the value 3, defined
                // or not; names are matched case-sensitively.
                serializationInfo.m_deserializer = (data, obj) => Enum.Parse(obj.GetType(), data.ToString());
                serializationInfo.m_serializer = (obj) => obj.ToString();
            }
            else
            {
                // Walks from the type up through its bases, stopping before object, with
                // DeclaredOnly at each level so every member is visited once at its declaring
                // type; this is how private fields of base classes are found, which GetFields on
                // the derived type would not return.
                for (; type != null && type != typeof(object); type = type.BaseType())
                {
                    FieldInfo[] fis = type.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                    foreach (FieldInfo fi in fis)
                    {
                        // Only members carrying SerializeField take part; a non-empty FieldName on
                        // the attribute becomes the member's key in place of its own name.
                        object[] attributes = fi.GetCustomAttributes(typeof(SerializeField), true);
                        if (attributes.Count() == 0)
                        {
                            continue;
                        }
                        SerializeField attr = (SerializeField)attributes.First();

                        if (!SerializationHelpers.IsSerializableType(fi.FieldType))
                        {
                            Assert.Throw("Type " + fi.FieldType + " not serializable!");
                            continue;
                        }

                        // The member's plan is fetched before the member is added, so a member of
                        // the type being built, as in a linked node, receives the same cached
                        // plan.
                        SerializationInfo fieldSI = GetSerializationInfo(fi.FieldType);
                        using (DdMonitor.Lock(serializationInfo.m_fields))
                        {
                            serializationInfo.m_fields.Add(new FieldAccessor(fi, string.IsNullOrEmpty(attr.FieldName) ? fi.Name : attr.FieldName), fieldSI);
                        }
                    }

                    PropertyInfo[] pis = type.GetProperties(BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                    foreach (PropertyInfo pi in pis)
                    {
                        object[] attributes = pi.GetCustomAttributes(typeof(SerializeField), true);
                        if (attributes.Count() == 0)
                        {
                            continue;
                        }
                        SerializeField attr = (SerializeField)attributes.First();

                        // Properties need both a getter and a setter, public or not; one lacking
                        // either is reported and skipped.
                        if (pi.GetGetMethod(true) == null)
                        {
                            Assert.Throw("SerializeField-attribute require get-accessors! " + type + "." + pi.Name);
                            continue;
                        }
                        if (pi.GetSetMethod(true) == null)
                        {
                            Assert.Throw("Not ReadOnly SerializeField-attribute require set-accessors! " + type + "." + pi.Name);
                            continue;
                        }

                        if (!SerializationHelpers.IsSerializableType(pi.PropertyType))
                        {
                            Assert.Throw("Type " + pi.PropertyType + " not serializable!");
                            continue;
                        }

                        SerializationInfo propertySI = GetSerializationInfo(pi.PropertyType);
                        using (DdMonitor.Lock(serializationInfo.m_fields))
                        {
                            serializationInfo.m_fields.Add(new PropertyAccessor(pi, string.IsNullOrEmpty(attr.FieldName) ? pi.Name : attr.FieldName), propertySI);
                        }
                    }
                }
            }

            return serializationInfo;
        }

        /// <summary>
        /// Writes the JSON as UTF-8 at the stream's current position; the stream is neither flushed
        /// nor closed here.
        /// </summary>
        public void Serialize(object objSrc, Stream stream)
        {
            string json = Serialize(objSrc);
            byte[] buffer = json.ToBytesFromUTF8();
            stream.Write(buffer, 0, buffer.Length);
        }

        /// <summary>
        /// objSrc must not be null, since its runtime type picks the plan; the tree the plan
        /// returns is turned into text by ToJson.
        /// </summary>
        public string Serialize(object objSrc)
        {
            SerializationInfo si = GetSerializationInfo(objSrc.GetType());
            object obj = si.Serialize(objSrc);
            return obj.ToJson();
        }

        /// <summary>
        /// The stream must support Length and Position; ReadExactly throws EndOfStreamException
        /// when fewer bytes arrive than Length promised.
        /// </summary>
        public object Deserialize(object objDest, Stream stream)
        {
            // Reads the rest of the stream from its current position.
            byte[] buffer = new byte[stream.Length - stream.Position];
            stream.ReadExactly(buffer, 0, buffer.Length);
            string json = buffer.ToUTF8String();
            return Deserialize(objDest, json);
        }

        /// <summary>
        /// Parses the text into the same tree form Serialize produces and then fills objDest from
        /// it. An argument typed statically as string lands here, while a string typed as object
        /// goes to the next overload and is treated as an already parsed node.
        /// </summary>
        public object Deserialize(object objDest, string json)
        {
            object jsonParsedObj = json.ToObjectFromJson();
            return Deserialize(objDest, jsonParsedObj);
        }

        /// <summary>
        /// Returns the filled object, which callers must use, because an array or boxed value
        /// target comes back as a new instance; a null node returns null.
        /// </summary>
        public object Deserialize(object objDest, object parsedJsonObj)
        {
            SerializationInfo si = GetSerializationInfo(objDest.GetType());
            objDest = si.Deserialize(parsedJsonObj, objDest);
            return objDest;
        }
    }
}
