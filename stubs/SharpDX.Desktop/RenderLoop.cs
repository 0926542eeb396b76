// Stand-in for SharpDX.Windows.RenderForm and RenderLoop (SharpDX.Desktop): a plain form and a loop that draws while it is open.
using System;
using System.Windows.Forms;

namespace SharpDX.Windows
{
    /// <summary>The window a swap chain draws into.</summary>
    public class RenderForm : Form
    {
        public RenderForm(string text)
        {
            Text = text;
            ClientSize = new System.Drawing.Size(800, 600);
        }
    }

    public static class RenderLoop
    {
        public delegate void RenderCallback();

        /// <summary>Shows the form and calls renderCallback between window messages until the form is closed.</summary>
        public static void Run(Control form, RenderCallback renderCallback)
        {
            bool closed = false;
            form.Disposed += (s, e) => closed = true;
            if (form is Form f)
                f.FormClosed += (s, e) => closed = true;
            form.Show();
            while (!closed && !form.IsDisposed)
            {
                renderCallback();
                Application.DoEvents();
            }
        }
    }
}
