/*
 * Records the original bounds of a control tree once, then rescales a form's direct children on
 * request. The constructor walks every nested control depth-first and stores Left, Top, Width and
 * Height keyed by Name. controlAutoSize later divides the form's current size by 1298 and 917 to
 * get scale factors, places six named controls at fixed scaled positions, and resizes the rest
 * from the stored bounds. Only direct children are moved, and a control added after construction
 * gets no entry of its own.
 */
using System.Diagnostics.Eventing.Reader;
using System.Windows.Forms;
using System.Collections.Generic;

namespace FineDecoration
{
    class AutoSizeFormManager
    {
        /// <summary>
        /// Snapshot of one control's bounds, taken when the manager is constructed.
        /// </summary>
        public struct controlRect
        {
            public int Left;
            public int Top;
            public int Width;
            public int Height;
        }
        Dictionary<string, controlRect> mapNametoOldCtrl;
        public AutoSizeFormManager(Control mForm)
        {
            mapNametoOldCtrl = new Dictionary<string, controlRect>();
            AddControl(mForm);
        }
        /// <summary>
        /// Recurses into each child's Controls, so controls inside container controls are recorded
        /// too.
        /// </summary>
        private void AddControl(Control ctl)
        {
            controlRect cR;
            foreach (Control c in ctl.Controls)
            {
                cR.Left = c.Left;
                cR.Top = c.Top;
                cR.Width = c.Width;
                cR.Height = c.Height;
                // Names are dictionary keys, so only the first control with a given name, including
                // unnamed controls, is recorded here.
                if (!mapNametoOldCtrl.ContainsKey(c.Name))
                    mapNametoOldCtrl.Add(c.Name, cR);
                AddControl(c);
            }


        }
        /// <summary>
        /// Both factors are recomputed for each child from the same form size, so every child sees
        /// the same values. Example: a form 2596 by 917 gives wScale 2.0 and hScale 1.0, so panel3
        /// lands at (2136, 684) with size 260 by 233.
        /// </summary>
        public void controlAutoSize(Control mForm)
        {
            //遍历窗体中的控件，重新设置控件的值
            foreach (Control c in mForm.Controls)
            {

                var wScale = (float)mForm.Width / 1298;//w宽度变化比例

                var hScale = (float)mForm.Height / 917;//h高度变化比例

                if (c.Name == "panel3")
                {
                    c.Location = new System.Drawing.Point((int)(1068 * wScale), (int)(684 * hScale));
                    c.Size = new System.Drawing.Size((int)(130 * wScale), (int)(233 * hScale));
                }
                else if (c.Name == "dataGridView1")
                {
                    c.Size = new System.Drawing.Size((int)(1026 * wScale), (int)(684 * hScale));
                }
                else if (c.Name == "label1")
                {
                    c.Location = new System.Drawing.Point((int)(50 * wScale), (int)(25 * hScale));
                    c.Size = new System.Drawing.Size((int)(200 * wScale), (int)(50 * hScale));
                }
                else if (c.Name == "button1")
                {
                    c.Location = new System.Drawing.Point((int)(50 * wScale), (int)(25 * hScale));
                    c.Size = new System.Drawing.Size((int)(200 * wScale), (int)(50 * hScale));
                }
                else if (c.Name == "button2")
                {
                    c.Location = new System.Drawing.Point((int)(383 * wScale), (int)(823 * hScale));
                    c.Size = new System.Drawing.Size((int)(200 * wScale), (int)(50 * hScale));
                }
                else if (c.Name == "button3")
                {
                    c.Location = new System.Drawing.Point((int)(713 * wScale), (int)(823 * hScale));
                    c.Size = new System.Drawing.Size((int)(200 * wScale), (int)(50 * hScale));

                }
                else if (c is System.Windows.Forms.Form)
                {//窗体本身

                    // A form nested as a child keeps its location and only has its recorded size
                    // scaled.
                    c.Width = (int)(mapNametoOldCtrl[c.Name].Width * wScale);
                    c.Height = (int)(mapNametoOldCtrl[c.Name].Height * hScale);
                }
                else
                {
                    AutoScaleControl(c, wScale, hScale);
                }
            }
        }
        /// <summary>
        /// Scales the bounds recorded at construction, not the current ones, so repeated calls
        /// don't compound. The int casts truncate: a recorded Width of 75 at wScale 1.5 becomes
        /// 112. A name with no recorded entry makes the dictionary lookup throw
        /// KeyNotFoundException.
        /// </summary>
        private void AutoScaleControl(Control ctl, float wScale, float hScale)
        {
            int ctrLeft0 = mapNametoOldCtrl[ctl.Name].Left;
            int ctrTop0 = mapNametoOldCtrl[ctl.Name].Top;
            int ctrWidth0 = mapNametoOldCtrl[ctl.Name].Width;
            int ctrHeight0 = mapNametoOldCtrl[ctl.Name].Height;
            int ctrLeft = (int)(ctrLeft0 * wScale);//新的控件坐标和大小
            int ctrTop = (int)(ctrTop0 * hScale);
            int ctrWidth = (int)(ctrWidth0 * wScale);
            int ctrHeight = (int)(ctrHeight0 * hScale);
            ctl.Location = new System.Drawing.Point(ctrLeft, ctrTop);
            ctl.Size = new System.Drawing.Size(ctrWidth, ctrHeight);
        }
    }
}
