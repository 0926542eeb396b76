/*
 * A ConnectedKeelData that exposes its HangData list through a get-only property.
 */
using System.Collections.Generic;

namespace FineDecoration
{
    internal class MinorKeelData : ConnectedKeelData
    {
        private List<HangData> hangDatas;
        internal List<HangData> HangDatas
        {
            get { return hangDatas; }
        }
    }
}
