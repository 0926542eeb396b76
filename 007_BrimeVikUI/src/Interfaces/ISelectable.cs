/*
 * A contract for selectable items, where CanSelect gates selection and SelectionChanged reports
 * changes.
 */
using System;

namespace BrimeVik.UI.Interfaces
{
    internal interface ISelectable
    {
        event EventHandler SelectionChanged;

        bool CanSelect { get; set; }
        bool IsNotSelected { get; }
        bool IsSelected { get; set; }
    }
}
