using DraviBex.NoUnityUtils.Log;
using DraviBex.SharedLogic.Defs;
using S;

namespace DraviBex.SharedLogic
{
	/// <summary>
	/// The game rules over one player's state: holds the state, the definitions, the settings parsed
	/// from them and the modules that change the state.
	/// </summary>
	public partial class SharedLogicCore
	{
		public SportsmanState State { get; private set; }

		public Definitions Defs { get; private set; }

		public ConstantSettings ConstantSettings { get; private set; }

		public SharedLogicContext Context { get; private set; }

		public SharedLogicCore(SportsmanState state, Definitions defs)
		{
			State = state;
			Defs = defs;
			// Parsed from Defs.SettingsDictionary, so Defs is set first.
			ConstantSettings = new ConstantSettings(this);
			Context = new SharedLogicContext(this);
		}

		public void Log(string message)
		{
			LogProvider.OnEventLog(message);
		}
	}
}
