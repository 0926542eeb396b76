using System.Runtime.CompilerServices;

// The tests call the keel calculators and the list helpers, which are internal.
[assembly: InternalsVisibleTo("Tests")]
