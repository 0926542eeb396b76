/*
 * Settings shared by all keel kinds: the keel family pair, a base height, an offset added to point
 * elevations when keel heights are set, and the level each keel is scheduled on. PutCeilTiles
 * fills Height from the ceiling start point's Z.
 */
using Autodesk.Revit.DB;

namespace FineDecoration.PutCeils
{
    internal class KeelCreateData
    {
        private double height;
        private double offset;
        private Level level;
        private FamilyNamePair keelPair;

        public double Height
        {
            get { return height; }
            set { height = value; }
        }

        public Level Level
        {
            get { return level; }
            set { level = value; }
        }

        public double Offset
        {
            get { return offset; }
            set { offset = value; }
        }

        internal FamilyNamePair KeelPair
        {
            get
            {
                return keelPair;
            }

            set
            {
                keelPair = value;
            }
        }
    }
}
