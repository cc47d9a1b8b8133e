/*
 * Decides whether JsonSerializator can handle a type, and creates the start instances it fills.
 * IsSerializableType walks arrays, generic lists and dictionaries down to their element, key and
 * value types, and the one-argument overload rejects a collection whose element, key or value type
 * cannot be created without arguments, as CanCreateInstance judges. CreateInstance supplies the
 * empty start value for a member or element before it is filled.
 */
using System;
using BRITEVEX.Core.Serialization;

namespace BRITEVEX.Core.Serialization
{
	public abstract class SerializationHelpers
    { 
        /// <summary>
        /// Example: int[][] passes the element check, but int[] has no parameterless constructor,
        /// so the flag is set and the result is false.
        /// </summary>
        public static bool IsSerializableType(System.Type type)
        {
            bool staticArraySize = false;
            bool serializable = IsSerializableType(type, ref staticArraySize);
            if (staticArraySize)
            {
                Assert.Throw("Default constructor is required for serialization array " + type);
                serializable = false;
            }
            return serializable;
        }

        /// <summary>
        /// String and arrays have no parameterless constructor, so an empty string or array stands
        /// in as the start value.
        /// </summary>
        public static object CreateInstance(System.Type type)
        {
            if (type == typeof(string))
            {
                return "";
            }
            if (type.IsArray)
            {
                return System.Array.CreateInstance(type.GetElementType(), 0);
            }
            // Other types go through Activator, which gives the default for value types and needs
            // a public parameterless constructor for classes.
            return System.Activator.CreateInstance(type);
        }

        static bool CanCreateInstance(System.Type type)
        {
            // Attempt to get default constructor
            if (type.IsValueType() || type == typeof(string) || type.GetConstructor(TypeHelper.EmptyTypes) != null)
            {
                return true;
            }

            return false;
        }

        public static bool IsSerializableType(System.Type type, ref bool staticArraySize)
        {
            bool serializable = true;
            // The listed leaf types and enums pass directly; any type outside the array, list and
            // dictionary cases below is also treated as serializable.
            if (type == typeof(string) || type == typeof(float) || type == typeof(int)
                || type == typeof(bool) || type == typeof(System.DateTime) || type.IsEnum())
            {
                Assert.Test(!staticArraySize, "staticArraySize must be false for " + type);
            }
            else
            {
                // Nested calls get this local flag, which is then dropped, so only the element,
                // key and value types of the outermost collection are checked for a constructor,
                // while the recursion still decides serializability.
                bool tempStaticArraySize = false;
                if (type.IsArray)
                {
                    // Rank above 1, as in int[,], is rejected.
                    if (type.GetArrayRank() > 1)
                    {
                        Assert.Throw("You may use SerializeField-attribute only for fields of one-dimension array! Type is not serializable " + type);
                        serializable = false;
                    }
                    else
                    {
                        System.Type elemType = type.GetElementType();
                        serializable &= IsSerializableType(elemType, ref tempStaticArraySize);
                        if (!staticArraySize && !CanCreateInstance(elemType))
                        {
                            staticArraySize = true;
                        }
                    }
                }
                else if (TypeExtensions.IsGenericList(type))
                {
                    System.Type elemType = type.GetGenericArguments()[0];
                    serializable &= IsSerializableType(elemType, ref tempStaticArraySize);
                    if (!staticArraySize && !CanCreateInstance(elemType))
                    {
                        staticArraySize = true;
                    }
                }
                else if (TypeExtensions.IsGenericDictionary(type))
                {
                    System.Type keyType = type.GetGenericArguments()[0];
                    System.Type valueType = type.GetGenericArguments()[1];
                    serializable &= IsSerializableType(keyType, ref tempStaticArraySize) && IsSerializableType(valueType, ref tempStaticArraySize);
                    if (!staticArraySize && (!CanCreateInstance(keyType)
                        || !CanCreateInstance(valueType)))
                    {
                        staticArraySize = true;
                    }
                }
                else
                {
                    Assert.Test(!staticArraySize, "staticArraySize must be false for " + type);
                }
            }
            return serializable;
        }
    }
}
