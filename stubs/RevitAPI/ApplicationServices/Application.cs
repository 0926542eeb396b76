// Stand-in for Revit's Autodesk.Revit.ApplicationServices.Application: the session (version, tolerances, creation helpers).
namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        public Application() { Create = new Autodesk.Revit.Creation.Application(); }
        public Autodesk.Revit.Creation.Application Create { get; }
        /// <summary>
        /// Fixed at 2020 and settable in this stub; Revit reports the running version and has no
        /// setter.
        /// </summary>
        public string VersionNumber { get; set; } = "2020";
        public string VersionName { get; set; } = "Revit 2020 (stand-in)";
        public string VersionBuild { get; set; } = "20200101_0000(x64)";
        public string Username { get; set; } = System.Environment.UserName;
        public string Language => "English_USA";
        public double ShortCurveTolerance => Autodesk.Revit.DB.Line.ShortCurveTolerance;
        public string SharedParametersFilename { get; set; } = "";

        /// <summary>Raised after each committed transaction.</summary>
        public event System.EventHandler<Autodesk.Revit.DB.Events.DocumentChangedEventArgs> DocumentChanged;
        internal void RaiseDocumentChanged(Autodesk.Revit.DB.Events.DocumentChangedEventArgs args) => DocumentChanged?.Invoke(this, args);
    }
}
