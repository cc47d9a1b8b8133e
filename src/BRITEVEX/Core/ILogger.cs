/*
 * Contract for writing a message object under a layer name and a LogType.
 */
namespace BRITEVEX.Core
{
    public interface ILogger
    {
        void Log(LogType logType, string layer, object message);
    }
}
