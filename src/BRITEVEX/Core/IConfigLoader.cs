/*
 * Contract that supplies config as a string-to-string function and reports whether it was updated.
 */
using System;

namespace BRITEVEX.Core
{
	public interface IConfigLoader
	{
		Func<string, string> LoadConfig ();

		bool IsConfigUpdated ();
	}
}
