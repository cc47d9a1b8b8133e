using System.Threading;

namespace BRITEVEX.Core
{
	/// <summary>
	/// FakeSynchronizationContext.
	/// </summary>
	public sealed class FakeSynchronizationContext : SynchronizationContext
	{
		#region Overridden methods
		/// <summary>
		/// Override Post.
		/// </summary>
		/// <param name="d">Your d.</param>
		/// <param name="state">Your state.</param>
		public override void Post(SendOrPostCallback d, object state)
		{
			// Runs the callback at once on the calling thread, exactly like Send, so nothing is
			// queued.
			d(state);
		}

		/// <summary>
		/// Override Send.
		/// </summary>
		/// <param name="d">Your d.</param>
		/// <param name="state">Your state.</param>
		public override void Send(SendOrPostCallback d, object state)
		{
			d(state);
		}
		#endregion
	}
}
