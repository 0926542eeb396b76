// Lets the tests and the example command (the host's part) reach the add-in's internal classes.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("CreateBricksExample")]
