/*
 * Reads and writes INI-style section/key entries through IniAccess. Each overload picks its target
 * file: the main config file, a file the caller names, a shared config file, or a record file.
 * Every path is built once, when the type loads, under the current user's Documents folder, so all
 * callers use the same files. Each read fills a new buffer and returns its text.
 */
using System; 
using System.Windows.Forms; 
using System.Text;
using PriviRa.Utils;

class OTSetting
{
    /// <summary>
    /// The overloads with no file argument use this path, and GetConfigFile returns it.
    /// </summary>
    public static string mConfigFilePath = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\BRABETRA\\BRIRODORRevitKM1.ini";
    public static string mConfigFilePathShare = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\BRABETRA\\BRIRODORRevitKMShare.ini";
    public static string mConfigFileSecrete = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\BRABETRA\\A4B5C6D.txt";

    /// <summary>
    /// Private, so other code reaches this file only through WritePrompt and ReadPrompt.
    /// </summary>
    private static string promotionRecordFile = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\BRABETRA\\Proj.data";
    private static string localMochineInfo = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\LMIF\\45321FDA.txt";

    public static String GetConfigFile()
    {
        return mConfigFilePath;
    }

    public static void Write(string lpAppName, string lpKeyName, string lpString)
    {
        IniAccess.WritePrivateProfileString(lpAppName, lpKeyName, lpString, mConfigFilePath);
    }

    public static void Write(string lpAppName, string lpKeyName, string lpString, string fielName)
    {
        IniAccess.WritePrivateProfileString(lpAppName, lpKeyName, lpString, fielName);
    }

    /// <summary>
    /// The share flag only selects this overload and its value is never read, so passing false
    /// still writes to the shared file.
    /// </summary>
    public static void Write(string lpAppName, string lpKeyName, string lpString, Boolean share)
    {
        IniAccess.WritePrivateProfileString(lpAppName, lpKeyName, lpString, mConfigFilePathShare);
    }

    public static String Read(string lpAppName, string lpKeyName, string lpDefault, int nSize)
    {
        StringBuilder temp = new StringBuilder(500);
        IniAccess.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, temp, nSize, mConfigFilePath);
        return temp.ToString();
    }

    public static String Read(string lpAppName, string lpKeyName, string lpDefault, int nSize, string fileName)
    {
        StringBuilder temp = new StringBuilder(500);
        IniAccess.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, temp, nSize, fileName);
        return temp.ToString();
    }

    /// <summary>
    /// As with the matching Write, share's value is ignored, so true and false both read from the
    /// shared file.
    /// </summary>
    public static String Read(string lpAppName, string lpKeyName, string lpDefault, int nSize, Boolean share)
    {
        StringBuilder temp = new StringBuilder(500);
        IniAccess.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, temp, nSize, mConfigFilePathShare);
        return temp.ToString();
    }

    public static void WritePrompt(string lpAppName, string lpKeyName, string lpString)
    {
        IniAccess.WritePrivateProfileString(lpAppName, lpKeyName, lpString, promotionRecordFile);
    }

    public static String ReadPrompt(string lpAppName, string lpKeyName, string lpDefault, int nSize)
    {
        StringBuilder temp = new StringBuilder(500);
        IniAccess.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, temp, nSize, promotionRecordFile);
        return temp.ToString();
    }
}
