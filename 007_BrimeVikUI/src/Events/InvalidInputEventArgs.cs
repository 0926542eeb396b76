/*
 * Event data naming the BrimeVikInput that failed, plus a writable Cancelled flag that stays false
 * until a handler sets it.
 */
using BrimeVik.UI.Entities;
using System;
using System.Windows;

namespace BrimeVik.UI.Events
{
    public class InvalidInputEventArgs : System.EventArgs
    {
        internal BrimeVikInput Input
        {
            get;
        }

        public bool Cancelled
        {
            get; set;
        }

        internal InvalidInputEventArgs(BrimeVikInput input)
        {
            Input = input;
        }
    }
}
