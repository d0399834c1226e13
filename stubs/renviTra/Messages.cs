// Stand-in for the native PDF engine renviTra (not available): the engine's messages (warnings and errors)
// and where they go.
using System;

namespace renviTra
{
    public enum ErrorMessageType
    {
        Warning,
        Error,
        CriticalError,
        FatalError
    }

    public static partial class NativeMethods
    {
        private static readonly Action<int, string>[] messageHandlers = new Action<int, string>[4];

        /// <summary>Messages of this level go to the handler from now on.</summary>
        public static void SetMessageHandler(ErrorMessageType type, Action<int, string> handler)
        {
            messageHandlers[(int)type] = handler;
        }

        /// <summary>Reports a message of the engine; it is dropped while its level has no handler.</summary>
        public static void Report(ErrorMessageType type, int code, string message)
        {
            Action<int, string> handler = messageHandlers[(int)type];
            if (handler != null)
            {
                handler(code, message);
            }
        }
    }
}
