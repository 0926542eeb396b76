/*
 * Window code-behind whose XAML bindings resolve against a newly created UpgradeViewModel.
 */
using System.Windows;
using BrimeVik.Upgrader.ViewModels;

namespace BrimeVik.Upgrader.Views {
  public partial class UpgradeWindow {
    public UpgradeWindow() {
      InitializeComponent();
      this.DataContext = new UpgradeViewModel();
    }
  }
}
