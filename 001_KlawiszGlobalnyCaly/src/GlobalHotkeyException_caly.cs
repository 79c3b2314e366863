/*
 * Exception type that only forwards a message, and optionally a wrapped cause, to the base
 * Exception.
 */
using System;

namespace KlawiszGlobalnyCaly
{
    public class GlobalHotkeyException_caly : Exception
    {
        public GlobalHotkeyException_caly(string message_caly) : base(message_caly) {}
        /// <summary>
        /// The wrapped exception becomes InnerException, so callers can still reach the original
        /// error.
        /// </summary>
        public GlobalHotkeyException_caly(string message_caly, Exception inner_caly) 
            : base(message_caly, inner_caly) {}
    }
}
