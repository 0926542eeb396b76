// Stand-in for Revit's Autodesk.Revit.DB.FamilyInstance (part 013's members): the built-in instance parameters every instance carries.
namespace Autodesk.Revit.DB
{
    public partial class FamilyInstance
    {
        public FamilyInstance()
        {
            ParameterList.Add(new Parameter(this, "Elevation from Level", BuiltInParameter.INSTANCE_ELEVATION_PARAM, StorageType.Double, 0.0));
            ParameterList.Add(new Parameter(this, "Schedule Level", BuiltInParameter.SCHEDULE_LEVEL_PARAM, StorageType.ElementId, ElementId.InvalidElementId));
        }

        /// <summary>As Element's; the elevation parameter follows the instance's point (its height above its level).</summary>
        public new Parameter get_Parameter(BuiltInParameter parameterId)
        {
            Parameter p = base.get_Parameter(parameterId);
            if (parameterId == BuiltInParameter.INSTANCE_ELEVATION_PARAM && p != null && location is LocationPoint lp)
                p.value = lp.Point.Z - ((Document?.GetElement(LevelId) as Level)?.Elevation ?? 0);
            return p;
        }
    }
}
