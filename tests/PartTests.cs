/*
 * Tests a licence class through its static code fields, a centred message form, an RSA key
 * generator and an assembly loader. The licence fields are static, so the licence test restores
 * them in finally to keep them from leaking into other tests.
 */
using System;
using System.Windows.Forms;
using Xunit;

// 018_part: the licence checks, the message form, the key pair and the assembly loader.
public class PartTests
{
    /// <summary>
    /// Sets RAC, Duct and ACLength from the arguments and nulls every other code, so a call with no
    /// arguments clears them all.
    /// </summary>
    static void Store(string rac = null, string duct = null, int length = 0)
    {
        PurchasedLicense.RAC = rac; PurchasedLicense.RST = null; PurchasedLicense.XXP = null; PurchasedLicense.Duct = duct;
        PurchasedLicense.Advance = PurchasedLicense.QDrawing = PurchasedLicense.MEP = null;
        PurchasedLicense.ACLength = length;
    }

    [Fact]
    public void LicenceChecksRefuseWithoutAGoodCode()
    {
        try
        {
            Store();
            Assert.False(PurchasedLicense.GetRAC() || PurchasedLicense.GetRST() || PurchasedLicense.GetXXP() || PurchasedLicense.GetDuct()
                || PurchasedLicense.GetAdvance() || PurchasedLicense.GetQDrawing() || PurchasedLicense.GetMEP());
            // The code is unmixed to its last ACLength characters; the wrong length, or a Duct code of another product, refuses.
            Store(rac: "0123456789", length: 10);
            // Of 20 characters, only the last ACLength (10) are kept.
            Assert.Equal("0123456789", PurchasedLicense.GetOriginAC("xxxxxxxxxx0123456789"));
            Assert.False(PurchasedLicense.GetRAC());
            Store(duct: "abcdefghijRacDTS2012", length: 10);
            Assert.False(PurchasedLicense.GetDuct() || PurchasedLicense.GetRAC());
        }
        finally { Store(); }
    }

    [Fact]
    public void UsedUpMessageShowsCentredWithOneButton()
    {
        MessageForm shown = null;
        // The timer ticks on the message loop while the message is up: it finds the MessageForm,
        // stops itself so it clicks only once, keeps the form for the asserts and closes it.
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f is MessageForm m) { timer.Stop(); shown = m; m.button_cancel.PerformClick(); return; }
        };
        timer.Start();
        new License().ShowAdvanceLicenseUsedupMsg();
        var area = Screen.PrimaryScreen.WorkingArea;
        Assert.False(shown.button_ok.Visible);
        Assert.Equal("OK", shown.button_cancel.Text);
        // Centring is measured against the primary screen's working area, using integer division.
        Assert.Equal((area.Width - shown.Width) / 2, shown.Left);
        Assert.Equal((area.Height - shown.Height) / 2, shown.Top);
    }

    [Fact]
    public void KeyPairAndAssemblyLoading()
    {
        var rsa = new RSAGenerator();
        // In .NET's XML key format, <D> is the private exponent, so only the private key holds it.
        Assert.DoesNotContain("<D>", rsa.getPublicKey());
        Assert.Contains("<D>", rsa.getPrivateKey());
        string dll = typeof(License).Assembly.Location;
        Assert.True(new DllTool().LoadAssembly(dll, true));
        // Both a missing path and a temp file that is no assembly give false.
        Assert.False(new DllTool().LoadAssembly(dll + ".missing"));
        Assert.False(new DllTool().LoadAssembly(System.IO.Path.GetTempFileName()));
    }
}
