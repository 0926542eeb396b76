using System;

namespace BrimeVik.UI.Managers
{
    /// <summary>
    /// The family browser's settings for this session: whether only families the running Revit
    /// version opens are listed (on by default).
    /// </summary>
    public class SettingsManager
    {
        private bool _compatibleModelOnly = true;

        public static SettingsManager Instance { get; } = new SettingsManager();

        public event EventHandler SettingsChanged;

        public bool CompatibleModelOnly
        {
            get { return _compatibleModelOnly; }
            set
            {
                if (_compatibleModelOnly != value)
                {
                    _compatibleModelOnly = value;
                    SettingsChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }
    }
}
