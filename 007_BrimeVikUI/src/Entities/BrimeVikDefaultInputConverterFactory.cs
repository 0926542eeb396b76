/*
 * Maps a value type to the IValueConverter used for text input. Each converter is built on its
 * first request and then cached per type in a concurrent dictionary, which is shared through the
 * static Factory instance. Strings get no converter (null), while int, double, long and float get
 * string converters.
 */
using BrimeVik.UI.Converters.TextConverter;
using BrimeVik.UI.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows.Data;

namespace BrimeVik.UI.Entities
{
    class BrimeVikDefaultInputConverterFactory : IBrimeVikConverterFactory
    {
        private IDictionary<Type, IValueConverter> Converters
        {
            get;
        } = new ConcurrentDictionary<Type , IValueConverter>();

        internal static BrimeVikDefaultInputConverterFactory Factory
        {
            get;
        } = new BrimeVikDefaultInputConverterFactory();

        public BrimeVikDefaultInputConverterFactory()
        {
        }

        public IValueConverter GetConverter(Type type)
        {
            if (Converters.ContainsKey(type))
            {
                return Converters[type];
            }
            IValueConverter converter;
            if (typeof(string) == type)
            {
                // The null result is cached like any other, so a later string request returns null
                // from the cache.
                converter = null;
            }
            else if (typeof(int) == type)
            {
                converter = new Int32StringConverter();
            }
            else if (typeof(double) == type)
            {
                converter = new DoubleStringConverter();
            }
            else if (typeof(long) == type)
            {
                converter = new Int64StringConverter();
            }
            else if (typeof(float) == type)
            {
                converter = new FloatStringConverter();
            }
            else
            {
                // Unsupported types are never added to the cache, so every request for one of them
                // throws again.
                throw new NotImplementedException();
            }
            Converters.Add(type , converter);
            return converter;
        }
    }
}
