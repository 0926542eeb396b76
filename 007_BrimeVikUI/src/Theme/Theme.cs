/*
 * Holds one branding theme: an id, company name, website, update time, two brushes and three
 * logos. Setting MainColorBrush also derives SecondColorBrush. Each logo getter falls back to a
 * built-in pack resource while its field is null. The images are kept out of JSON serialization;
 * the matching path strings are kept instead, so the images can be reloaded from disk after the
 * theme is read back.
 */
using System;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Newtonsoft.Json;

namespace BrimeVik.UI.Theme
{
    class Theme
    {
        /// <summary>
        /// Built-in images from the application's own resources, returned by the logo getters
        /// whenever no logo has been set.
        /// </summary>
        [JsonIgnore]
        private ImageSource _defaultCompanyLogo = new BitmapImage(new Uri("pack://application:,,,/BrimeVik.UI;component/Resources/default_company_logo.png"));
        [JsonIgnore]
        private ImageSource _defaultCompanyTailorLogo = new BitmapImage(new Uri("pack://application:,,,/BrimeVik.UI;component/Resources/default_company_tailor_logo.png"));
        [JsonIgnore]
        private ImageSource _defaultCompanyTailorLoginLogo = new BitmapImage(new Uri("pack://application:,,,/BrimeVik.UI;component/Resources/default_company_tailor_login_logo.png"));

        private SolidColorBrush _mainColorBrush;
        [JsonIgnore]
        private ImageSource _logo;
        [JsonIgnore]
        private ImageSource _tailorLogo;
        [JsonIgnore]
        private ImageSource _tailorLoginLogo;

        #region properties
        public string Id { get; set; }

        public SolidColorBrush MainColorBrush
        {
            get { return _mainColorBrush; }
            set
            {
                // Reference comparison, so assigning the same brush object again leaves
                // SecondColorBrush as it is.
                if (value != _mainColorBrush)
                {
                    _mainColorBrush = value;
                    // Each RGB channel is raised by 15, or set to 255 when it is above 240, and
                    // alpha is copied; for example 255, 92, 1 becomes 255, 107, 16.
                    SecondColorBrush = new SolidColorBrush(new Color()
                    {
                        A = _mainColorBrush.Color.A,
                        R = (byte)(_mainColorBrush.Color.R > 240 ? 255: _mainColorBrush.Color.R + 15),
                        G = (byte)(_mainColorBrush.Color.G > 240 ? 255 : _mainColorBrush.Color.G + 15),
                        B = (byte)(_mainColorBrush.Color.B > 240 ? 255 : _mainColorBrush.Color.B + 15)
                    });
                }
            }
        }

        public SolidColorBrush SecondColorBrush { get; private set; }

        public SolidColorBrush FamilyActiveBorderBrush { get; set; }

        /// <summary>
        /// Local file of the logo; ThemeManager.RestoreTheme reloads Logo from this path after the
        /// theme is read back.
        /// </summary>
        public string LogoPath { get; set; }

        [JsonIgnore]
        public ImageSource Logo
        {
            get
            {
                return _logo ?? _defaultCompanyLogo;
            }
            set
            {
                _logo = value;
            }
        }

        public string TailorLogoPath { get; set; }

        [JsonIgnore]
        public ImageSource TailorLogo
        {
            get
            {
                return _tailorLogo ?? _defaultCompanyTailorLogo;
            }
            set
            {
                _tailorLogo = value;
            }
        }

        public string TailorLoginLogoPath { get; set; }

        [JsonIgnore]
        public ImageSource TailorLoginLogo
        {
            get
            {
                return _tailorLoginLogo ?? _defaultCompanyTailorLoginLogo;
            }
            set
            {
                _tailorLoginLogo = value;
            }
        }

        public string CompanyName { get; set; }

        public string Website { get; set; }

        public DateTime UpdateDate { get; set; }

        #endregion
    }
}
