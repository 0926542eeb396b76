/*
 * Answers grace-period queries for the advanced, drawing and MEP features, each returning true
 * whatever argument it gets, and shows a modal notice that the advanced license has been used up.
 */
using System.Windows.Forms;

public class License
{
   public static bool HasADVGracePeriod(string key)
   {

       return true;
   }

   public static bool HasDrawingGracePeriod()
   {

       return true;
   }

   public static bool HasMEPGracePeriod(string CommandName)
   {

       return true;
   }

   public void ShowAdvanceLicenseUsedupMsg()
   {
       MessageForm frmMessage = new MessageForm();
       frmMessage.label_Title.Text = "AdvancedTools license has already \nbeen applied up to six times!";
       frmMessage.label_Hint.Text = "To install another AdvancedTools license, please remove \nyour license key file and contact our member services.";
       frmMessage.button_ok.Visible = false;
       frmMessage.button_cancel.Text = "OK";
       // The shared transparent form owns the dialog and is shown behind it, then hidden once
       // ShowDialog returns.
       frmMessage.Owner = transparentForm.Instance;
       transparentForm.Instance.Show();
       // Centers the dialog in the primary screen's working area, e.g. a 1920x1040 area and a
       // 400x200 form give (760, 420).
       frmMessage.Location = new System.Drawing.Point((Screen.PrimaryScreen.WorkingArea.Width - frmMessage.Size.Width) / 2, (Screen.PrimaryScreen.WorkingArea.Height - frmMessage.Size.Height) / 2);
       frmMessage.ShowInTaskbar = false;
       frmMessage.ShowDialog();
       transparentForm.Instance.Hide();
   }
}
