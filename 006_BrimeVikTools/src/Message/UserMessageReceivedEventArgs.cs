namespace BrimeVik.Tools.Message
{
    /// <summary>
    /// Event generated while local or GCP message received.
    /// </summary>
    public class UserMessageReceivedEventArgs : MessageReceivedEventArgs
    {
        /// <summary>
        /// Message sender's id.
        /// </summary>
        public string UserId { get; }

        /// <summary>
        /// Carries the id of the sender along with the message text.
        /// </summary>
        public UserMessageReceivedEventArgs(string userId, string message)
            : base(message)
        {
            // Null is allowed and is not checked.
            UserId = userId;
        }
    }
}
