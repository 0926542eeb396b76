/*
 * Carries a Revit UIApplication and a name string as event data; the constructor sets both and
 * both stay settable afterward.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB;

namespace BriveTro
{
    public class ExternalEventArg: EventArgs
    {
        public ExternalEventArg(UIApplication app,String name)
        {
            App   = app;
            Name = name;
        }
        public UIApplication App { get; set; }
        public String Name { get; set; }
    }
}
