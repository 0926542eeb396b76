using System;
using System.Windows.Data;
using BrimeVik.UI.Interfaces;

namespace BrimeVik.UI.Attributes
{
    /// <summary>
    /// How a property or field shows as a generated input: its label, prompt text, converter,
    /// validater, whether it may stay empty and whether it shows at all.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class BrimeVikInputPropertyAttribute : Attribute
    {
        public string Label { get; set; }
        public string Description { get; set; }
        public bool AllowEmpty { get; set; } = true;
        public bool Enable { get; set; } = true;
        public Type ConverterType { get; set; }
        public Type ValidaterType { get; set; }

        public IValueConverter Converter
        {
            get { return ConverterType == null ? null : (IValueConverter)Activator.CreateInstance(ConverterType); }
        }

        public IBrimeVikValueValidater Validater
        {
            get { return ValidaterType == null ? null : (IBrimeVikValueValidater)Activator.CreateInstance(ValidaterType); }
        }
    }
}
