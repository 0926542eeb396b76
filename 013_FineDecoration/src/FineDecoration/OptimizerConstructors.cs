/*
 * Constructors of the vertical and oblique tile optimizers. Both pass the point, the face loops
 * and the options to their base, and the vertical one also keeps the divide taken from its
 * options.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    partial class VerticalOptmizer
    {
        protected VerticalOptmizer(XYZ point, List<List<XYZ>> faceProfileList, TileUIVerticalOptions tileUIOptions)
            : base(point, faceProfileList, tileUIOptions)
        {
            this.div = tileUIOptions.GetDivide();
        }
    }

    partial class ObliqueOptmizer
    {
        protected ObliqueOptmizer(XYZ point, List<List<XYZ>> faceProfileList, TileUIObliqueOptions tileUIOptions)
            : base(point, faceProfileList, tileUIOptions)
        {
        }
    }
}
