/*
 * Runs Revit commands by their command id string and logs the ids of ribbon items when they are
 * clicked. Invoke tries the external command route first, then the built-in command handler
 * service. CmdInvokeTest only subscribes to ribbon execution events, so it can be used to find the
 * ids that Invoke expects.
 */
using System;
using Autodesk.Windows;
using UIFramework;
using UIFrameworkServices;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace BriveTro
{
    public static class InvokeHelper
    {
        public static bool Invoke(string cmdId)
        {
            // Invoke returns false only when neither route reports that the id can be executed.
            if (ExternalCommandHelper.CanExecute(cmdId))
            {
                ExternalCommandHelper.executeExternalCommand(cmdId);
                return true;
            }
            else if (CommandHandlerService.canExecute(cmdId))
            {
                CommandHandlerService.invokeCommandHandler(cmdId);
                return true;
            }
            else
            {
                return false;
            }
        }
    }

    [Transaction(TransactionMode.Manual)]
    public class CmdInvokeTest : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Each run of the command adds one more handler, so after two runs each click is
            // logged twice.
            ComponentManager.ItemExecuted += new EventHandler<Autodesk.Internal.Windows.RibbonItemExecutedEventArgs>(ComponentManager_ItemExecuted);
            return Result.Succeeded;
        }

        void ComponentManager_ItemExecuted(object sender, Autodesk.Internal.Windows.RibbonItemExecutedEventArgs e)
        {
            if (e.Item == null) return;

            // The Text and ID pair goes to the debug output, not to the user.
            string cmdId = ControlHelper.GetCommandId(e.Item);
            System.Diagnostics.Debug.WriteLine(string.Format("Text: {0}   ID: {1}", e.Item.Text, cmdId));
        }
    }




}
