/*
 * Event data carrying one PopupMessageModel, fixed at construction and read-only afterward.
 */
using BrimeVik.UI.Events;
using BrimeVik.UI.Models;
using System;

namespace BrimeVik.UI.Events
{
    public class NewMessageEventArgs : EventArgs
    {
        public PopupMessageModel Message
        {
            get;
        }

        public NewMessageEventArgs(PopupMessageModel message)
        {
            this.Message = message;
        }
    }
}
