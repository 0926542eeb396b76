using System;

namespace BrimeVik.Tools.Debug
{
    public static class Assert
    {
        /// <summary>
        /// Throws <see cref="ArgumentNullException"/> naming <paramref name="name"/> when the value is null.
        /// </summary>
        public static void NotNull(object value, string name)
        {
            if (value == null)
                throw new ArgumentNullException(name);
        }
    }
}
