// Stand-in for Revit's Autodesk.Revit.UI.ExternalCommandData: what the host hands a command.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public partial class ExternalCommandData
    {
        internal ExternalCommandData(UIApplication application) { Application = application; }
        public UIApplication Application { get; set; }
        public View View => Application.ActiveUIDocument?.Document.ActiveView;
    }
}
