// Part of the PresentationFramework stand-in: the version the callers bind to.
[assembly: System.Reflection.AssemblyVersion("4.0.0.0")]
