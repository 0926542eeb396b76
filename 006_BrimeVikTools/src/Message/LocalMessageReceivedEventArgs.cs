namespace BrimeVik.Tools.Message
{
    /// <summary>
    /// Event arguments for local message receive. (message come from application of user, also means a message that come across local device).
    /// </summary>
    public class LocalMessageReceivedEventArgs : UserMessageReceivedEventArgs
    {
        /// <summary>
        /// Local application id to commit this message. So local application can identify whether received itself's message.
        /// </summary>
        public string ClientId { get; } 

        /// <summary>
        /// The client id lets a local application recognise messages it sent itself.
        /// </summary>
        public LocalMessageReceivedEventArgs(string clientId, string userId, string message) 
            : base(userId, message)
        {
            // Null values are stored as they are, without any check.
            ClientId = clientId;
        }

    }
}
