/*
 * Wraps a menu item model for binding and passes through its text and three icons. Its own Command
 * raises BeforeExecuting and then runs the model's command. CanExecute defers to the model's
 * command and is true when the model has none, in which case executing only raises the event.
 * Submenus are wrapped on first access and the list is kept.
 */
using BrimeVik.UI.Commands;
using BrimeVik.UI.Entities;
using BrimeVik.UI.Models;
using System;
using System.Windows.Input;
using System.Windows.Media;
using MenuItem = BrimeVik.UI.Models.MenuItem;
using System.Collections.Generic;
using System.Linq;

namespace BrimeVik.UI.Facades
{
    public class MenuItemFacade : ObservableObject
    {
        public MenuItemFacade(MenuItem item)
        {
            this.Model = item;
            this.Command = new DelegateCommand
            (
                (parameter) =>
                {
                    this.RaiseBeforeExecuting();
                    this.Model.Command?.Execute(parameter);
                },
                (parameter) => this.Model.Command?.CanExecute(parameter) ?? true
             );
        }

        public event EventHandler BeforeExecuting;

        public ICommand Command
        {
            get;
        }

        public ImageSource IconActive
        {
            get
            {
                return Model.IconActive;
            }
        }

        public ImageSource IconDisabled
        {
            get
            {
                return Model.IconDisabled;
            }
        }

        public ImageSource IconNormal
        {
            get
            {
                return Model.IconNormal;
            }
        }

        public List<MenuItemFacade> SubMenu
        {
            get
            {
                // Built once, so later reads return the same facade objects, and items added to
                // the model afterward do not appear. Select throws on first access if
                // Model.SubMenu is null.
                return _subMenu ?? (_subMenu = Model.SubMenu.Select((m) => new MenuItemFacade(m)).ToList());
            }
        }
        private List<MenuItemFacade> _subMenu;

        public string Text
        {
            get
            {
                return Model.Text;
            }
        }

        private MenuItem Model
        {
            get;
        }

        private void RaiseBeforeExecuting()
        {
            BeforeExecuting?.Invoke(this, EventArgs.Empty);
        }
    }
}
