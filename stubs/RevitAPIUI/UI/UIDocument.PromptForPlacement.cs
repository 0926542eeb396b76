// Stand-in for Revit's Autodesk.Revit.UI.UIDocument: PromptForFamilyInstancePlacement (an instance at each picked point, until Esc).
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.UI
{
    public partial class UIDocument
    {
        public void PromptForFamilyInstancePlacement(FamilySymbol familySymbol)
        {
            while (true)
            {
                XYZ point = Selection.PickPoint("Place " + familySymbol.Name);
                using (Transaction t = new Transaction(Document, "Place " + familySymbol.Name))
                {
                    t.Start();
                    // No host or level is set, unlike Revit, which places hosted families on a
                    // host.
                    Document.Create.NewFamilyInstance(point, familySymbol, StructuralType.NonStructural);
                    t.Commit();
                }
            }
        }
    }
}
