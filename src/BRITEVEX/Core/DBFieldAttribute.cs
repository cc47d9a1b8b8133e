/*
 * Marks a member or type with a database column name, a column type and two flags, key and serial.
 * All four are set once, through the constructor.
 */
using System;

namespace BRITEVEX.Core
{
	[AttributeUsage(AttributeTargets.All)]
	public class DBFieldAttribute : Attribute
	{
		public DBFieldAttribute(string fieldName, DBType fieldType, bool isKey = false, bool isSerial = false)
		{
			FieldName = fieldName;
			FieldType = fieldType;
			IsKey = isKey;
			IsSerial = isSerial;
		}

		public string FieldName { get; private set; }

		public DBType FieldType { get; private set; }

		public bool IsKey { get; private set; }

		public bool IsSerial { get; private set; }
	}
}
