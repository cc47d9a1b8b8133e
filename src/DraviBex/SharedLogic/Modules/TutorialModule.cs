using System;
using S;

namespace DraviBex.SharedLogic.Modules
{
	/// <summary>
	/// Tutorial progress kept as bits in the state, one bit per flag value (bit 1 &lt;&lt; value):
	/// TutorialSteps for TutorialFlags, LearnedActions for TutorialActionFlags and
	/// MetaTutorialNewPlayersFlags for the meta tutorial of new players.
	/// </summary>
	public class TutorialModule
	{
		readonly SharedLogicCore _sharedLogicCore;

		public Action<TutorialActionFlags> OnActionLearned = (action) => { };

		public TutorialModule(SharedLogicCore sharedLogicCore)
		{
			_sharedLogicCore = sharedLogicCore;
		}

		internal void SetTutorialInfoPassed(TutorialFlags step)
		{
			_sharedLogicCore.State.TutorialSteps |= 1 << (int)step;
		}

		internal void SetActionLearned(TutorialActionFlags action)
		{
			_sharedLogicCore.State.LearnedActions |= 1 << (int)action;
			OnActionLearned(action);
		}

		public bool IsAllActionLearned
		{
			get
			{
				foreach (TutorialActionFlags action in Enum.GetValues(typeof(TutorialActionFlags)))
				{
					if ((_sharedLogicCore.State.LearnedActions & (1 << (int)action)) == 0)
					{
						return false;
					}
				}
				return true;
			}
		}

		public bool IsMetaTutorialStepPassed(MetaTutorialNewPlayersFlags step)
		{
			return (_sharedLogicCore.State.MetaTutorialNewPlayersFlags & (1 << (int)step)) != 0;
		}

		internal void SetMetaTutorialStepPassed(MetaTutorialNewPlayersFlags step)
		{
			_sharedLogicCore.State.MetaTutorialNewPlayersFlags |= 1 << (int)step;
		}

		internal void SetMetaTutorialStepUnPassed(MetaTutorialNewPlayersFlags step)
		{
			_sharedLogicCore.State.MetaTutorialNewPlayersFlags &= ~(1 << (int)step);
		}
	}
}
