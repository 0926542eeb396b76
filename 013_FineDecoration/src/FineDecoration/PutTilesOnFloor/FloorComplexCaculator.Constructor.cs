/*
 * Builds the calculator over a face's profiles, passed unchanged to its base.
 */
namespace FineDecoration.PutTilesOnFloor
{
    partial class FloorComplexCaculator
    {
        public FloorComplexCaculator(FaceProfileList profiles) : base(profiles)
        {
        }
    }
}
