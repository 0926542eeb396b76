/*
 * A cell controller that keeps a PrePaintControl reference for its owner to set, and passes each
 * value change on to ControllerBase without doing anything further.
 */
using System;
using System.Windows.Forms;

using EvroVik;
using EvroVik.ClipperLib;

using SourceGrid;
using SourceGrid.Cells;
using SourceGrid.Cells.Models;
using SourceGrid.Cells.Views;
using SourceGrid.Cells.Editors;
using SourceGrid.Cells.Controllers;

using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Exceptions;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.DB.ExtensibleStorage;
namespace CreateBricks
{
    public class ValueChangedEvent : ControllerBase
    {
        private PrePaintControl m_PreControl;
        /// <summary>
        /// Plain read-write access to the owning control; the constructor leaves it null.
        /// </summary>
        internal PrePaintControl PreControl
        {
            get
            {
                return m_PreControl;
            }
            set
            {
                m_PreControl = value;
            }
        }
        /// <summary>
        /// Calls only the base handler, so attaching this controller does not change
        /// ControllerBase's handling of value changes.
        /// </summary>
        public override void OnValueChanged(CellContext sender, EventArgs e)
        {
            base.OnValueChanged(sender, e);
        }
        public ValueChangedEvent() 
        {  }
    }
}
