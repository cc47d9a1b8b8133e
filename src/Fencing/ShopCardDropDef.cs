/*
 * Serializable data naming a card and its quantity range.
 */
using System;

namespace Fencing
{
	[Serializable]
	public class ShopCardDropDef
	{
		public string CardId;

		public int MinQuantity;
		
		public int MaxQuanity;
	}
}
