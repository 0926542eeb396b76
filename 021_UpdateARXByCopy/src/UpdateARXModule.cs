/*
 * Performs the updates that Main runs in sequence. UpdateARXModules copies the per-CAD-version
 * plugin folders, Support and PackageContents.xml from the install folder into the bundle through
 * CopyNewFileByFolder and CopyNewFile. Those two copy a file only when it is absent or when the
 * source is over three minutes newer, using the kernel32 CopyFile import with failIfExists false
 * so existing targets are overwritten. The Copy…LoadSetting methods seed Revit add-in manifests
 * with File.Copy and point their assembly paths into the install folder through the RevitAddIns
 * manifest API. CopyDecorateFiles reuses the folder copy for material textures.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using Autodesk.RevitAddIns;

namespace UpdateARXByCopy
{
    public class UpdateARXModule
    {
        #region 拷贝内嵌DLL
        //将dll文件，从指定文件复制到目标文件，注意文件全名及路径~!
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern bool CopyFile(string src, string dst, bool failIfExists);
        #endregion

        #region 拷贝加载配置文件
        /// <summary>
        /// Acts only when the 2017 manifest is absent and a 2016 one exists: it copies the 2016
        /// file, sets every application entry's Assembly to InstallPath\2017\RevitKM.dll and saves.
        /// An existing 2017 manifest is left as it is. No try block surrounds the copy or Save, so
        /// their exceptions reach Main and the later steps do not run.
        /// </summary>
        public void CopyRevit2017LoadSetting(string InstallPath)
        {
            string addinPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\Addins\\2017";
            // Created first so that File.Copy below has a destination folder.
            if (!Directory.Exists(addinPath))
            {
                Directory.CreateDirectory(addinPath);
            }

            string loadsetting = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\Addins\\2017\\" + "1BrirodorRevitKM.addin";

            if (!File.Exists(loadsetting))
            {
                string oldloadsetting = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\Addins\\2016\\" + "1BrirodorRevitKM.addin";
                if (File.Exists(oldloadsetting))
                {
                    File.Copy(oldloadsetting, loadsetting);
                    if (File.Exists(loadsetting))
                    {
                        RevitAddInManifest RAManifest_t = AddInManifestUtility.GetRevitAddInManifest(loadsetting);
                        IList<RevitAddInApplication> AddInApp_list = null;

                        AddInApp_list = RAManifest_t.AddInApplications;
                        string asemblyName = "RevitKM.dll";
                        foreach (var item in AddInApp_list)
                        {
                            item.Assembly = InstallPath + "\\2017\\" + asemblyName;
                        }
                        RAManifest_t.Save();
                    }
                }
            }
        }

        /// <summary>
        /// Like the 2017 version, but the rewrite is guarded. The exception flag is set when the
        /// 2018 manifest already exists, so only a manifest just copied from 2016 gets its paths
        /// rewritten; an existing one is not touched, whatever its paths.
        /// </summary>
        public void CopyRevit2018LoadSetting(string InstallPath)
        {
            bool exception = false;

            string addinPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\Addins\\2018";
            if (!Directory.Exists(addinPath))
            {
                Directory.CreateDirectory(addinPath);
            }

            string loadsetting = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\Addins\\2018\\" + "1BrirodorRevitKM.addin";
            string oldloadsetting = null;
            if (!File.Exists(loadsetting))
            {
                oldloadsetting = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\Addins\\2016\\" + "1BrirodorRevitKM.addin";

                if (File.Exists(oldloadsetting))
                {
                    File.Copy(oldloadsetting, loadsetting);
                }

            }
            else
            {
                exception = true;
            }


            if (File.Exists(loadsetting) && !exception)
            {
                // Loading the manifest lies outside the try, so only errors from the path loop or
                // Save lead to the message asking the user to start Revit once with Run as
                // administrator.
                RevitAddInManifest RAManifest_t = AddInManifestUtility.GetRevitAddInManifest(loadsetting);
                IList<RevitAddInApplication> AddInApp_list = null;

                AddInApp_list = RAManifest_t.AddInApplications;
                string asemblyName = "RevitKM.dll";

                try
                {
                    bool needSave = false;
                    string thisAssebmlyPath = InstallPath + "\\2018\\" + asemblyName;
                    foreach (var item in AddInApp_list)
                    {
                        // Comparison ignores case, so an entry that already points at the 2018
                        // RevitKM.dll in any casing is kept and does not force a save.
                        if (item.Assembly.ToLower() != thisAssebmlyPath.ToLower())
                        {
                            item.Assembly = thisAssebmlyPath;
                            needSave = true;
                        }
                    }
                    if (needSave)
                    {
                        RAManifest_t.Save();
                    }
                }
                catch (Exception ex)
                {
                    //提示消息
                    System.Windows.Forms.MessageBox.Show("若想能自动启动Revit2018上橄榄山快模软件，请在桌面快捷方式右键，选择 用管理员身份运行 启动一次当前Revit");
                }


            }
        }

        /// <summary>
        /// Same steps as CopyRevit2018LoadSetting with 2019 in the folder and assembly paths, still
        /// seeded from the 2016 manifest.
        /// </summary>
        public void CopyRevit2019LoadSetting(string InstallPath)
        {
            bool exception = false;

            string addinPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\Addins\\2019";
            if (!Directory.Exists(addinPath))
            {
                Directory.CreateDirectory(addinPath);
            }

            string loadsetting = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\Addins\\2019\\" + "1BrirodorRevitKM.addin";
            string oldloadsetting = null;
            if (!File.Exists(loadsetting))
            {
                oldloadsetting = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\Addins\\2016\\" + "1BrirodorRevitKM.addin";

                if (File.Exists(oldloadsetting))
                {
                    File.Copy(oldloadsetting, loadsetting);
                }

            }
            else
            {
                exception = true;
            }


            if (File.Exists(loadsetting) && !exception)
            {
                RevitAddInManifest RAManifest_t = AddInManifestUtility.GetRevitAddInManifest(loadsetting);
                IList<RevitAddInApplication> AddInApp_list = null;

                AddInApp_list = RAManifest_t.AddInApplications;
                string asemblyName = "RevitKM.dll";

                try
                {
                    bool needSave = false;
                    string thisAssebmlyPath = InstallPath + "\\2019\\" + asemblyName;
                    foreach (var item in AddInApp_list)
                    {
                        if (item.Assembly.ToLower() != thisAssebmlyPath.ToLower())
                        {
                            item.Assembly = thisAssebmlyPath;
                            needSave = true;
                        }
                    }
                    if (needSave)
                    {
                        RAManifest_t.Save();
                    }
                }
                catch (Exception ex)
                {
                    //提示消息
                    System.Windows.Forms.MessageBox.Show("若想能自动启动Revit2019上橄榄山快模软件，请在桌面快捷方式右键，选择 用管理员身份运行 启动一次当前Revit");
                }


            }
        }

        /// <summary>
        /// i from 6 to 9 builds the folders "2016" to "2019". In each, the 1FENRIMEXFamilyBrowser
        /// manifest is removed and the manifest from the Start folder is installed.
        /// </summary>
        public void CopyZhujianBIMDBSetting(string InstallPath)
        {



            // i runs 6 to 9 and is appended to the text "201", giving 2016, 2017, 2018 and 2019;
            // every path below uses the same concatenation, so a value above 9 would produce names
            // like "20110".
            for (int i = 6; i <= 9; i++)
            {
                bool exception = false;

                string addinPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\Addins\\201" + i;
                if (!Directory.Exists(addinPath))
                {
                    Directory.CreateDirectory(addinPath);
                }

                string loadsetting = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\Addins\\201" + i + "\\" + "1FENRIMEXFamilyBrowser.addin";
                string oldloadsetting = null;

                // The source is InstallPath\Start; File.Copy throws if it is missing, and no try
                // surrounds the copies.
                oldloadsetting = InstallPath + "\\Start\\" + "@BrimeVik.Revit - inBrirodor.addin";
                string thisLoadSetting = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\Revit\\Addins\\201" + i + "\\" + "@BrimeVik.Revit - inBrirodor.addin";


                // Both branches copy the Start manifest only when the version folder lacks it;
                // they differ only in whether the exception flag can be set.
                if (!File.Exists(loadsetting))
                {
                    if (!File.Exists(thisLoadSetting))
                    {
                        File.Copy(oldloadsetting, thisLoadSetting);
                    }

                }
                else
                {
                    File.Delete(loadsetting);

                    if (!File.Exists(thisLoadSetting))
                    {
                        File.Copy(oldloadsetting, thisLoadSetting);
                    }
                    else
                    {
                        // The flag is set only here, when the other manifest existed and the Start
                        // manifest was already installed. An installed Start manifest with no
                        // other manifest present still goes through the path check below.
                        exception = true;
                    }

                }





                if (File.Exists(thisLoadSetting) && !exception)
                {
                    RevitAddInManifest RAManifest_t = AddInManifestUtility.GetRevitAddInManifest(thisLoadSetting);
                    IList<RevitAddInApplication> AddInApp_list = null;

                    AddInApp_list = RAManifest_t.AddInApplications;
                    string asemblyName = "BrimeVik.RevitAddin.dll";

                    try
                    {
                        bool needSave = false;
                        // The expected assembly path is per version, for example
                        // ZhuJianBIMDB2\2017\BrimeVik.RevitAddin.dll when i is 7.
                        string thisAssebmlyPath = InstallPath + "\\ZhuJianBIMDB2\\" + "201" + i + "\\" + asemblyName;
                        foreach (var item in AddInApp_list)
                        {
                            if (item.Assembly.ToLower() != thisAssebmlyPath.ToLower())
                            {
                                item.Assembly = thisAssebmlyPath;
                                needSave = true;
                            }
                        }
                        // Skipping Save when every entry already matches leaves the manifest file
                        // unmodified.
                        if (needSave)
                        {
                            RAManifest_t.Save();
                        }
                    }
                    catch (Exception ex)
                    {
                        //提示消息
                        System.Windows.Forms.MessageBox.Show("若想能自动启动住建BIM数据库软件，请在桌面快捷方式右键，选择 用管理员身份运行 启动一次当前Revit");
                    }


                }
            }
        }


        /// <summary>
        /// Copies the files of InstallPath\Images\BrirodorMaterial into a folder of the same name
        /// under the shared material textures path in Program Files (x86), creating it if needed.
        /// The result of CopyNewFileByFolder is ignored, so a missing source folder simply does
        /// nothing.
        /// </summary>
        public void CopyDecorateFiles(string installPath)
        {
            {
                string programFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86);
                string toFolderPath = programFilePath + "\\Common Files\\Autodesk Shared\\Materials\\Textures" + "\\BrirodorMaterial";
                CopyNewFileByFolder(installPath + "\\Images\\BrirodorMaterial", toFolderPath);
            }
        }
        #endregion

        #region 更新安插模块
        /// <summary>
        /// Copies the four CAD folders in order, then Support, then PackageContents.xml into the
        /// bundle's Contents tree, stopping at the first folder that returns false. Example: if
        /// CAD2013~2014_x64 is missing from the install folder, CAD2010~2012_x64 is still updated,
        /// but the later CAD folders, Support and PackageContents.xml are not.
        /// </summary>
        public void UpdateARXModules(string installPath, string bundlePath)
        {
            //更新包线
            List<string> folderNames = new List<string>();

            folderNames.Add("CAD2010~2012_x64");
            folderNames.Add("CAD2013~2014_x64");
            folderNames.Add("CAD2015~2016_x64");
            folderNames.Add("CAD2017~2019_x64");

            for (int i = 0; i < folderNames.Count; i++)
            {
                // False also comes from an empty source folder, because CopyNewFileByFolder only
                // returns true after handling at least one file.
                if (!CopyNewFileByFolder(installPath + "\\" + folderNames[i], bundlePath + "\\Contents\\Windows\\" + folderNames[i]))
                {
                    return;
                }
            }



            List<string> folderNames2 = new List<string>();
            folderNames2.Add("Support");

            if (!CopyNewFileByFolder(installPath + "\\Support", bundlePath + "\\Contents\\windows\\Support"))
            {
                return;
            }


            // Copied last, and only after every folder succeeded. Its result is not checked; a
            // failed copy only shows the message inside CopyNewFile.
            CopyNewFile(installPath + "\\PackageContents.xml", bundlePath + "\\PackageContents.xml");


        }

        /// <summary>
        /// Mirrors the top-level files of fromFolder into toFolder. A missing toFolder is created,
        /// and a missing fromFolder returns false without a message. Each source file is matched by
        /// name, ignoring case, against a target listing taken once before the loop. Matched files
        /// go through CopyNewFile's time check, and unmatched ones are copied directly. Returns
        /// false at the first failed copy, true when at least one file was handled and none failed,
        /// and false for an empty source.
        /// </summary>
        public bool CopyNewFileByFolder(string fromFolder, string toFolder)
        {
            bool success = false;


            //检查 fromFolder 是否存在
            if (!Directory.Exists(fromFolder))
            {
                return success;
            }

            //检查 toFolder 是否存在
            if (!Directory.Exists(toFolder))
            {
                //新建文件夹
                Directory.CreateDirectory(toFolder);
            }



            //获取 fromFolder 文件夹下所有文件列表
            string[] fromFiles = Directory.GetFiles(fromFolder);
            //获取 toFolder 文件夹下所有文件列表
            string[] toFiles = Directory.GetFiles(toFolder);

            foreach (var item in fromFiles)
            {
                string tmpFileName_to = null;
                string newFileName = Path.GetFileName(item);

                foreach (var itemTo in toFiles)
                {
                    string fileNameTo = Path.GetFileName(itemTo);

                    if (newFileName.ToLower() == fileNameTo.ToLower())
                    {
                        tmpFileName_to = itemTo;
                        break;
                    }
                }


                // For an unmatched file, the target path is the lower-cased source path with its
                // lower-cased fromFolder prefix replaced by toFolder. For example,
                // C:\App\Support\A.dll with fromFolder C:\App\Support becomes toFolder\a.dll, so
                // the new file's name is lower case.
                if (tmpFileName_to != null)
                {
                    success = CopyNewFile(item, tmpFileName_to);
                    // A matched file that is not newer counts as success, so only a failed copy
                    // stops the loop, leaving the files after it untouched.
                    if (!success)
                    {
                        return success;
                    }
                }
                else
                {
                    //新建文件复制
                    string tmpFileName_to_new = item.ToLower().Replace(fromFolder.ToLower(), toFolder);

                    //开始复制
                    try
                    {
                        //文件已经不存在，则必须强制使用“CopyFile”才可将目的地里的文件的文件夹和文件名强制替换为此处的值
                        if (!CopyFile(item, tmpFileName_to_new, false))
                        {
                            //更新错误，因为该文件被锁定
                            success = false;
                            // The message blames a running CAD that holds the plugin files locked
                            // and tells the user to close every CAD window and restart Revit.
                            System.Windows.Forms.MessageBox.Show("橄榄山CAD插件软件更新未成功,原因是CAD处于运行状态，将橄榄山的CAD插件文件锁定,故不允许更新。这个不影响Revit端的任何功能\r\n\r\n解决办法：关闭所有的CAD后，重新启动Revit就可成功更新橄榄山CAD插件，并使用橄榄山最新版本的翻模软件");
                            return success;

                        }
                        else
                        {
                            success = true;
                        }
                    }
                    catch (Exception ex)
                    {
                        //更新错误，因为该文件被锁定
                        System.Windows.Forms.MessageBox.Show("橄榄山CAD插件软件更新未成功,原因是CAD处于运行状态，将橄榄山的CAD插件文件锁定,故不允许更新。这个不影响Revit端的任何功能\r\n\r\n解决办法：关闭所有的CAD后，重新启动Revit就可成功更新橄榄山CAD插件，并使用橄榄山最新版本的翻模软件");
                        success = false;
                        return success;
                    }
                }



            }
            return success;
        }

        /// <summary>
        /// Joins the folder and file name on both sides. Unlike the two-argument overload, it
        /// checks that the source exists and reports a missing one with a message box and false. A
        /// source that is not more than three minutes newer returns true without copying.
        /// </summary>
        public bool CopyNewFile(string fromFilePath, string toFilePath, string fileName)
        {
            bool success = false;


            if (!File.Exists(fromFilePath + "\\" + fileName))
            {
                //提示消息
                System.Windows.Forms.MessageBox.Show("更新文件的来源文件：" + fromFilePath + "\\" + fileName + "不存在");
                return success;
            }

            DateTime fromTime = File.GetLastWriteTime(fromFilePath + "\\" + fileName);
            // A missing target file reports the 1601-01-01 default time, so any existing source
            // passes the newer test and gets copied.
            DateTime toTime = File.GetLastWriteTime(toFilePath + "\\" + fileName);


            if (fromTime > (toTime + new TimeSpan(0, 3, 0)))
            {
                try
                {
                    //文件已经不存在，则必须强制使用“CopyFile”才可将目的地里的文件的文件夹和文件名强制替换为此处的值
                    if (!CopyFile(fromFilePath + "\\" + fileName, toFilePath + "\\" + fileName, false))
                    {
                        //更新错误，因为该文件被锁定
                        System.Windows.Forms.MessageBox.Show("橄榄山CAD插件软件更新未成功,原因是CAD处于运行状态，将橄榄山的CAD插件文件锁定,故不允许更新。这个不影响Revit端的任何功能\r\n\r\n解决办法：关闭所有的CAD后，重新启动Revit就可成功更新橄榄山CAD插件，并使用橄榄山最新版本的翻模软件");
                        success = false;
                    }
                    else
                    {
                        success = true;
                    }
                }
                catch (Exception ex)
                {
                    //更新错误，因为该文件被锁定
                    System.Windows.Forms.MessageBox.Show("橄榄山CAD插件软件更新未成功,原因是CAD处于运行状态，将橄榄山的CAD插件文件锁定,故不允许更新。这个不影响Revit端的任何功能\r\n\r\n解决办法：关闭所有的CAD后，重新启动Revit就可成功更新橄榄山CAD插件，并使用橄榄山最新版本的翻模软件");
                    success = false;
                }
            }
            else
            {
                success = true;
            }

            return success;
        }
        /// <summary>
        /// Copies fromFile over toFile only when fromFile is more than three minutes newer,
        /// returning true both after a copy and when no copy is needed. There is no existence
        /// check: a missing source also reads as 1601 and so returns true without copying.
        /// </summary>
        public bool CopyNewFile(string fromFile, string toFile)
        {
            bool success = false;

            DateTime fromTime = File.GetLastWriteTime(fromFile);
            DateTime toTime = File.GetLastWriteTime(toFile);

            if (fromTime > (toTime + new TimeSpan(0, 3, 0)))
            {
                try
                {
                    //文件已经不存在，则必须强制使用“CopyFile”才可将目的地里的文件的文件夹和文件名强制替换为此处的值
                    if (!CopyFile(fromFile, toFile, false))
                    {
                        //更新错误，因为该文件被锁定
                        System.Windows.Forms.MessageBox.Show("橄榄山CAD插件软件更新未成功,原因是CAD处于运行状态，将橄榄山的CAD插件文件锁定,故不允许更新。这个不影响Revit端的任何功能\r\n\r\n解决办法：关闭所有的CAD后，重新启动Revit就可成功更新橄榄山CAD插件，并使用橄榄山最新版本的翻模软件");
                        success = false;
                    }
                    else
                    {
                        success = true;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions here get a different message that names the target path and the
                    // exception text instead of the locked-file explanation.
                    System.Windows.Forms.MessageBox.Show("更新橄榄山快模文件出错：" + toFile + "\r\n原因：" + ex.Message);
                    success = false;
                }
            }
            else
            {
                success = true;
            }


            return success;
        }
        #endregion
    }
}
