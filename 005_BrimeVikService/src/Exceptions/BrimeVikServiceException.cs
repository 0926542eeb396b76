/*
 * Base for service-reported errors. Code holds the server's error code, and ToString prints it on
 * its own line before the usual exception text.
 */
using System;

namespace BrimeVik.Service.Exceptions
{
    public abstract class BrimeVikServiceException : Exception
    {
        public string Code { get; internal set; }

        protected BrimeVikServiceException(string message) : base(message)
        {
        }

        public override string ToString()
        {
            return Code + "\n" + base.ToString();
        }
    }
}
