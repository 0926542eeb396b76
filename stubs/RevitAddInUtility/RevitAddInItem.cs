// Stand-in for Revit's Autodesk.RevitAddIns.RevitAddInItem and its two kinds: one <AddIn> element of a manifest.
using System;
using System.Xml.Linq;

namespace Autodesk.RevitAddIns
{
    public abstract class RevitAddInItem
    {
        private readonly XElement element;

        protected RevitAddInItem(XElement element)
        {
            this.element = element;
        }

        public string Assembly
        {
            get { return (string)element.Element("Assembly"); }
            set { element.SetElementValue("Assembly", value); }
        }

        public string FullClassName
        {
            get { return (string)element.Element("FullClassName"); }
            set { element.SetElementValue("FullClassName", value); }
        }

        public Guid AddInId
        {
            get { return new Guid((string)element.Element("AddInId")); }
        }
    }

    public class RevitAddInApplication : RevitAddInItem
    {
        /// <summary>
        /// Entries are built only from a loaded manifest here, unlike Revit, whose entry classes
        /// have public constructors for new entries.
        /// </summary>
        internal RevitAddInApplication(XElement element) : base(element) { }
    }

    public class RevitAddInCommand : RevitAddInItem
    {
        internal RevitAddInCommand(XElement element) : base(element) { }
    }
}
