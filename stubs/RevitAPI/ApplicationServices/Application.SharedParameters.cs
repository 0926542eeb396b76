// Stand-in for Revit's Autodesk.Revit.ApplicationServices.Application (part 017's members).
namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        /// <summary>Revit raises it while a transaction's failures are processed; the stand-in's transactions report none.</summary>
        public event System.EventHandler<Autodesk.Revit.DB.Events.FailuresProcessingEventArgs> FailuresProcessing;

        /// <summary>The shared parameter file named by SharedParametersFilename; null when none is named or it is missing.</summary>
        public Autodesk.Revit.DB.DefinitionFile OpenSharedParameterFile() =>
            string.IsNullOrEmpty(SharedParametersFilename) || !System.IO.File.Exists(SharedParametersFilename) ? null : new Autodesk.Revit.DB.DefinitionFile(SharedParametersFilename);
    }
}
