/*
 * Builds a lower-part region from its profile rings and stores the brick settings in both fields.
 */
using EvroVik.ClipperLib;
using System.Collections.Generic;

namespace CreateBricks
{
    partial class DownSRegion
    {
        public DownSRegion(List<List<IntPoint>> profiles, DownBrickInfo info) : base(profiles)
        {
            brickInfo = info;
            BrickInfo = info;
        }
    }
}
