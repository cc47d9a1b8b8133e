/*
 * Wraps a reflection FieldInfo so the serializer can read, write and type a field through
 * IAccessor. Name is whatever the caller passed, not necessarily the field's own name.
 */
using System;

namespace BRITEVEX.Core.Serialization
{
	public class FieldAccessor : IAccessor
	{
		private System.Reflection.FieldInfo m_fi;
		private string m_name;

		public FieldAccessor(System.Reflection.FieldInfo fi, string name)
		{
			m_fi = fi;
			m_name = name;
		}

		public object GetValue(object obj)
		{
			return m_fi.GetValue(obj);
		}

		public void SetValue(object obj, object value)
		{
			m_fi.SetValue(obj, value);
		}

		public string Name
		{
			get { return m_name; }
		}

		public System.Reflection.MemberInfo MemberInfo
		{
			get { return m_fi; }
		}

		public Type DataType
		{
			get
			{
				return m_fi.FieldType;
			}
		}

		public override string ToString()
		{
			// Gives the accessor class name, the declaring type, the member name and the data type
			// in brackets.
			return GetType().Name + " for " + MemberInfo.DeclaringType + " " + MemberInfo.Name + " (" + DataType + ")";
		}
	}
}
