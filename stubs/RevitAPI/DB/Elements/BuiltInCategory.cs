// Stand-in for Revit's Autodesk.Revit.DB.BuiltInCategory: only the members the parts use. Add new members at the end, without a value.
namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_GenericModel = -2009000,
        OST_CableTray,
        OST_Conduit,
        OST_DuctCurves,
        OST_DuctTerminal,
        OST_FabricationDuctwork,
        OST_FillPatterns,
        OST_FlexDuctCurves,
        OST_Grids,
        OST_Levels,
        OST_Lines,
        OST_MechanicalEquipment,
        OST_PipeCurves,
        OST_PlumbingFixtures,
        OST_Sprinklers,
        OST_Views,
        OST_ProjectInformation,
        OST_PipeFitting,
        OST_DuctFitting,
        OST_CableTrayFitting,
        OST_ConduitFitting,
        OST_Walls,
        OST_Floors,
        OST_Rooms,
        OST_DetailComponents,
        OST_TextNotes,
        OST_Dimensions,
        OST_StructuralFoundation,
    }
}
