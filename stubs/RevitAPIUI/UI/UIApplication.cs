// Stand-in for Revit's Autodesk.Revit.UI.UIApplication: the host session with its active document.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public partial class UIApplication
    {
        public UIApplication(Autodesk.Revit.ApplicationServices.Application application) { Application = application; }
        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        public UIDocument ActiveUIDocument { get; internal set; }

        /// <summary>Makes the document the active one (the host stand-in opens its model this way).</summary>
        internal UIDocument Activate(Document document) { Session = this; return ActiveUIDocument = new UIDocument(document); }
    }
}
