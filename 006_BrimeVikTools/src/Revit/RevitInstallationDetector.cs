using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace BrimeVik.Tools.Revit
{
    public static class RevitInstallationDetector
    {
        /// <summary>
        /// Versions (years, e.g. 2019) of the Revit products registered under
        /// HKLM\SOFTWARE\Autodesk\Revit, in ascending order; none when the key is missing.
        /// </summary>
        public static IEnumerable<int> GetAllInstalledRevit()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Autodesk\Revit"))
            {
                var names = key?.GetSubKeyNames() ?? new string[0];
                return names.Select(name => Regex.Match(name, @"\b(20\d\d)\b"))
                    .Where(m => m.Success).Select(m => int.Parse(m.Value)).Distinct().OrderBy(v => v).ToList();
            }
        }
    }
}
