/*
 * Exercises the part library from a console. It prints each purchased-licence check and each
 * grace-period check, then shows the used-up licence message while a timer reports the message
 * form's layout and dismisses it. After that it prints the screen's working area, the RSA key
 * lengths, two assembly loads and the image path.
 */
using System;
using System.Windows.Forms;

// Calls the part library's jobs as its add-ins would and prints the results.
class Program
{
    /// <summary>
    /// The Windows Forms timer and the modal message form need a single-threaded apartment.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
        Console.WriteLine("RAC {0}, RST {1}, XXP {2}, Duct {3}, Advance {4}, QDrawing {5}, MEP {6}",
            PurchasedLicense.GetRAC(), PurchasedLicense.GetRST(), PurchasedLicense.GetXXP(), PurchasedLicense.GetDuct(),
            PurchasedLicense.GetAdvance(), PurchasedLicense.GetQDrawing(), PurchasedLicense.GetMEP());
        Console.WriteLine("grace periods: ADV {0}, Drawing {1}, MEP {2}",
            License.HasADVGracePeriod("key"), License.HasDrawingGracePeriod(), License.HasMEPGracePeriod("cmd"));

        // The message form is modal: a timer prints what it shows, then presses its one button.
        Timer timer = new Timer { Interval = 500 };
        // This is a Windows Forms timer, so its ticks run on the UI thread. They keep coming while
        // ShowAdvanceLicenseUsedupMsg waits on its modal form, because that form pumps messages.
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
            {
                MessageForm m = f as MessageForm;
                if (m == null) continue;
                // Stopped first, so that later ticks do not report or click again.
                timer.Stop();
                Console.WriteLine("message: {0} | at {1}, size {2}, OK shown {3}, button '{4}'",
                    m.label_Title.Text.Replace("\n", ""), m.Location, m.Size, m.button_ok.Visible, m.button_cancel.Text);
                m.button_cancel.PerformClick();
                return;
            }
        };
        timer.Start();
        // Blocks until the timer clicks the form's button. If no MessageForm opens, the call
        // returns on its own and the timer keeps running.
        new License().ShowAdvanceLicenseUsedupMsg();
        Console.WriteLine("screen working area {0}", Screen.PrimaryScreen.WorkingArea);

        RSAGenerator rsa = new RSAGenerator();
        Console.WriteLine("public key {0} chars, private key {1} chars", rsa.getPublicKey().Length, rsa.getPrivateKey().Length);

        // The first argument names the assembly to load. Without one, the library's own file is
        // loaded.
        string dll = args.Length > 0 ? args[0] : typeof(License).Assembly.Location;
        Console.WriteLine("LoadAssembly({0}) = {1}", dll, new DllTool().LoadAssembly(dll, true));
        // A path that does not exist, to show what LoadAssembly returns when loading fails.
        Console.WriteLine("LoadAssembly(missing) = {0}", new DllTool().LoadAssembly(dll + ".missing"));
        Console.WriteLine("image path '{0}'", PathTool.GetImagePath());
    }
}
