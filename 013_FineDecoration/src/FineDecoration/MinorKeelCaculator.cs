/*
 * A KeelCaculator subclass that keeps a MinorKeelData list behind a read-write property, plus a
 * length value and a read-only KeelData list.
 */
using System.Collections.Generic;

namespace FineDecoration
{
    class MinorKeelCaculator : KeelCaculator
    {
        List<MinorKeelData> mionrKeelDatas;
        double singleLength;
        readonly List<KeelData> mainKeelDatas;
        internal List<MinorKeelData> MionrKeelDatas
        {
            get { return mionrKeelDatas; }
            set { mionrKeelDatas = value; }
        }

        public override void CaculateDecDataList()
        {
        }
    }
}
