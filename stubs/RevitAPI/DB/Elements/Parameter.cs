// Stand-in for Revit's Autodesk.Revit.DB.Parameter: a named value on an element (doubles in feet, as Revit stores them).
using System;
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public partial class Parameter
    {
        internal object value;
        internal BuiltInParameter BuiltIn;

        internal Parameter(Element element, string name, BuiltInParameter builtIn, StorageType storageType, object value)
        {
            Element = element; BuiltIn = builtIn; StorageType = storageType; this.value = value;
            Definition = new InternalDefinition(name, builtIn);
        }

        public Definition Definition { get; }
        public Element Element { get; }
        public StorageType StorageType { get; }
        /// <summary>
        /// Always made from BuiltIn; in Revit a project or shared parameter's Id is that of its
        /// ParameterElement, not a built-in value.
        /// </summary>
        public ElementId Id => new ElementId(BuiltIn);
        public bool IsReadOnly { get; internal set; }
        public bool IsShared => GUID != Guid.Empty;
        public Guid GUID { get; internal set; }
        public bool HasValue => value != null;

        public double AsDouble() => value is double d ? d : value is int i ? i : 0;
        public int AsInteger() => value is int i ? i : 0;
        public string AsString() => StorageType == StorageType.String ? value as string : null;
        public ElementId AsElementId() => value as ElementId ?? ElementId.InvalidElementId;

        /// <summary>The value as shown to a user; doubles are given as stored.</summary>
        public string AsValueString()
        {
            switch (StorageType)
            {
                // Revit formats a double here in the document's display units, where this stub
                // writes the internal value.
                case StorageType.Double: return AsDouble().ToString(CultureInfo.InvariantCulture);
                case StorageType.Integer: return AsInteger().ToString(CultureInfo.InvariantCulture);
                case StorageType.ElementId: return Element.Document?.GetElement(AsElementId())?.Name ?? AsElementId().ToString();
                default: return AsString();
            }
        }

        private bool SetValue(StorageType type, object v)
        {
            if (StorageType != type) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The parameter's storage type is " + StorageType + ".");
            if (IsReadOnly) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The parameter is read-only.");
            Element.Document?.CheckModifiable();
            value = v;
            Element.Touch();
            return true;
        }

        public bool Set(double v) => SetValue(StorageType.Double, v);
        public bool Set(int v) => SetValue(StorageType.Integer, v);
        public bool Set(string v) => SetValue(StorageType.String, v);
        public bool Set(ElementId v) => SetValue(StorageType.ElementId, v);

        public bool SetValueString(string text)
        {
            // Parses an invariant number and stores it as internal units; Revit reads the text in
            // the document's display units.
            if (StorageType == StorageType.Double) return Set(double.Parse(text, CultureInfo.InvariantCulture));
            if (StorageType == StorageType.Integer) return Set(int.Parse(text, CultureInfo.InvariantCulture));
            return false;
        }

        public override string ToString() => Definition.Name + " = " + (StorageType == StorageType.Double ? AsDouble().ToString(CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture));
    }
}
