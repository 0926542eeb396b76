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

        /// <summary>
        /// Reads the user's settings (a new set when none were saved); later Saves go to the same file.
        /// </summary>
        public static UserSettingConfig CreateOrRead(long userId)
        {
            _store = new JsonFileStorage<UserSettingConfig>(UsersFolder.Default.GetUserFolder(userId).UserSettingFilePath);
            return _store.Read();
        }

        public void Save()
        {
            _store?.Store(this);
        }
    }
}
