/*
 * Named flag tests over a DBQueryType mask, each passing to HasFlag, plus exact-value checks for
 * None and Any.
 */
namespace BRITEVEX.Core
{
	public static class QueryTypeExt
	{
		#region Query type checks
		public static bool IsNone(this DBQueryType _this)
		{
			return _this == DBQueryType.None;
		}

		public static bool IsAny(this DBQueryType _this)
		{
			// This is exact equality, not a bit test, so only the value Any itself matches.
			return _this == DBQueryType.Any;
		}

		public static bool HasFlag(this DBQueryType _this, DBQueryType flag)
		{
			// True only when every bit of flag is set in _this. For example, 0b0110 tested for
			// 0b0010 matches, but tested for 0b1010 it does not. A zero flag always matches.
			return (_this & flag) == flag;
		}

		public static bool HasDeleteAll(this DBQueryType _this)
		{
			return _this.HasFlag(DBQueryType.DeleteAll);
		}

		public static bool HasDeleteByKey(this DBQueryType _this)
		{
			return _this.HasFlag(DBQueryType.DeleteByKey);
		}

		public static bool HasInsert(this DBQueryType _this)
		{
			return _this.HasFlag(DBQueryType.Insert);
		}

		public static bool HasSelectAll(this DBQueryType _this)
		{
			return _this.HasFlag(DBQueryType.SelectAll);
		}

		public static bool HasSelectSingleByKey(this DBQueryType _this)
		{
			return _this.HasFlag(DBQueryType.SelectAllByKey);
		}

		public static bool HasUpdateSingleByKey(this DBQueryType _this)
		{
			return _this.HasFlag(DBQueryType.UpdateSingleByKey);
		}

		public static bool HasMultipleInsert(this DBQueryType _this)
		{
			return _this.HasFlag(DBQueryType.MultipleInsert);
		}

		public static bool HasMultipleUpdateByKey(this DBQueryType _this)
		{
			return _this.HasFlag(DBQueryType.MultipleUpdateByKey);
		}
		#endregion
	}
}
