/*
 * Keeps the application's current Theme and raises ThemeChanged when it is replaced. Its single,
 * eagerly created instance builds a built-in default, then restores the theme whose id is stored
 * in CurrentThemePath from that theme's theme.dat and saved images. LoadCompanyTheme reuses a
 * company's cached theme, or downloads logos and rebuilds and saves it when the cache is missing
 * or older than the company record. Whenever no theme is set, CurTheme reports the default.
 */
using System;
using System.Windows.Media;
using System.Threading.Tasks;
using System.IO;
using System.Windows.Media.Imaging;
using BrimeVik.Core.Folders;
using ObneTor.Service;
using ObneTor;
using BrimeVik.Tools.OS;
using System.Windows;

namespace BrimeVik.UI.Theme
{
    class ThemeManager
    {
        /// <summary>
        /// Holds the id of the theme to restore at startup; the same folder has one subfolder per
        /// theme id with theme.dat and the logo files.
        /// </summary>
        public static string CurrentThemePath { get; } = Path.Combine(ContentFolder.Default.ThemeFoler, "current.tid");
        private Theme _default = null;
        private Theme _curTheme = null;

        public event EventHandler ThemeChanged;

        #region Singleton

        private static ThemeManager _instance = new ThemeManager();

        public static ThemeManager Instance { get { return _instance; } }

        private ThemeManager() {
            // Logo stays unset, so Theme's company logo resource is used, while both tailor logos
            // are replaced by user resources.
            _default = new Theme { 
                Id = "Default", 
                MainColorBrush = new SolidColorBrush(new Color {
                    A = 0xFF,
                    R = 0xFF,
                    G = 0x5C,
                    B = 0x01
                }),
                FamilyActiveBorderBrush = new SolidColorBrush(new Color
                {
                    A = 0xFF,
                    R = 0xFB,
                    G = 0xD7,
                    B = 0xC2
                }),
                TailorLogo = new BitmapImage(new Uri("pack://application:,,,/BrimeVik.UI;component/Resources/default_user_tailor_logo.png")),
                TailorLoginLogo = new BitmapImage(new Uri("pack://application:,,,/BrimeVik.UI;component/Resources/default_user_tailor_login_logo.png")),
                CompanyName = "",
                Website = Utilities.Constants.PRIDEMEX_COMPANY_HOME_URL
            };
            Theme currentTheme = _default;
            string currentThemeId = ConfigFileHelper.ReadFileEncrypt<string>(CurrentThemePath);
            if (currentThemeId != null)
            {
                // If ReadFileEncrypt yields null, RestoreTheme yields null and the CurTheme getter
                // then returns _default.
                currentTheme = RestoreTheme(currentThemeId);
            }
            // No handler can be attached while the constructor runs, so any event raised by this
            // assignment reaches no one.
            CurTheme  = currentTheme;
        }
        #endregion

