using System;

namespace BRITEVEX.Core.Serialization
{
	/// <summary>
	/// Reads and writes one serialized member, a field or a property, under its serialized name.
	/// </summary>
	public interface IAccessor
	{
		object GetValue(object obj);

		void SetValue(object obj, object value);

		string Name { get; }

		System.Reflection.MemberInfo MemberInfo { get; }

		Type DataType { get; }
	}
}
