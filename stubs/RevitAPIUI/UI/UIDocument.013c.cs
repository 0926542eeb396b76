// Stand-in for Revit's Autodesk.Revit.UI.UIDocument (part 013's members): the session it belongs to.
namespace Autodesk.Revit.UI
{
    public partial class UIDocument
    {
        /// <summary>The session of the document (a new UIApplication over its Application).</summary>
        public UIApplication Application => new UIApplication(Document.Application);
    }
}
