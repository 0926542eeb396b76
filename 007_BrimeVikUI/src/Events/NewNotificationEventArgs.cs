/*
 * Event data with no payload beyond the base EventArgs.
 */
using System;

namespace BrimeVik.UI.Events
{
    public class NewNotificationEventArgs : EventArgs
    {
        public NewNotificationEventArgs()
        {
        }
    }
}
