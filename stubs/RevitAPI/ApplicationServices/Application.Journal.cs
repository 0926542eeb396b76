// Stand-in for Revit's Autodesk.Revit.ApplicationServices.Application (part 013's members): the session's journal file.
using System.IO;

namespace Autodesk.Revit.ApplicationServices
{
    public partial class Application
    {
        /// <summary>The session's journal: journal.0001.txt in the working directory.</summary>
        public string RecordingJournalFilename => Path.Combine(Directory.GetCurrentDirectory(), "journal.0001.txt");
    }
}
