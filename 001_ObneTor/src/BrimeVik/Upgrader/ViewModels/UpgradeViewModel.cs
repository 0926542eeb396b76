namespace BrimeVik.Upgrader.ViewModels {
  /// <summary>
  /// The data context of UpgradeWindow (its view binds nothing yet).
  /// </summary>
  class UpgradeViewModel : ObservableObject {
  }
}
