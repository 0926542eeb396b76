/*
 * Ties the rotate-valve window to Revit. The form is kept as one instance, and every OK gesture
 * goes through button1_Click, which raises an external event. RotateHandler then does the pick and
 * the rotation in Revit's API context, inside one transaction. Load creates the event helper and
 * starts a keyboard hook that lets Esc close the window. FormClosed stops the hook, disposes the
 * helper and clears the instance, so GetInstance builds a new window next time.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using BriveTro;

namespace Revit_机电工具集.旋转阀门
{
    /// <summary>
    /// The tool window: each OK (确定, Enter, a double click) picks a pipe fitting and turns it
    /// about its hand orientation by the angle in the box (90 when 90° is ticked); Esc closes.
    /// </summary>
    public partial class RotateValveForm
    {
        private RotateValveForm()
        {
            InitializeComponent();
        }

        /// <summary>The open window, or a new one when there is none.</summary>
        public static RotateValveForm GetInstance()
        {
            // A closed form is disposed, so the IsDisposed test also gives a new window after a
            // close, even if instance was not cleared.
            if (instance == null || instance.IsDisposed)
                instance = new RotateValveForm();
            return instance;
        }

        private void RotateValveForm_Load(object sender, EventArgs e)
        {
            // The default is set only when the box is empty, so text already in the box is kept.
            if (comboBox1.Text.Length == 0)
                comboBox1.SelectedItem = "90";
            // button1_Click raises this helper, so it is made on load, before the window can take
            // a click. The handler gets this form so it can read the form's state when Revit runs
            // it.
            exevHelper = new ExternalEventHelper(new RotateHandler(this));
            // The hook sees key-downs in any window of this thread, so Esc closes the tool even
            // when another window has the focus.
            kh = new m_Hook.KeyboardHook();
            kh.KeyDown += RotateValveForm_KeyDown;
            kh.Start();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // With 90° ticked, the box is overwritten before the event is raised, so the angle is
            // 90 whatever was typed.
            if (checkBox1.Checked)
                comboBox1.Text = "90";
            // The rotation itself runs in RotateHandler.Execute, the handler this helper was built
            // with on load.
            exevHelper.Raise();
        }

        private void label1_DoubleClick(object sender, EventArgs e)
        {
            button1_Click(sender, e);
        }

        private void panel1_DoubleClick(object sender, EventArgs e)
        {
            button1_Click(sender, e);
        }

        private void RotateValveForm_DoubleClick(object sender, EventArgs e)
        {
            button1_Click(sender, e);
        }

        private void RotateValveForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                e.Handled = true;
                Close();
            }
        }

        private void RotateValveForm_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter is handled on key up here, while Esc is handled on key down through the hook.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                button1_Click(sender, e);
            }
        }

        private void RotateValveForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The null-conditional calls cover a window that closes before Load has set these
            // fields.
            kh?.Stop();
            exevHelper?.Dispose();
            // Cleared so that the next GetInstance builds a fresh window.
            instance = null;
        }

        /// <summary>Rotates a picked valve in Revit's API context, in one transaction.</summary>
        private class RotateHandler : IExternalEventHandler
        {
            private readonly RotateValveForm form;
            public RotateHandler(RotateValveForm form) { this.form = form; }

            public void Execute(UIApplication app)
            {
                // Uses _uidoc when it is set; otherwise it uses the document that is active when
                // Revit runs the event.
                UIDocument uidoc = form._uidoc ?? app.ActiveUIDocument;
                Transaction t = new Transaction(uidoc.Document, "旋转阀门");
                t.Start();
                // A cancelled pick, such as Esc during selection, throws
                // OperationCanceledException. The transaction is then rolled back, so the model is
                // left as it was.
                try
                {
                    form.RotatePickedValve(uidoc.Document, uidoc.Selection);
                    t.Commit();
                }
                catch (Autodesk.Revit.Exceptions.OperationCanceledException)
                {
                    t.RollBack();
                }
            }

            public string GetName()
            {
                return "旋转阀门";
            }
        }
    }
}
