/*
 * Minor keel settings: flags for placing minor keels, hangs and connectors, with family pairs for
 * hangs and connectors next to the inherited keel pair. PutCeilTiles sets IsCreateMionrKeel and
 * IsCreateConnect from one form choice, so they are on or off together.
 */
using Autodesk.Revit.DB;

namespace FineDecoration.PutCeils
{
    internal class MinorKeelCreateData : KeelCreateData
    {
        private bool isCreateMionrKeel;
        private bool isCreateHang;
        private bool isCreateConnect;

        /// <summary>
        /// Hang and connector families; the keel family comes from the inherited KeelPair.
        /// </summary>
        private FamilyNamePair hangPair;
        private FamilyNamePair connectPair;

        public bool IsCreateConnect
        {
            get { return isCreateConnect; }
            set { isCreateConnect = value; }
        }

        public bool IsCreateMionrKeel
        {
            get { return isCreateMionrKeel; }
            set { isCreateMionrKeel = value; }
        }

        public bool IsCreateHang
        {
            get { return isCreateHang; }
            set { isCreateHang = value; }
        }

        internal FamilyNamePair HangPair
        {
            get
            {
                return hangPair;
            }

            set
            {
                hangPair = value;
            }
        }

        internal FamilyNamePair ConnectPair
        {
            get
            {
                return connectPair;
            }

            set
            {
                connectPair = value;
            }
        }
    }
}
