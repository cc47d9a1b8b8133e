/*
 * Exception carrying only a message, and the debugger steps over its constructor.
 */
using System;

namespace BRITEVEX.Core
{
    public class AssertException : Exception
    {
        [System.Diagnostics.DebuggerStepThrough()]
        public AssertException(String message) : base( message )
        {
        }
    }
}
