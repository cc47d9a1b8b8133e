/*
 * Opening a style either adds a new Opened entry built from its definition or turns a Lock entry
 * into Opened; an entry that is already Opened is left as it is.
 */
using System.Linq;
using S;

namespace DraviBex.SharedLogic.Modules
{
	/// <summary>
	/// The player's fencing styles: the current one and the opened ones in State.StateStyles.
	/// </summary>
	public class StyleModule
	{
		readonly SharedLogicCore _sharedLogicCore;

		public StyleModule(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;
		}

		public string CurrentStyleId { get { return _sharedLogicCore.State.CurrentStyleId; } }

		internal void OpenStyle(string styleId)
		{
			var style = _sharedLogicCore.State.StateStyles.FirstOrDefault(x => x.Id == styleId);
			if (style == null)
			{
				// First throws when no definition carries the id, so an unknown id changes
				// nothing.
				var def = _sharedLogicCore.Defs.Styles.First(x => x.Id == styleId);
				_sharedLogicCore.State.StateStyles.Add(new ItemStyle
				{
					Id = def.Id,
					StateStyle = ItemStyleState.Opened,
					SchoolType = def.SchoolGroupId
				});
			}
			else if (style.StateStyle == ItemStyleState.Lock)
			{
				style.StateStyle = ItemStyleState.Opened;
			}
		}
	}
}
