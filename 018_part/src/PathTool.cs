/*
 * Builds paths relative to the folder that holds the executing assembly, for locating the image
 * resources folder.
 */
using System;
using System.Windows.Forms;

public class PathTool{
    public static string GetImagePath(){
        string path = GetAssemblyPath();
        if(path=="")
            return "";
        path += @"(Resources)\";
        return path;
    }

    private static string GetAssemblyPath(){
        string path=System.Reflection.Assembly.GetExecutingAssembly().Location;
        // An empty location, or fewer than three path segments, yields an empty string, which
        // GetImagePath passes through.
        if(path=="")
            return "";
        string[] parts=path.Split('\\');
        int len=parts.Length;
        if(len<3)
            return "";
        // Blanking the last segment keeps a trailing backslash after the join, e.g. C:\A\B\x.dll
        // becomes C:\A\B\.
        parts[len-1]="";
        path=string.Join("\\", parts);
        return path;
    }
}
