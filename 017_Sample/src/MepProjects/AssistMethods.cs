/*
 * Extension helpers for debugging output. The Show overloads put a string, a number or a list of
 * lines in a Revit task dialog titled "a". The Download overloads write text, points or
 * tessellated curves to a file with a relative path, then start an external editor on that file.
 * Curve lists are reduced to points and passed to the point overload, which writes one "X,Y,Z"
 * line per point.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;


namespace MepProjects
{
    internal static class AssistMethods
    {

        public static void Show(this string str)
        {
            TaskDialog.Show("a",str); 
        }


        public static void Show(this int a)
        {
            TaskDialog.Show("a", a.ToString());
        }

        public static void Show(this double db)
        {
            TaskDialog.Show("a", db.ToString());
        }

        public static void Show(this List<string> strList)
        {
            string str = "";
            // Each item is followed by a newline, so the dialog text ends with one, and an empty
            // list shows an empty message.
            strList.ForEach(s => { str += (s + "\n"); });

            TaskDialog.Show("a", str);
        }

        public static void Download(this string str)
        {
            // The path is relative, so the file lands in the process's current working directory.
            // Any earlier copy is deleted before the editor is started on the new one.
            string filepath = "a.txt";

            if (File.Exists(filepath))
                File.Delete(filepath);

            using (StreamWriter sw = new StreamWriter(filepath))
            {
                sw.WriteLine(str);
            }

            System.Diagnostics.Process.Start("C:/Program Files (x86)/Notepad++/notepad++.exe", filepath);


        }

        public static void Download(this List<string> strList)
        {
            string filepath = "正在下载!...";

            if (File.Exists(filepath))
                File.Delete(filepath);

            using (StreamWriter sw = new StreamWriter(filepath))
            {
                strList.ForEach(str => sw.WriteLine(str));
            }

            System.Diagnostics.Process.Start("C:/Program Files (x86)/Notepad++/notepad++.exe", filepath);


        }

        
        public static void Download(this List<XYZ> points)
        {
            string filepath = "正在下载!...";

            if (File.Exists(filepath))
                File.Delete(filepath);

            using (StreamWriter sw = new StreamWriter(filepath))
            {
                // Each coordinate uses the double's default ToString, so the decimal separator
                // follows the current culture.
                points.ForEach(pt => sw.WriteLine(pt.X.ToString() + "," + pt.Y.ToString() + "," + pt.Z.ToString()));
            }

            System.Diagnostics.Process.Start("C:/Program Files (x86)/Notepad++/notepad++.exe", filepath);

        }

        
        public static void Download(this List<Curve> curves)
        {
            List<XYZ> pts = new List<XYZ>();

            // Tessellate includes each curve's end points, so where one curve ends and the next
            // begins, the shared point is written twice.
            curves.ForEach(c => { pts.AddRange(c.Tessellate()); });

            pts.Download();
        }






    }



}
