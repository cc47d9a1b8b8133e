using System;

namespace BRITEVEX.Core.Serialization
{
	/// <summary>
	/// Использовать только для полей имеющих аттрибут SerializeField! (т.е. сериализуемых)
	/// Аттрибуд запрещает отображать поле в редакторе.
	/// </summary>
	public class HideInInspector : Attribute
	{
		/// <summary>
		/// No AttributeUsage is given, so the attribute can be placed on any target.
		/// </summary>
		public HideInInspector()
		{ }
	}
}
