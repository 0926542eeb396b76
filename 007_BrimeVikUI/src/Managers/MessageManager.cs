/*
 * Publishes pop-up messages: Show wraps the text and its kind in a PopupMessageModel and raises
 * NewMessage on the shared instance.
 */
using System;
using BrimeVik.UI.Events;
using BrimeVik.UI.Models;

namespace BrimeVik.UI.Managers
{
    /// <summary>
    /// Hands new pop-up messages to whoever shows them (PopupMessageViewModel).
    /// </summary>
    public class MessageManager
    {
        public static MessageManager Manager { get; } = new MessageManager();

        public event EventHandler<NewMessageEventArgs> NewMessage;

        public void Show(string message, MessageType type = MessageType.Info)
        {
            // With no subscriber the message is dropped.
            NewMessage?.Invoke(this, new NewMessageEventArgs(new PopupMessageModel { Message = message, Type = type }));
        }
    }
}
