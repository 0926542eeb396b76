using Autodesk.Revit.DB;
using EvroVik;

namespace FineDecoration
{
    /// <summary>
    /// Unpins a newly placed fitting and sets where it stands; each call returns the unpinner so
    /// calls chain.
    /// </summary>
    class ElementUnPinner
    {
        private readonly FamilyInstance element;

        public ElementUnPinner(FamilyInstance element)
        {
            this.element = element;
        }

        public ElementUnPinner UnPinIt()
        {
            element.Pinned = false;
            return this;
        }

        public ElementUnPinner SetHeight(double height)
        {
            element.SetHeight(height);
            return this;
        }

        /// <summary>
        /// Records the keel's offset from its hanging points in the family's offset parameter, when it has one.
        /// </summary>
        public ElementUnPinner SetOffset(double offset)
        {
            element.GetParamValue(BRIRODORKeel.OffsetString)?.Set(offset);
            return this;
        }

        /// <summary>
        /// Turns the fitting about Z to that angle from its family's direction.
        /// </summary>
        public ElementUnPinner SetRotateZ(double angle)
        {
            var lp = (LocationPoint)element.Location;
            lp.Rotate(Line.CreateUnbound(lp.Point, XYZ.BasisZ), angle - lp.Rotation);
            return this;
        }

        /// <summary>
        /// The keel families are drawn about their insertion point, so the point is the keel's
        /// centre already and nothing moves.
        /// </summary>
        public ElementUnPinner GoToCenter()
        {
            return this;
        }
    }
}
