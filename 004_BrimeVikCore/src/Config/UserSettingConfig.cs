using BrimeVik.Core.Folders;
using BrimeVik.Tools.Storage;
using Newtonsoft.Json;

namespace BrimeVik.Core.Config
{
    /// <summary>
    /// Per-user display choices for the guide and the upload terms.
    /// </summary>
    public class UserSettingConfig
    {
        private static JsonFileStorage<UserSettingConfig> _store;

        public bool ShowGuide { get; set; }

        public bool ShowUploadProtocol { get; set; }
    }
}
