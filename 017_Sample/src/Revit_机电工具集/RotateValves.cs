/*
 * A Revit command that keeps one valve rotation form open at a time. It builds a new form only
 * when none is held or the held one is disposed, sets the form's UIDocument before Show, and hooks
 * Closed so the field is cleared. The next run after closing then builds a fresh form.
 */
#region Namespaces

using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

#endregion

namespace Revit_机电工具集
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    [Journaling(JournalingMode.NoCommandData)]
    public class RotateValves : IExternalCommand
    {
        旋转阀门.RotateValveForm rForm = null;
         public Result Execute(ExternalCommandData commandData,ref string message,ElementSet elements)
         {
            if (rForm == null || rForm.IsDisposed)
            {
                rForm = 旋转阀门.RotateValveForm.GetInstance();
                rForm._uidoc = commandData.Application.ActiveUIDocument;
                rForm.Closed += new EventHandler(Onclosed);
                rForm.Show();
                // The failure handler is added only when a new form is created, not on every run.
                commandData.Application.Application.FailuresProcessing += post_app.swallowError.swallowErr;
            }
            return Result.Succeeded;         
        }
         private void Onclosed(object sender, EventArgs e)
         {
             // Clearing the field lets the null check in Execute build a new form next time.
             rForm = null;         
         }
    }
}
