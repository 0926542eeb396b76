// The tests and the example reach the internal helpers (MepProjects, IniAccess).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("SampleExample")]
