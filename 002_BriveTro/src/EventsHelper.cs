/*
 * Two Revit event handlers check whether the project's Status parameter is null or empty and then
 * show a warning. The save-as handler also cancels the save, while the document-changed handler
 * only shows the message.
 */
#region Namespaces
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using System.Windows.Forms;
#endregion

namespace BriveTro
{
  public static class EventsHelper
  {
    #region Project status check
    private static void CheckProjectStatusInitial(
      object sender,
      Autodesk.Revit.DB.Events.DocumentSavingAsEventArgs args)      
    {
      Document document 
        = args.Document;

      ProjectInfo projInfo 
        = document.ProjectInformation;

      // If the document has no project information, the check is skipped and the save goes ahead.
      if( null != projInfo )
      {
        if( string.IsNullOrEmpty( projInfo.Status ) )
        {
          // Cancelling the saving-as event stops the save before the message is shown.
          args.Cancel();

          MessageBox.Show( 
            "Status project parameter is not set.  Save is aborted." );
        }
      }
    }

    private static void CheckProjectStatusInitial( 
     object sender, 
     DocumentChangedEventArgs args )
    {
      Document document=args.GetDocument();
      ProjectInfo projInfo 
        = document.ProjectInformation;

      if( null != projInfo )
      {
        if( string.IsNullOrEmpty( projInfo.Status ) )
        {
          // This only warns, because this handler cancels nothing.
          MessageBox.Show( 
            "Status project parameter is not set.  " +
            "Save is aborted." );
        }
      }
    }
    #endregion // Project status check
  }
}
