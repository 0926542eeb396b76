/*
 * Defines the message dialog and its hidden owner. MessageForm places two labels and two buttons
 * at fixed spots in a 420 by 170 client area. transparentForm is a borderless, fully transparent
 * form with no taskbar entry, kept as one lazily made instance.
 */
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A message box with a title, a hint and OK / Cancel buttons.
/// </summary>
public class MessageForm : Form
{
   public Label label_Title = new Label();
   public Label label_Hint = new Label();
   public Button button_ok = new Button();
   public Button button_cancel = new Button();

   public MessageForm()
   {
       ClientSize = new Size(420, 170);
       FormBorderStyle = FormBorderStyle.FixedDialog;
       // With Manual placement, the form opens at Location, which is (0,0) unless the caller sets
       // it.
       StartPosition = FormStartPosition.Manual;
       label_Title.SetBounds(20, 15, 380, 40);
       label_Hint.SetBounds(20, 60, 380, 50);
       button_ok.SetBounds(220, 125, 85, 28);
       button_ok.Text = "OK";
       // Each button's DialogResult closes a ShowDialog call with that result. AcceptButton and
       // CancelButton map Enter and Esc to the two buttons.
       button_ok.DialogResult = DialogResult.OK;
       button_cancel.SetBounds(315, 125, 85, 28);
       button_cancel.Text = "Cancel";
       button_cancel.DialogResult = DialogResult.Cancel;
       Controls.AddRange(new Control[] { label_Title, label_Hint, button_ok, button_cancel });
       AcceptButton = button_ok;
       CancelButton = button_cancel;
   }
}

/// <summary>
/// The invisible owner that message forms are shown over.
/// </summary>
public class transparentForm : Form
{
   private static transparentForm instance;

   public static transparentForm Instance
   {
       get
       {
           // A disposed owner is replaced, so closing it does not break later messages.
           if (instance == null || instance.IsDisposed)
               instance = new transparentForm();
           return instance;
       }
   }

   private transparentForm()
   {
       FormBorderStyle = FormBorderStyle.None;
       ShowInTaskbar = false;
       Opacity = 0;
   }
}
