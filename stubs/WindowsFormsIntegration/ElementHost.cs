// Stand-in for System.Windows.Forms.Integration.ElementHost: a plain WinForms control where the WPF content would show (no WPF under Mono).
namespace System.Windows.Forms.Integration
{
    public class ElementHost : Control
    {
    }
}
