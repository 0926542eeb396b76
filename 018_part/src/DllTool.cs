/*
 * Loads an assembly file into the current application domain and reports success as a bool,
 * returning false at once when the file does not exist. One overload builds an assembly name from
 * the path and loads by that name, silently returning false on any exception. The other loads
 * straight from the path and shows the exception message in a message box before returning false.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

public class DllTool
{
    public static List<string> loadedDlls = new List<string>();
    /// <summary>
    /// 加载指定的Assembly
    /// </summary>
    /// <param name="file">文件完整路径</param>
    /// <returns>成功则返回true,否则false</returns>
    public bool LoadAssembly(string file)
    {
        if (!File.Exists(file))
            return false;
        try
        {
            FileInfo fi = new FileInfo(file);
            AssemblyName an = new AssemblyName();
            an.CodeBase = file;
            // Strips the extension to get the simple assembly name, e.g. "Tools.dll" with
            // extension ".dll" gives "Tools".
            an.Name = fi.Name.Substring(0,fi.Name.Length-fi.Extension.Length);
            Assembly.Load(an);
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }

    public bool LoadAssembly(string file, bool sameFolder)
    {
        if (!File.Exists(file))
            return false;
        try
        {

            Assembly.LoadFrom(file);
            return true;
        }
        catch(Exception e)
        {
            MessageBox.Show(e.Message);
            return false;
        }
    }
}
