using System.Globalization;

namespace BriveTro
{
    /// <summary>
    /// Checks of text typed by the user.
    /// </summary>
    public static class MyValidator
    {
        /// <summary>
        /// True when the whole text is one number, such as "3.5", "-100" or "1e3"; empty text and
        /// text with anything else in it are refused.
        /// </summary>
        public static bool CheckAllDouble(string text)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out _);
        }
    }
}
