using System;
using System.Windows.Threading;
using BrimeVik.UI.Entities;
using BrimeVik.UI.Interfaces;

namespace BrimeVik.UI.ViewModels
{
    /// <summary>
    /// Base of the view models: the view it serves (typed dynamically so that each view model
    /// reaches its own view's members), the view's dispatcher and the lifecycle callbacks.
    /// </summary>
    public abstract class BaseViewModel : ObservableObject, IViewModel
    {
        public dynamic View { get; set; }

        IView IViewModel.View
        {
            get { return View; }
            set { View = value; }
        }

        public Dispatcher Dispatcher { get; set; }

        public void SetProperty(string propertyName, object value)
        {
            var property = GetType().GetProperty(propertyName);
            property?.SetValue(this, value == null || property.PropertyType.IsInstanceOfType(value) ? value : Convert.ChangeType(value, property.PropertyType));
        }

        /// <summary>
        /// Runs the action now when there is no dispatcher or this is its thread, else on it.
        /// </summary>
        public void TryInvoke(Action action)
        {
            if (Dispatcher == null || Dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                Dispatcher.Invoke(action);
            }
        }

        public virtual void OnInitialized()
        {
        }

        public virtual void OnLoaded()
        {
        }

        public virtual void OnUnloaded()
        {
        }

        public virtual void Refresh()
        {
        }
    }
}
