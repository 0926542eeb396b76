// Stand-in for Revit's Autodesk.Revit.DB.BuiltInParameter: only the members the parts use. Add new members at the end, without a value.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameter
    {
        INVALID = -1,
        ALL_MODEL_INSTANCE_COMMENTS = -1010000,
        INSTANCE_ELEVATION_PARAM,
        RBS_CABLETRAY_HEIGHT_PARAM,
        RBS_CABLETRAY_WIDTH_PARAM,
        RBS_CURVE_HEIGHT_PARAM,
        RBS_CURVE_WIDTH_PARAM,
        RBS_PIPE_DIAMETER_PARAM,
        SCHEDULE_LEVEL_PARAM,
        ELEM_FAMILY_PARAM,
        ELEM_TYPE_PARAM,
        SYMBOL_NAME_PARAM,
        RBS_CONDUIT_DIAMETER_PARAM,
        ALL_MODEL_MARK,
    }
}
