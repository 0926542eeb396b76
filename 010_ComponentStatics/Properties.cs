// Lets the add-in that calls this library (the example, standing in for it) and the tests reach its internal classes.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("ComponentStaticsExample")]
[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("FineDecoration")]
