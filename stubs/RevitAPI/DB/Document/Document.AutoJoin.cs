// Stand-in for Revit's Autodesk.Revit.DB.Document (part 013's members): joining after loading families.
namespace Autodesk.Revit.DB
{
    public partial class Document
    {
        /// <summary>Revit joins the walls and floors that touch; the stand-in has no geometry to join.</summary>
        public void AutoJoinElements() => CheckModifiable();
    }
}
