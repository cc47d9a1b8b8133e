/*
 * Contract that decides, from the message, layer and LogType, whether a log entry counts as
 * trapped.
 */
namespace BRITEVEX.Core
{
    public interface ILogFilter
    {
        bool IsTrapLog(object msg, string layer, LogType logType);
    }
}
