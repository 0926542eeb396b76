// Stand-in for Revit's Autodesk.Revit.UI.UIDocument (part 013's members): the session it belongs to.
namespace Autodesk.Revit.UI
{
    public partial class UIDocument
    {
        /// <summary>The host's session when it holds the document's Application, else a new UIApplication over it.</summary>
        public UIApplication Application => UIApplication.Session?.Application == Document.Application ? UIApplication.Session : new UIApplication(Document.Application);
    }
}
