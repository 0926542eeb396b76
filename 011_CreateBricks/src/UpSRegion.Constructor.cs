/*
 * Builds an up region from its profiles, keeping its info typed and as the shared BrickInfo.
 */
using EvroVik.ClipperLib;
using System.Collections.Generic;

namespace CreateBricks
{
    partial class UpSRegion
    {
        public UpSRegion(List<List<IntPoint>> profiles, UpBrickInfo info, UpCreateWay createWay) : base(profiles)
        {
            upBrickInfo = info;
            upCreateWay = createWay;
            BrickInfo = info;
        }
    }
}
