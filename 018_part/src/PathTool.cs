using System;
using System.Windows.Forms;

public class PathTool{
    public static string GetImagePath(){
        string str = GetAssemblyPath();
        if(str=="")
            return "";
        str += @"(Resources)\";
        return str;
    }

    private static string GetAssemblyPath(){
        string asseStr=System.Reflection.Assembly.GetExecutingAssembly().Location;
        if(asseStr=="")
            return "";
        string[] strArr=asseStr.Split('\\');
        int len=strArr.Length;
        if(len<3)
            return "";
        strArr[len-1]="";
        asseStr=string.Join("\\", strArr);
        return asseStr;
    }
}
