// Stand-in for Revit's Autodesk.Revit.DB.Plumbing.Pipe.
namespace Autodesk.Revit.DB.Plumbing
{
    public partial class Pipe : Autodesk.Revit.DB.MEPCurve
    {
        public PipeType PipeType { get => Document?.GetElement(TypeId) as PipeType; set => ChangeTypeId(value.Id); }

        /// <summary>
        /// Invalid ids don't throw here, unlike in Revit; the pipe's diameter just stays zero.
        /// </summary>
        public static Pipe Create(Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.ElementId systemTypeId, Autodesk.Revit.DB.ElementId pipeTypeId, Autodesk.Revit.DB.ElementId levelId, Autodesk.Revit.DB.XYZ startPoint, Autodesk.Revit.DB.XYZ endPoint) =>
            Create<Pipe>(document, systemTypeId, pipeTypeId, levelId, startPoint, endPoint, Autodesk.Revit.DB.BuiltInCategory.OST_PipeCurves, Autodesk.Revit.DB.BuiltInParameter.RBS_PIPE_DIAMETER_PARAM);
    }
}
