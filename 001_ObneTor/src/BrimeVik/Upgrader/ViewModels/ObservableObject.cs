/*
 * Base for view models that tell bound listeners when a named property changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BrimeVik.Upgrader.ViewModels {
  class ObservableObject : INotifyPropertyChanged {
    public event PropertyChangedEventHandler PropertyChanged;
    protected virtual void OnPropertyChanged(string propertyName) {
      try {
        // Does nothing with no subscribers; any exception a handler throws is caught and
        // discarded.
        this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
      } catch (Exception) { }
    }
  }
}
