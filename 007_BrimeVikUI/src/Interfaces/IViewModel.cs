/*
 * A view-model contract bound to an IView, with property setting by name, dispatched actions,
 * lifecycle callbacks and refresh.
 */
using System;
using System.Windows.Threading;

namespace BrimeVik.UI.Interfaces
{
    internal interface IViewModel
    {
        IView View { get; set; }
        Dispatcher Dispatcher { get; set; }

        void SetProperty(string propertyName, object value);
        void TryInvoke(Action action);

        void OnInitialized();
        void OnLoaded();
        void OnUnloaded();
        void Refresh();
    }
}
