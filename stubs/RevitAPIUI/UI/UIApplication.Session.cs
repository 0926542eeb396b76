// Stand-in for Revit's Autodesk.Revit.UI.UIApplication (part 017's members): the session external events run in.
namespace Autodesk.Revit.UI
{
    public partial class UIApplication
    {
        /// <summary>The host's session: the last one that opened a document.</summary>
        internal static UIApplication Session;
    }
}
