/*
 * Decides, without copying anything, whether the bundle is out of date with the install folder.
 * checkFileDate walks the same sources that UpdateARXModules copies: four CAD folders, then
 * Support, then PackageContents.xml. It returns true at the first source that has a file missing
 * from the bundle or newer than the bundle's copy. CheckNewFileByFolder matches files by name, and
 * CheckNewFile applies the rule that a source is newer only when it was written more than three
 * minutes after the target.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Security.Principal;
using System.IO;
using System.Runtime.InteropServices;

namespace UpdateARXByCopy
{
    public class CheckNeedCopyFile
    {
        #region 拷贝内嵌DLL
        //将dll文件，从指定文件复制到目标文件，注意文件全名及路径~!
        [DllImport("kernel32.dll", SetLastError = true, CharSet = CharSet.Auto)]
        internal static extern bool CopyFile(string src, string dst, bool failIfExists);
        #endregion


       
        #region 比较两个文件的日期，看是否需要进行替换
        /// <summary>
        /// 比较两个文件的日期，看是否需要进行替换
        /// </summary>
        /// <param name="installPath"></param>
        /// <param name="bundlePath"></param>
        /// <returns></returns>
        public bool checkFileDate(string installPath, string bundlePath)
        {


            // The check covers the same folders as the copy step only while this list matches the
            // one in UpdateARXModules.
            List<string> folderNames = new List<string>();

            folderNames.Add("CAD2010~2012_x64");
            folderNames.Add("CAD2013~2014_x64");
            folderNames.Add("CAD2015~2016_x64");
           
            folderNames.Add("CAD2017~2019_x64");

            bool needCopy = false;
            for (int i = 0; i < folderNames.Count; i++)
            {
                // If the folder is missing on either side, a message box is shown and the result
                // is false, so the loop moves on to the next folder instead of stopping.
                if (CheckNewFileByFolder(installPath + "\\" + folderNames[i], bundlePath + "\\Contents\\Windows\\" + folderNames[i]))
                {
                    needCopy = true;
                    return true;
                }
            }

            List<string> folderNames2 = new List<string>();
            folderNames2.Add("Support");

            if (CheckNewFileByFolder(installPath + "\\Support", bundlePath + "\\Contents\\windows\\Support"))
            {
                needCopy = true;
                return true;
            }
            // A PackageContents.xml missing from the bundle reads as time 1601-01-01, so any
            // existing source counts as newer.
            if (CheckNewFile(installPath + "\\PackageContents.xml", bundlePath + "\\PackageContents.xml"))
            {
                needCopy = true;
                return true;
            }


            return needCopy;
        }

        /// <summary>
        /// Returns true at the first source file that has no same-named file in toFolder (names
        /// compared ignoring case) or that CheckNewFile finds newer. Returns false when either
        /// folder is missing, the source is empty, or every file is current. Subfolders are not
        /// examined.
        /// </summary>
        public bool CheckNewFileByFolder(string fromFolder, string toFolder)
        {
            bool success = false;


            //检查 fromFolder 是否存在
            if (!Directory.Exists(fromFolder))
            {
                //提示消息
                System.Windows.Forms.MessageBox.Show("更新文件的来源文件夹：" + fromFolder + "不存在");
                return success;
            }

            //检查 toFolder 是否存在
            if (!Directory.Exists(toFolder))
            {
                //提示消息
                System.Windows.Forms.MessageBox.Show("更新文件的目标文件夹：" + toFolder + "不存在");
                return success;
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


                if (tmpFileName_to != null)
                {
                    success = CheckNewFile(item, tmpFileName_to);
                    if (success)
                    {
                        return success;
                    }
                    else
                    {
                       continue;
                    }
                }
                else
                {
                    string tmpFileName_to_new = item.ToLower().Replace(fromFolder.ToLower(), toFolder);

                  
                    return true;
                }
            }
            return success;
        }


        public bool CheckNewFile(string fromFile, string toFile)
        {
            bool success = false;

            DateTime fromTime = File.GetLastWriteTime(fromFile);
            DateTime toTime = File.GetLastWriteTime(toFile);


            // Example: a target written at 10:00 puts the bar at 10:03, so a source from 10:02
            // counts as current and one from 10:04 as newer; equal times never trigger a copy.
            if (fromTime > (toTime + new TimeSpan(0, 3, 0)))
            {
                success = true;
            }
            else
            {
                success = false;
            }

            return success;
        }
        #endregion




    }
}
