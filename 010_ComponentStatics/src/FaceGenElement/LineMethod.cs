/*
 * Moves a line straight along Z so its start lies at Z = 0; e.g. start (3,4,5) gives translation
 * (0,0,-5).
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using System.Windows.Forms;

namespace FaceGenElement
{
    static class LineMethod
    {
        public static Line ToZero(this Line line)
        {
            Line resultLine = line;
            XYZ trans = line.GetEndPoint(0).ToZero() - line.GetEndPoint(0);
            resultLine = resultLine.CreateTransformed(Transform.CreateTranslation(trans)) as Line;
            return resultLine;
        }
    }
}
