using System;

namespace BRITEVEX.Core
{
	[Flags]
	public enum DBQueryType
	{
		None = 0,
		DeleteAll = 1 << 0,
		DeleteByKey = 1 << 1,
		Insert = 1 << 2,
		SelectAll = 1 << 3,
		SelectAllByKey = 1 << 4,
		UpdateSingleByKey = 1 << 5,
		MultipleInsert = 1 << 6,
		MultipleUpdateByKey = 1 << 7,
		Any = DeleteAll | DeleteByKey | Insert | SelectAll | SelectAllByKey | UpdateSingleByKey | MultipleInsert | MultipleUpdateByKey
	}
}
