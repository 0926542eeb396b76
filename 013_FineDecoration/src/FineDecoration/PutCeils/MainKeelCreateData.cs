/*
 * Main keel settings: flags for placing keels, hooks, derricks and connectors, plus a family pair
 * for each fixture on top of the inherited keel pair. In PutCeilTiles.CreateKeels, IsCreateKeel
 * and IsCreateConnect both come from one form choice, so keels and their connectors are switched
 * together.
 */
using Autodesk.Revit.DB;

namespace FineDecoration.PutCeils
{
    internal class MainKeelCreateData : KeelCreateData
    {
        private bool isCreateKeel;
        private bool isCreateHook;
        private bool isCreateDerrick;
        private bool isCreateConnect;

        /// <summary>
        /// Family and type name pairs for the hook, derrick and connector fixtures; the keel itself
        /// uses the inherited KeelPair.
        /// </summary>
        private FamilyNamePair hookPair;
        private FamilyNamePair derrickPair;
        private FamilyNamePair connectPair;

        public bool IsCreateKeel
        {
            get { return isCreateKeel; }
            set { isCreateKeel = value; }
        }

        public bool IsCreateHook
        {
            get { return isCreateHook; }
            set { isCreateHook = value; }
        }

        public bool IsCreateDerrick
        {
            get { return isCreateDerrick; }
            set { isCreateDerrick = value; }
        }

        public bool IsCreateConnect
        {
            get { return isCreateConnect; }
            set { isCreateConnect = value; }
        }

        internal FamilyNamePair HookPair
        {
            get
            {
                return hookPair;
            }

            set
            {
                hookPair = value;
            }
        }

        internal FamilyNamePair DerrickPair
        {
            get
            {
                return derrickPair;
            }

            set
            {
                derrickPair = value;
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
