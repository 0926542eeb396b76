/*
 * Base class for items that can be picked. A change to IsSelected announces IsSelected and its
 * negation IsNotSelected, fires SelectionChanged and then calls the OnSelectionChanged hook.
 * SelectCommand, built in the constructor, flips the selection each time it runs.
 */
using BrimeVik.UI.Commands;
using BrimeVik.UI.Entities;
using BrimeVik.UI.Interfaces;
using System;
using System.Windows.Input;

namespace BrimeVik.UI.Entities
{
    public abstract class SelectableObject : ObservableObject, ISelectable
    {
        bool _canSelect;

        bool _isSelected;

        public bool CanSelect
        {
            get
            {
                return _canSelect;
            }
            set
            {
                _canSelect = value;
                OnPropertyChanged("CanSelect");
            }
        }

        public bool IsNotSelected
        {
            get
            {
                return !IsSelected;
            }
        }

        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // Assigning the current value does nothing, so no notification or event fires for
                // a repeated set.
                if (_isSelected != value)
                {
                    _isSelected = value;
                    OnPropertyChanged("IsSelected");
                    OnPropertyChanged("IsNotSelected");
                    SelectionChanged?.Invoke(this , EventArgs.Empty);
                    OnSelectionChanged();
                }
            }
        }

        public ICommand SelectCommand
        {
            get; protected set;
        }

        public event EventHandler SelectionChanged;

        protected SelectableObject()
        {
            SelectCommand = new DelegateCommand((a) =>
            {
                IsSelected = !IsSelected;
            });
        }
        
        /// <summary>
        /// Called after the SelectionChanged handlers have run; empty by default.
        /// </summary>
        protected virtual void OnSelectionChanged()
        {
            
        }
    }
}
