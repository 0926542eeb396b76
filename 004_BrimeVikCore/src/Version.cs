/*
 * Parses dotted version strings into integer parts; for example, v1.0.6 gives main 1, sub 0 and
 * debug 6, while ToString returns the original text with its v.
 */
using System;
using System.Linq;

namespace BrimeVik.Core
{
    public class Version
    {
        public int DebugVersion
        {
            get
            {
                return this.Versions[2];
            }
        }

        public int MainVersion
        {
            get
            {
                return this.Versions[0];
            }
        }

        public int SubVersion
        {
            get
            {
                return this.Versions[1];
            }
        }

        private int[] Versions
        {
            get;
            set;
        }

        private string VersionString
        {
            get;
            set;
        }

        private Version(string versionString)
        {
            this.VersionString = versionString;
            // Every V or v anywhere in the string is removed before splitting. An empty or
            // non-numeric part, as in 1..2, makes Convert.ToInt32 throw.
            this.Versions = (from v in versionString.Replace("V", "").Replace("v", "").Split(new char[] { '.' })
                             select Convert.ToInt32(v)).ToArray<int>();
        }

        public static Version Parse(string versionString)
        {
            Version version;
            // Any failure, including a null string, yields null. A string with fewer than three
            // parts still parses, but reading a missing part throws.
            try
            {
                version = new Version(versionString);
            }
            catch (Exception)
            {
                version = null;
            }
            return version;
        }

        public override string ToString()
        {
            return this.VersionString;
        }
    }
}
