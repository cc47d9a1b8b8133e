/*
 * Lets JsonSerializator treat a marked property like a field through IAccessor, pairing the
 * PropertyInfo with the key it is serialized under. Reads go through the getter, public or not,
 * and writes go through PropertyInfo.SetValue.
 */
using System;
using System.Linq;
using System.Reflection;

namespace BRITEVEX.Core.Serialization
{
    public class PropertyAccessor : IAccessor
    {
        private PropertyInfo m_pi;
        private string m_name;

        public PropertyAccessor(PropertyInfo pi, string name)
        {
            m_pi = pi;
            m_name = name;
        }

        public object GetValue(object obj)
        {
            return m_pi.GetGetMethod(true).Invoke(obj, null);
        }

        public void SetValue(object obj, object value)
        {
            m_pi.SetValue(obj, value, null);
        }

        public string Name
        {
            get { return m_name; }
        }

        public MemberInfo MemberInfo
        {
            get { return m_pi; }
        }

        public Type DataType
        {
            get { return m_pi.PropertyType; }
        }

        /// <summary>
        /// Diagnostic text naming the accessor kind, the declaring type, the member and its data
        /// type.
        /// </summary>
        public override string ToString()
        {
            return string.Concat(GetType().Name, " for ", MemberInfo.DeclaringType, " ", MemberInfo.Name, " (", DataType, ")");
        }
    }
}
