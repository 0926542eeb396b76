using System.Runtime.CompilerServices;

// The service's internal calls (sign-in, files, upload, ...) are made by its example and the tests.
[assembly: InternalsVisibleTo("BrimeVikServiceExample")]
[assembly: InternalsVisibleTo("Tests")]
