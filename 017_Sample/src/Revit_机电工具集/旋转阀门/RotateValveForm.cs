/*
 * Part of the valve rotation form, holding a KeyboardHook field, the shared instance, the
 * UIDocument that RotateValves sets, an external event helper and a native thread-id import. It
 * also rotates a picked element about an axis taken from that element.
 */
using System;
using System.Runtime.InteropServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using BriveTro;

namespace Revit_机电工具集.旋转阀门
{
    public partial class RotateValveForm : System.Windows.Forms.Form
    {
        private Revit_机电工具集.m_Hook.KeyboardHook kh;
        private static RotateValveForm instance;
        public UIDocument _uidoc;
        private ExternalEventHelper exevHelper;

        [DllImport("kernel32.dll", EntryPoint = "GetCurrentThreadId")]
        private static extern int GetCurrentThreadId();

        private void RotatePickedValve(Document doc, Selection sel)
        {
            Reference reference = sel.PickObject(ObjectType.Element, binfilter.ISel_GetPipeFittingFilter(doc));
            FamilyInstance valve = ElementHelper.GetElement(reference, doc) as FamilyInstance;
            MEPModel model = valve.MEPModel;
            XYZ direction = valve.HandOrientation;
            XYZ origin = (valve.Location as LocationPoint).Point;
            Line axis = Line.CreateUnbound(origin, direction);
            double angle = Convert.ToDouble(this.comboBox1.Text);
            ElementTransformUtils.RotateElement(doc, valve.Id, axis, angle * Math.PI / 180);
        }
    }
}
