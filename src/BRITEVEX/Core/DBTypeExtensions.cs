/*
 * Bit tests on DBType values. Bytea counts as an array even without the Array flag.
 */
using System;

namespace BRITEVEX.Core
{
	public static class DBTypeExtensions
	{
		#region Array
		public static bool IsArray(this DBType _this)
		{
			return IsGenericArray(_this) || _this == DBType.Bytea;
		}

		public static bool IsGenericArray(this DBType _this)
		{
			return (_this & DBType.Array) != 0;
		}

		public static DBType GetGenericArrayType(this DBType _this)
		{
			// Masking with int.MaxValue clears only the top bit of the 32-bit value.
			return _this & (DBType)int.MaxValue;
		}
		#endregion
	}
}
