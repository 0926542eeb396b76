namespace BrimeVik.Upgrader {
  /// <summary>
  /// The exit codes MainWindow ends the upgrade with: Success is 0, the other outcomes are positive.
  /// </summary>
  enum Errors {
    Success = 0,
    NotNeedRevit = 1,
    NotFoundRevit = 2,
    ReplaceFiles = 3,
    RunError = 4
  }
}
