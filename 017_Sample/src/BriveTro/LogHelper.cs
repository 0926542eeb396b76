/*
 * Appends one line of text to a log file, creating the file first when it does not exist. A null
 * path falls back to a fixed default file, but an empty string is used as given.
 */
using System;
using System.IO;
using System.Text;
using Autodesk.Revit.DB;

namespace BriveTro
{
    /// <summary>
    /// 此帮助类用于创建和写入日志文件
    /// </summary>
    public static class LogHelper
    {
        /// <param name="path">需要写入的日志文件路加上后缀名txt</param>
        /// <param name="text">需要写入的日志文本</param>
        public static void LogWrite(String path,String text)
        {
            string logpath = path;
            if (path == null)
            {
                logpath = @"C:\Log\Log.txt";
            }
            {
                // File.CreateText throws if the folder is missing, so the directory of the path
                // must already exist.
                if (!File.Exists(logpath))
                {
                    File.CreateText(logpath).Close();
                }
                // The writer opens in append mode with Encoding.Default, and the using block
                // closes the file after each call.
                using (StreamWriter sw = new StreamWriter(logpath, true,Encoding.Default))
                {
                    sw.WriteLine(text);
                }
            }
        }
    }
}
