/*
 * Supplies a WPF value converter chosen by the Type passed in.
 */
using System;
using System.Windows.Data;

namespace BrimeVik.UI.Interfaces
{
    public interface IBrimeVikConverterFactory
    {
        IValueConverter GetConverter(Type type);
    }
}
