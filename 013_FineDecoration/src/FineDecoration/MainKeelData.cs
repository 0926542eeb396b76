/*
 * A ConnectedKeelData that carries connection, hook and derrick lists; the derrick list is derived
 * from the hooks rather than set directly.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;
using System.Linq;

namespace FineDecoration
{
    internal class MainKeelData : ConnectedKeelData
    {
        private readonly List<ConnectionData> connectionDatas;
        List<HookData> hookDatas;
        private List<DerrickData> derrickDatas;

        internal List<HookData> HookDatas
        {
            get { return hookDatas; }
            // Assigning hooks rebuilds DerrickDatas with one DerrickData per hook, taken from its
            // LocPoint and KeelDir. A null value makes Select throw ArgumentNullException.
            set
            {
                hookDatas = value;
                derrickDatas = value.Select(h => new DerrickData(h.LocPoint, h.KeelDir)).ToList();
            }
        }
        internal List<DerrickData> DerrickDatas
        {
            get { return derrickDatas; }
        }
        internal List<ConnectionData> ConnectionDatas
        {
            get { return connectionDatas; }
        }
    }
}
