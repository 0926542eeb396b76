// Stand-in for AdWindows' Autodesk.Windows.RibbonItem: a ribbon button with its text and the command it runs.
namespace Autodesk.Windows
{
    public class RibbonItem
    {
        public string Text { get; set; }
        /// <summary>The command id the button runs (what UIFramework's ControlHelper reads).</summary>
        public string CommandId { get; set; }
    }
}
