/*
 * Base class for bindable objects: it raises PropertyChanged for a given property name and sends
 * any exception thrown by a subscriber to the inherited Error method instead of letting it escape.
 */
using BrimeVik.Core;
using BrimeVik.Service.Annotations;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;


namespace BrimeVik.UI.Entities
{
    public class ObservableObject:LogObject, INotifyPropertyChanged
    {
        #region 事件
        public event PropertyChangedEventHandler PropertyChanged;
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged(string propertyName)
        {
            try
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
            catch (Exception ex)
            {
                // A failing handler does not stop the setter that called this, but subscribers
                // after the failing one in the invocation list are not invoked.
                Error(ex);
            }
        }
        #endregion
    }
}
