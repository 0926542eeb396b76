using System.IO;
using System.Reflection;

namespace BrimeVik.Tools.Utilities
{
    public static class AssemblyOperations
    {
        /// <summary>
        /// Folder of the program that runs (the entry assembly), else of this assembly.
        /// </summary>
        public static string GetAssemblyPath =>
            Path.GetDirectoryName((Assembly.GetEntryAssembly() ?? typeof(AssemblyOperations).Assembly).Location);
    }
}
