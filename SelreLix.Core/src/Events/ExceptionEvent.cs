using System;

namespace SelreLix.Core.Events
{
    /// <summary>
    /// Reports a caught exception, with an optional message and the name of the method that caught
    /// it, to whoever records errors (the Android head posts it to the crash reporter).
    /// </summary>
    public class ExceptionEvent : EventBase
    {
        public Exception Exception { get; }

        public string Message { get; }

        public string MethodName { get; }

        public ExceptionEvent(Exception exception, string message = "", string methodName = "")
        {
            Exception = exception;
            Message = message;
            MethodName = methodName;
        }
    }
}
