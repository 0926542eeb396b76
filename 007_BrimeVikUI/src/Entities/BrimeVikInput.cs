/*
 * Describes one editable property or field read through reflection, and builds the WPF label and
 * text box that edit it. The static Create methods read the first BrimeVikInputPropertyAttribute
 * and return null when it disables the member. Otherwise they pass the attribute to a constructor
 * that fills label, placeholder, path, converter, validator and the empty rule, taking member
 * defaults where the attribute is missing. CreateInput shows the starting value, attaches the
 * caller's binding and keeps IsValid current while the user types.
 */
using System;
using System.Linq;
using System.Reflection;
using BrimeVik.UI.Attributes;
using System.Windows.Data;
using BrimeVik.UI.Interfaces;
using System.Windows.Controls;
using BrimeVik.UI.DependencyProperties;

namespace BrimeVik.UI.Entities
{
    class BrimeVikInput
    {
        public IValueConverter Converter
        {
            get; protected set;
        }

        public string Label
        {
            get; protected set;
        }

        public string Path
        {
            get; protected set;
        }

        public string PlaceHolder
        {
            get; protected set;
        }

        public IBrimeVikValueValidater Validater
        {
            get; protected set;
        }

        public object Value
        {
            get; protected set;
        }

        /// <summary>
        /// Set once in the constructor and true when the member has no attribute, so unattributed
        /// members accept empty text.
        /// </summary>
        bool AllowEmpty
        {
            get;
        }

        public bool IsValid
        {
            get; private set;
        }

        /// <summary>
        /// The label falls back to the member name when the attribute label is null, empty or
        /// whitespace. The converter falls back to the shared factory whenever the attribute gives
        /// none; the factory throws for types it does not handle, for example a bool property.
        /// </summary>
        protected BrimeVikInput(PropertyInfo property , object value , BrimeVikInputPropertyAttribute attribute = null)
        {
            Label = string.IsNullOrWhiteSpace(attribute?.Label) ?
                property.Name : attribute.Label;
            // A missing description becomes an empty string, so the prompt text set in CreateInput
            // is never null.
            PlaceHolder = attribute?.Description ?? "";
            Path = property.Name;
            Converter = attribute?.Converter ?? BrimeVikDefaultInputConverterFactory.Factory.GetConverter(property.PropertyType);
            Validater = attribute?.Validater;
            AllowEmpty = attribute?.AllowEmpty ?? true;
            this.Value = value;
        }

        /// <summary>
        /// Field counterpart of the property constructor, with the same fallbacks, using the
        /// field's name and declared type.
        /// </summary>
        protected BrimeVikInput(FieldInfo field, object value, BrimeVikInputPropertyAttribute attribute = null)
        {
            Label = string.IsNullOrWhiteSpace(attribute?.Label) ?
                field.Name : attribute.Label;
            PlaceHolder = attribute?.Description ?? "";
            Path = field.Name;
            Converter = attribute?.Converter ?? BrimeVikDefaultInputConverterFactory.Factory.GetConverter(field.FieldType);
            Validater = attribute?.Validater;
            AllowEmpty = attribute?.AllowEmpty ?? true;
            this.Value = value;
        }

        public virtual Control CreateInput(Binding binding)
        {
            TextBox textbox = new TextBox
            {
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left,
                VerticalContentAlignment = System.Windows.VerticalAlignment.Center,
                Margin = new System.Windows.Thickness(5)
            };
            // Fields that may be empty are always valid; for the others IsValid is updated only
            // after the text changes, so it starts false.
            IsValid = AllowEmpty;
            if(!AllowEmpty)
            {
                textbox.TextChanged += (a , b) =>
                {
                    IsValid = !string.IsNullOrWhiteSpace(textbox.Text);
                };
            }
            TextBoxProperty.SetPromptText(textbox , PlaceHolder);
            // The TextChanged handler is already attached, so this assignment updates IsValid. For
            // example, a Value of 5 gives the text "5" and IsValid true, while a null Value leaves
            // the text empty, raises no change and keeps IsValid false.
            textbox.Text = Value?.ToString() ?? "";
            // SetBinding replaces the local Text value assigned above with the binding expression,
            // so the binding's source governs the text from here on.
            BindingOperations.SetBinding(textbox , TextBox.TextProperty , binding);
            return textbox;
            
        }
        
        public virtual Label CreateLabel()
        {
            return new Label
            {
                Content = Label,
                HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center,
                VerticalContentAlignment = System.Windows.VerticalAlignment.Center
            };
        }

        /// <summary>
        /// Only the first matching attribute counts, and inherited attributes are included. An
        /// attribute with Enable false hides the member, so callers must skip the null results.
        /// </summary>
        internal static BrimeVikInput Create(PropertyInfo property , object value)
        {
            BrimeVikInputPropertyAttribute attribute = (from attr in property.GetCustomAttributes(typeof(BrimeVikInputPropertyAttribute) , true)
                                                         select attr as BrimeVikInputPropertyAttribute).FirstOrDefault();
            if (attribute != null && !attribute.Enable)
            {
                return null;
            }
            return new BrimeVikInput(property , value , attribute);
        }

        /// <summary>
        /// Field counterpart of the property overload, with the same first-attribute rule and the
        /// same null result for disabled members.
        /// </summary>
        internal static BrimeVikInput Create(FieldInfo field, object value)
        {
            BrimeVikInputPropertyAttribute attribute = (from attr in field.GetCustomAttributes(typeof(BrimeVikInputPropertyAttribute), true)
                                                         select attr as BrimeVikInputPropertyAttribute).FirstOrDefault();
            if (attribute != null && !attribute.Enable)
            {
                return null;
            }
            return new BrimeVikInput(field, value, attribute);
        }
    }
}
