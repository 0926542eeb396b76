using Autodesk.Revit.DB.Plumbing;

namespace BriveTro
{
    /// <summary>
    /// A pipe's section (GroupPipe fills it): an MEP run's section whose run is a pipe.
    /// </summary>
    public class pipeSeries : mepCurveSeries
    {
        public Pipe p
        {
            get { return (Pipe)mepcv; }
            set { mepcv = value; }
        }
    }
}
