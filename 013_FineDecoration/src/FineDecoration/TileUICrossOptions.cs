/*
 * Adds a rate and a change-vector flag to TileUIOptions, each with a plain getter and setter.
 * CrossPointOptimizer reads the flag through GetChangeVector when it is built.
 */
using GeomUtility;

namespace FineDecoration
{
    partial class TileUICrossOptions : TileUIOptions
    {
        private bool changeVector;
        private double rate;

        public double GetRate()
        {
            return this.rate;
        }                        //返回平铺比例

        public void SetRate(double value)
        {
            this.rate = value;
        }                //平铺比例

        public bool GetChangeVector()
        {
            return this.changeVector;
        }                   //更改UV向量

        public void SetChangeVector(bool value)
        {
            this.changeVector = value;
        }           //更改UV向量
    }
}