        public Theme CurTheme {
            get
            {
                if (_curTheme == null)
                    return _default;
                return _curTheme;
            }
            set
            {
                // ThemeChanged is raised only when a different Theme object is assigned.
                if (value != _curTheme)
                {
                    _curTheme = value;
                    ThemeChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Async void, so callers cannot await it, and CurTheme changes only after the lookup and
        /// any download finish. A null companyId goes straight to the default theme.
        /// </summary>
        public async void LoadCompanyTheme(string companyId)
        {
            Theme currentTheme = null;
            if (companyId != null)
            {
                currentTheme = RestoreTheme(companyId);
                bool needDownloadTheme = false;
                // The cached theme is rebuilt when there is none or when the record's updateDate
                // is later than its UpdateDate. If no record is found, the cached theme, possibly
                // null, is kept.
                PmCompany company = await CRUDInterface<PmCompany>.FindById(companyId);
                if (company != null)
                {
                    if (currentTheme == null)
                    {
                        needDownloadTheme = true;
                    } else if (company.updateDate > currentTheme.UpdateDate) {
                        needDownloadTheme = true;
                    }

                    if (needDownloadTheme)
                    {
                        currentTheme = await DownloadTheme(company);
                    }
                }
            }
            CurTheme = currentTheme ?? _default;
        }

        /// <summary>
        /// Reads theme.dat from the id's subfolder, then reloads each logo whose path was saved; a
        /// missing file leaves that logo null, so its getter returns the built-in image.
        /// </summary>
        private Theme RestoreTheme(string themeId)
        {
            if (themeId != null)
            {
                Theme theme = ConfigFileHelper.ReadFileEncrypt<Theme>(
                     Path.Combine(ContentFolder.Default.ThemeFoler, themeId, "theme.dat")
                );
                if (theme != null)
                {
                    if (theme.LogoPath != null)
                    {
                        theme.Logo = RestoreImage(theme.LogoPath);
                    }
                    if (theme.TailorLogoPath != null)
                    {
                        theme.TailorLogo = RestoreImage(theme.TailorLogoPath);
                    }
                    if (theme.TailorLoginLogoPath != null)
                    {
                        theme.TailorLoginLogo = RestoreImage(theme.TailorLoginLogoPath);
                    }
                }
                return theme;
            }
            return null;
        }

        private BitmapImage RestoreImage(string imagePath)
        {
            if (imagePath != null && File.Exists(imagePath))
            {
                var bitmap = new BitmapImage();
                bitmap.BeginInit();
                // OnLoad reads the whole file during EndInit so it is not kept open, and
                // IgnoreImageCache skips WPF's image cache, so a file downloaded again to the same
                // path is read anew.
                bitmap.CacheOption = BitmapCacheOption.OnLoad;
                bitmap.CreateOptions = BitmapCreateOptions.IgnoreImageCache;
                bitmap.UriSource = new Uri(imagePath);
                bitmap.EndInit();
                return bitmap;
            }
            return null;
        }

        private async Task<Theme> DownloadTheme(PmCompany company)
        {
            string themeFolder = Path.Combine(ContentFolder.Default.ThemeFoler, company.id);
            string themePath = Path.Combine(themeFolder, "theme.dat");

            if (!Directory.Exists(themeFolder))
            {
                Directory.CreateDirectory(themeFolder);
            }
            // Website resolves "vip/" plus tailorUrl, or the id, against the home URL by
            // relative-URI rules, so the base's last path segment is replaced unless the base ends
            // in '/'.
            Theme theme = new Theme { Id = company.id, CompanyName = company.shortName ?? company.name, Website = new Uri(new Uri(Utilities.Constants.PRIDEMEX_COMPANY_HOME_URL), "vip/" + (company.tailorUrl ?? company.id)).ToString(), UpdateDate = company.updateDate };
            if (company.logoImg != null)
            {
                // The local name is a fixed name plus the remote name from its last dot on:
                // "a/logo.png" gives "Logo.png", no dot gives "Logo". The path is kept even if the
                // download fails.
                int index = company.logoImg.LastIndexOf('.');
                theme.LogoPath = Path.Combine(themeFolder, "Logo" + (index != -1 ? company.logoImg.Substring(index) : string.Empty));
                theme.Logo = await DownloadImage(company.logoImg, theme.LogoPath);
            }
            
            if (company.tailorLogo != null)
            {
                int index = company.tailorLogo.LastIndexOf('.');
                theme.TailorLogoPath = Path.Combine(themeFolder, "TailorLogo" + (index != -1 ? company.tailorLogo.Substring(index) : string.Empty));
                theme.TailorLogo = await DownloadImage(company.tailorLogo, theme.TailorLogoPath);
            }

            if (company.tailorLoginLogo != null)
            {
                int index = company.tailorLoginLogo.LastIndexOf('.');
                theme.TailorLoginLogoPath = Path.Combine(themeFolder, "TailorLoginLogo" + (index != -1 ? company.tailorLoginLogo.Substring(index) : string.Empty));
                theme.TailorLoginLogo = await DownloadImage(company.tailorLoginLogo, theme.TailorLoginLogoPath);
            }

            // Only a theme value ending in "colorRed.css" selects the first brush pair; any other
            // value, null included, gets the second.
            if (company.theme != null && company.theme.EndsWith("colorRed.css"))
            {
                theme.MainColorBrush = new SolidColorBrush(new Color
                {
                    A = 0xFF,
                    R = 0xC4,
                    G = 0x26,
                    B = 0x1D
                });
                theme.FamilyActiveBorderBrush = new SolidColorBrush(new Color
                {
                    A = 0xFF,
                    R = 0xf6,
                    G = 0xc6,
                    B = 0xc3
                });
            }
            else
            {
                theme.MainColorBrush = new SolidColorBrush(new Color
                {
                    A = 0xFF,
                    R = 0x5F,
                    G = 0x9B,
                    B = 0xF9
                });
                theme.FamilyActiveBorderBrush = new SolidColorBrush(new Color
                {
                    A = 0xFF,
                    R = 0xc3,
                    G = 0xdb,
                    B = 0xff
                });
            }

            // Written after the downloads, so the startup restore and later LoadCompanyTheme calls
            // reuse it until the company's updateDate moves forward.
            ConfigFileHelper.WriteFileEncrypt<Theme>(
                theme,
                themePath,
                false
            );
            return theme;
        }

        private async Task<BitmapImage> DownloadImage(string remoteUrl, string localPath)
        {
            // Null when the download reports failure, leaving that logo on its built-in fallback.
            if (await ObneTorEx.DownloadUrlFileTask(remoteUrl, localPath))
            {
                return RestoreImage(localPath);
            }
            return null;
        }
    }
}
