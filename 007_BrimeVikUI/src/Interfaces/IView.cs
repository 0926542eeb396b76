/*
 * The view side of a view and view-model pair: the lifecycle events, data context and dispatcher a
 * view model needs from a WPF view.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace BrimeVik.UI.Interfaces
{
    public interface IView
    {
        event EventHandler Initialized;
        event RoutedEventHandler Loaded;
        event RoutedEventHandler Unloaded;

        object DataContext { get; set; }
        Dispatcher Dispatcher { get; }
    }
}
