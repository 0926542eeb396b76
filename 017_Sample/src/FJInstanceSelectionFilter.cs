/*
 * Selection filters handed to Revit pick prompts, each telling Revit which elements, and which
 * references on them, the user may pick. FJInstanceSelectionFilter and
 * MechanicalEquipmentSelectionFilter accept only family instances whose family is not in-place,
 * and the second also requires the mechanical equipment category; both reject every reference, so
 * the user picks whole elements only. SlabSelectionFilter and SelectionLinkFloorFilter accept
 * floors, RevitLinkInstanceFilter accepts link instances, and these three accept every reference.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.UI;

/// <summary>
/// 系统类外注使用
/// 过滤系统族对象
/// </summary>
public class FJInstanceSelectionFilter : ISelectionFilter
{
    public bool AllowElement(Element element)
    {
        if (element as FamilyInstance != null)
        {
            FamilyInstance fi = element as FamilyInstance;
            // IsInPlace is read through the instance's type and then its family. Instances of
            // in-place families are rejected, and any other family instance passes.
            bool bMain = fi.Symbol.Family.IsInPlace;
            return !bMain;

        }

        return false;
    }

    public bool AllowReference(Reference refer, XYZ point)
    {
        return false;
    }
}
//--------------------------------------------------------

public class SlabSelectionFilter : ISelectionFilter
{
    bool ISelectionFilter.AllowElement(Element elem)
    {
        if (elem is Floor)
        {
            return true;
        }
        return false;
    }

    bool ISelectionFilter.AllowReference(Reference reference, XYZ position)
    {
        return true;
    }
}
//------------------------------------------------------------

public class MechanicalEquipmentSelectionFilter : ISelectionFilter
{
	

	public bool AllowElement(Element element)
	{
		if (element as FamilyInstance != null)
		{
			FamilyInstance fi = element as FamilyInstance;

			// The category id's integer is parsed back into a BuiltInCategory and compared by name
			// with mechanical equipment. A category that is not built in parses to a bare number,
			// and that name never matches.
			bool bCheck = ((BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), fi.Category.Id.IntegerValue.ToString())).ToString() == BuiltInCategory.OST_MechanicalEquipment.ToString();

			bool bMain = fi.Symbol.Family.IsInPlace || !bCheck;
			return !bMain;

		}

		return false;
	}

	public bool AllowReference(Reference refer, XYZ point)
	{
		return false;
	}
}

//-------------------------------------------------
public class RevitLinkInstanceFilter : ISelectionFilter
{
    bool ISelectionFilter.AllowElement(Element elem)
    {
        if (elem is RevitLinkInstance)
        {
            return true;
        }
        return false;
    }

    bool ISelectionFilter.AllowReference(Reference reference, XYZ position)
    {
        return true;
    }
}
//----------------------
public class SelectionLinkFloorFilter : ISelectionFilter
{
    private Document linkDoc;
    public bool AllowElement(Element elem)
    {
        if (elem as Floor != null)
        {
            return true;
        }
        return false;
    }

    public bool AllowReference(Reference reference, XYZ position)
    {
        return true;
    }
}
