using System;

namespace BrimeVik.Tools.Message
{
    /// <summary>
    /// Event generated while local or GCP message received.
    /// </summary>
    public class MessageReceivedEventArgs : EventArgs
    {
        /// <summary>
        /// Message value.
        /// </summary>
        public string Message { get; }

        /// <summary>
        /// The message text is stored unchanged.
        /// </summary>
        public MessageReceivedEventArgs(string message)
        {
            Message = message;
        }
    }
}
