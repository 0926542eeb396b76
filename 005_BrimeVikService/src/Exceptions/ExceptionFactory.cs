/*
 * Singleton that turns a service error code and message into an exception. It scans this assembly
 * for a type whose BrimeVikException attribute carries the code, caches that lookup per code, and
 * falls back to UnknownException.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace BrimeVik.Service.Exceptions
{
    class ExceptionFactory
    {
        private IDictionary<string, Type> Types { get; } = new ConcurrentDictionary<string, Type>();

        private ExceptionFactory()
        {
        }

        internal Exception GenerateException(string code, string message)
        {
            Type exceptionType;
            if (Types.ContainsKey(code))
            {
                exceptionType = Types[code];
            }
            else
            {
                // Takes the first type whose attribute code matches. A miss is cached as null, so
                // each unknown code is scanned only once.
                exceptionType = Assembly.GetExecutingAssembly().GetTypes().FirstOrDefault(
                    t =>
                        t.GetCustomAttributes(typeof(BrimeVikExceptionAttribute), false)
                            .Cast<BrimeVikExceptionAttribute>()
                            .Any(attr => attr.Code.Equals(code)));
                Types.Add(code, exceptionType);
            }
            Exception ex = null;
            if (null != exceptionType)
            {
                // Looks for a constructor taking one string, public or not. If there is none, or
                // the result is not a BrimeVikServiceException, ex stays null.
                ex = exceptionType.GetConstructor(BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic,
                    null, new Type[] { typeof(string) }, null)?.Invoke(new object[] { message }) as BrimeVikServiceException;
            }
            // The fallback keeps the unmatched code on the UnknownException.
            return ex ?? new UnknownException(message) { Code = code };
        }

        internal static ExceptionFactory Factory { get; } = new ExceptionFactory();
    }
}
