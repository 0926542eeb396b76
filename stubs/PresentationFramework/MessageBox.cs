// Stand-in for WPF's System.Windows.MessageBox (PresentationFramework is absent under Mono): the message is printed.
using System;

namespace System.Windows
{
    public enum MessageBoxResult { None = 0, OK = 1 }

    public sealed class MessageBox
    {
        public static MessageBoxResult Show(string messageBoxText, string caption)
        {
            Console.WriteLine("[MessageBox] " + caption + ": " + messageBoxText);
            return MessageBoxResult.OK;
        }
    }
}
