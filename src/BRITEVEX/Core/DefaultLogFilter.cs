/*
 * Reports a message as trapped when its LogType flag is missing from the enabled set.
 */
using System.Collections.Generic;

namespace BRITEVEX.Core {
	public class DefaultLogFilter : ILogFilter {


		public DefaultLogFilter() {
			EnabledLayers = new SMDictionary<string, LogType>();

			EnabledLogTypes = LogType.All;
		}



		public bool IsTrapLog(object msg, string layer, LogType logType) {
			LogType enabledLayerLogTypes;

			// A layer entry replaces the global set: with "Net" mapped to Error, a Net warning is
			// trapped even when EnabledLogTypes is All.
			if(EnabledLayers.TryGetValue(layer, out enabledLayerLogTypes)) {
				return !enabledLayerLogTypes.HasFlag(logType);
			}
			else {
				return !EnabledLogTypes.HasFlag(logType);
			}
		}
		public SMDictionary<string, LogType> EnabledLayers { get; set; }

		public LogType EnabledLogTypes { get; set; }
	}
}
