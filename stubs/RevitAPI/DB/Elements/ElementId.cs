// Stand-in for Revit's Autodesk.Revit.DB.ElementId: an element's integer id.
using System;

namespace Autodesk.Revit.DB
{
    public partial class ElementId : IComparable<ElementId>, IEquatable<ElementId>
    {
        public int IntegerValue { get; }
        public long Value => IntegerValue;

        public ElementId(int id) { IntegerValue = id; }
        /// <summary>
        /// Values beyond the int range are truncated here; Revit keeps the full 64-bit id.
        /// </summary>
        public ElementId(long id) { IntegerValue = (int)id; }
        public ElementId(BuiltInCategory category) { IntegerValue = (int)category; }
        public ElementId(BuiltInParameter parameter) { IntegerValue = (int)parameter; }

        public static ElementId InvalidElementId => new ElementId(-1);

        public int Compare(ElementId id) => IntegerValue.CompareTo(id.IntegerValue);
        public int CompareTo(ElementId other) => IntegerValue.CompareTo(other.IntegerValue);
        public bool Equals(ElementId other) => !(other is null) && other.IntegerValue == IntegerValue;
        public override bool Equals(object obj) => Equals(obj as ElementId);
        public override int GetHashCode() => IntegerValue;
        public override string ToString() => IntegerValue.ToString();

        public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(ElementId a, ElementId b) => !(a == b);
        public static bool operator <(ElementId a, ElementId b) => a.IntegerValue < b.IntegerValue;
        public static bool operator >(ElementId a, ElementId b) => a.IntegerValue > b.IntegerValue;
    }
}
