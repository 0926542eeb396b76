/*
 * Reads and writes settings in INI files through the Win32 profile functions declared in
 * IniAccess, plus a small prompt record file handled with plain stream I/O. The Read and Write
 * overloads target the local configuration file by default, a network-share copy when share is
 * true, or any path the caller names. Reads return the value trimmed, or lpDefault when the key is
 * missing. The prompt record is written in GB2312 as a single section and key, replacing the file
 * each time. ReadPrompt parses that record line by line and creates it with the default value when
 * it is missing or empty.
 */
using System.Text;
using System.IO;

namespace PriviRa.Utils
{
    internal class OTSetting
    {
        /// <summary>
        /// This is the default target of the Read and Write overloads that take neither a file name
        /// nor a share flag, and the value GetConfigFile returns.
        /// </summary>
        public static string mConfigFilePath = "C:\\ProgramData\\hdltools\\RenvetoConfig.ini";
        /// <summary>
        /// This path is used in place of the local file when an overload's share flag is true.
        /// </summary>
        public static string mConfigFilePathShare = "\\\\203.0.113.11\\projectdata\\上海所有配置文件\\RenvetoConfig.ini";
        public static string mConfigFileSecrete = "\\\\203.0.113.11\\projectdata\\上海所有配置文件\\Secretary.ini";  
        /// <summary>
        /// Only WritePrompt and ReadPrompt use this file, and they use stream I/O instead of the
        /// profile API.
        /// </summary>
        private static string promotionRecordFile = "C:\\PromotionRecords.ini";
        public static string GetConfigFile()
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
         
        public static void Write(string lpAppName, string lpKeyName, string lpString, bool share)
        {
            IniAccess.WritePrivateProfileString(lpAppName, lpKeyName, lpString, share ? mConfigFilePathShare : mConfigFilePath);
        }
        public static string Read(string lpAppName, string lpKeyName, string lpDefault, int nSize)
        {
            var sb = new StringBuilder(nSize);
            // nSize is both the buffer capacity and the size passed to Win32, so a value longer
            // than nSize - 1 characters comes back cut short.
            IniAccess.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, sb, nSize, mConfigFilePath);
            return sb.ToString().Trim();
        }

        
        public static string Read(string lpAppName, string lpKeyName, string lpDefault, int nSize, string fileName)
        {
            var sb = new StringBuilder(nSize);
            IniAccess.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, sb, nSize, fileName);
            return sb.ToString().Trim();
        }
        public static string Read(string lpAppName, string lpKeyName, string lpDefault, int nSize, bool share)
        {
            var sb = new StringBuilder(nSize);
            IniAccess.GetPrivateProfileString(lpAppName, lpKeyName, lpDefault, sb, nSize, share ? mConfigFilePathShare : mConfigFilePath);
            return sb.ToString().Trim();
        }
		
        public static void WritePrompt(string lpAppName, string lpKeyName, string lpString)
        {
            // append is false, so every call overwrites the file and only the latest section and
            // key survive.
            StreamWriter swW = new StreamWriter(promotionRecordFile, false, Encoding.GetEncoding("GB2312"));
            swW.WriteLine("[" + lpAppName + "]");
            swW.WriteLine(lpKeyName + "=" + lpString);
            swW.Flush();
            swW.Close();
        }


        public static string ReadPrompt(string lpAppName, string lpKeyName, string lpDefault, int nSize)
        {
            int status = 0;
            string sline;
            string[] sarr;
            // An existing but empty file is initialised the same way as a missing one: the default
            // is written under lpAppName and returned without reading anything.
            if (File.Exists(promotionRecordFile) && new System.IO.FileInfo(promotionRecordFile).Length == 0)
            {
                StreamWriter swW = new StreamWriter(promotionRecordFile, false, Encoding.GetEncoding("GB2312"));
                swW.WriteLine("[" + lpAppName + "]");
                swW.WriteLine(lpKeyName + "=" + lpDefault);
                swW.Flush();
                swW.Close();
                return lpDefault;
            }

            if (!File.Exists(promotionRecordFile))
            {
                StreamWriter swW = new StreamWriter(promotionRecordFile, false, Encoding.GetEncoding("GB2312"));
                swW.WriteLine("[" + lpAppName + "]");
                swW.WriteLine(lpKeyName + "=" + lpDefault);
                swW.Flush();
                swW.Close();
                return lpDefault;
            }
            
            using (var sr = new StreamReader(promotionRecordFile, Encoding.Default))
            {
                // Section headers and blank lines are skipped. Outside the Building case, a key
                // therefore matches whatever section it sits in.
                while ((sline = sr.ReadLine()) != null)
                {
                    if (sline == "" || sline.Substring(0, 1) == "[")
                    {
                        continue;
                    }
                    // The split happens on every '=', so sarr[1] is only the text between the
                    // first and second '='. For example, the line Floor=3=4 read with key Floor
                    // gives 3.
                    sarr = sline.Split('=');
                    switch (lpKeyName)
                    {
                        // For the Building key the result depends on lpAppName. The listed
                        // commands return the first Building value found, while any other name
                        // reaches the end and gets lpDefault.
                        case "Building":
                            {

                                switch (lpAppName)
                                {
                                    case "CreateWall":
                                    case "CreateDoor":
                                    case "CreateFloor":
                                    case "CreateWindow":
                                    case "Move":
                                    case "Copy":
                                    case "ArraySpace":
                                    case "CreateLightSwitch":
                                        // For example, a file holding [Move] then Building=B2,
                                        // read as ReadPrompt("CreateWall", "Building", "", n),
                                        // returns B2 even though the section is Move.
                                        switch (sarr[0])
                                        {
                                            case "Building":
                                                {
                                                    return sarr[1];
                                                }
                                        }
                                        break;
                                    case "PLEQLabelSkeleton":
                                        switch (sarr[0])
                                        {
                                            case "Building":
                                                {
                                                    // This case only sets status and prints the value
                                                    // without returning it. The loop keeps going and the
                                                    // call ends with lpDefault.
                                                    status = 1;
                                                    System.Diagnostics.Debug.Print(sarr[1]);
                                                    break;
                                                }
                                        }
                                        break;
                                }

                                break;

                            }
                        default:
                            {

                                if (sarr[0] == lpKeyName)
                                {

                                    return sarr[1];
                                }

                                break;

                            }
                    }
                }
                sr.Close();
            }
           
            // This line is reached when no line produced a value, including every Building read
            // whose lpAppName is not one of the commands that return it.
            return lpDefault;
        }
		

    }
}
