using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace CommonHelper
{
    /// <summary>
    /// What a PropertyGrid shows: one row per Property of PropertyList, labelled by its DisplayName;
    /// editing a row writes the Property's DataValue.
    /// </summary>
    public class PropertyManageCls : ICustomTypeDescriptor
    {
        public List<Property> PropertyList { get; } = new List<Property>();

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes) =>
            new PropertyDescriptorCollection(PropertyList.Select(p => (PropertyDescriptor)new Row(p)).ToArray());
        public PropertyDescriptorCollection GetProperties() => GetProperties(null);
        public object GetPropertyOwner(PropertyDescriptor pd) => this;
        public AttributeCollection GetAttributes() => TypeDescriptor.GetAttributes(this, true);
        public string GetClassName() => TypeDescriptor.GetClassName(this, true);
        public string GetComponentName() => TypeDescriptor.GetComponentName(this, true);
        public TypeConverter GetConverter() => TypeDescriptor.GetConverter(this, true);
        public EventDescriptor GetDefaultEvent() => TypeDescriptor.GetDefaultEvent(this, true);
        public PropertyDescriptor GetDefaultProperty() => null;
        public object GetEditor(Type editorBaseType) => TypeDescriptor.GetEditor(this, editorBaseType, true);
        public EventDescriptorCollection GetEvents(Attribute[] attributes) => TypeDescriptor.GetEvents(this, attributes, true);
        public EventDescriptorCollection GetEvents() => TypeDescriptor.GetEvents(this, true);

        private class Row : PropertyDescriptor
        {
            private readonly Property property;
            public Row(Property property) : base(property.Name, null) { this.property = property; }
            public override string DisplayName => property.DisplayName;
            public override string Description => property.RangeOfParameters + " " + property.Unit;
            public override Type ComponentType => typeof(PropertyManageCls);
            public override bool IsReadOnly => property.GrayOrNot;
            public override Type PropertyType => property.DataValue?.GetType() ?? typeof(string);
            public override object GetValue(object component) => property.DataValue;
            public override void SetValue(object component, object value) { property.DataValue = value; OnValueChanged(component, EventArgs.Empty); }
            public override bool CanResetValue(object component) => false;
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) => false;
        }
    }
}
