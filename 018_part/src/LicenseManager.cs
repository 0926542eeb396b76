/*
 * Declares a license manager that has only an empty constructor.
 */
using RevitApplication = Autodesk.Revit.Creation.Application;

public class LicenseManager
{
   public LicenseManager()
   {

   }
   
}
