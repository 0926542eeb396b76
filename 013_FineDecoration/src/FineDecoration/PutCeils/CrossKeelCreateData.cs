/*
 * Cross keel settings. Beyond the inherited keel family, height, offset and level, it carries
 * flags for placing keels and inserts and the family pair for the inserts.
 */
using Autodesk.Revit.DB;

namespace FineDecoration.PutCeils
{
    internal class CrossKeelCreateData : KeelCreateData
    {
        private bool isCreateKeel;
        private bool isCreateInsert;

        private FamilyNamePair insertPair;

        public bool IsCreateKeel
        {
            get { return isCreateKeel; }
            set { isCreateKeel = value; }
        }

        public bool IsCreateInsert
        {
            get { return isCreateInsert; }
            set { isCreateInsert = value; }
        }

        internal FamilyNamePair InsertPair
        {
            get
            {
                return insertPair;
            }

            set
            {
                insertPair = value;
            }
        }
    }
}
