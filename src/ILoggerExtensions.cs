/*
 * Lets an ILogger take Unity log callback arguments, mapping the level with ToSM and appending the
 * stack trace to the message on a new line.
 */
using BRITEVEX.Core;
using UnityEngine;

public static class ILoggerExtensions
{
    public static void Log(this BRITEVEX.Core.ILogger _this, string message, string stacktrace, UnityEngine.LogType type)
    {
        _this.Log(type.ToSM(), string.Empty, message + System.Environment.NewLine + stacktrace);
    }
}
