using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;

namespace post_app
{
    /// <summary>
    /// Keeps Revit's warning dialogs away from the tools' transactions.
    /// </summary>
    public static class swallowError
    {
        /// <summary>
        /// FailuresProcessing handler: deletes every warning and lets the transaction go on.
        /// Errors are left to Revit.
        /// </summary>
        public static void swallowErr(object sender, FailuresProcessingEventArgs e)
        {
            FailuresAccessor accessor = e.GetFailuresAccessor();
            foreach (FailureMessageAccessor failure in accessor.GetFailureMessages())
            {
                if (failure.GetSeverity() == FailureSeverity.Warning)
                    accessor.DeleteWarning(failure);
            }
            e.SetProcessingResult(FailureProcessingResult.Continue);
        }
    }
}
