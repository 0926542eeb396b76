/*
 * Debugging helpers that show a value in a Windows Forms message box or write it to a fixed text
 * file, one item per line. The Show overloads turn strings, integers, doubles and string lists
 * into message text. The Download overloads write strings, point coordinates and curves. The curve
 * overload tessellates each curve and hands all the points to the point overload.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using System.Windows.Forms;

namespace FaceGenElement
{
    static class AssistMethods
    {
        /// <summary>
        /// 用于快速弹出字符串
        /// </summary>
        public static void Show(this string str)
        {
            MessageBox.Show(str);
        }

        /// <summary>
        /// 用于快速弹出整型数值
        /// </summary>
        public static void Show(this int a)
        {
            MessageBox.Show(a.ToString());
        }

        /// <summary>
        /// 用于快速弹出浮点类型数值
        /// </summary>
        public static void Show(this double db)
        {
            MessageBox.Show(db.ToString());
        }

        /// <summary>
        /// 用于快速弹出字符串列表
        /// </summary>
        public static void Show(this List<string> strList)
        {
            // str starts as null, and concatenating null with a string yields just the string, so
            // each item is followed by a newline; e.g. ["a","b"] gives "a\nb\n".
            string str = null;
            strList.ForEach(s => str += s + "\n");
            MessageBox.Show(str);
        }

        /// <summary>
        /// 用于快速在桌面输出字符串
        /// </summary>
        public static void Download(this string str)
        {
            // The path constructor replaces any existing file content, so each Download call
            // leaves only its own output in the file.
            System.IO.StreamWriter sw = new System.IO.StreamWriter(
                @"C:\Users\user\Desktop\cs.txt");
            sw.WriteLine(str);
            sw.Close();
        }

        /// <summary>
        /// 用于快速在桌面输出字符串
        /// </summary>
        public static void Download(this List<string> strList)
        {
            System.IO.StreamWriter sw = new System.IO.StreamWriter(
                @"C:\Users\user\Desktop\cs.txt");
            strList.ForEach(str => sw.WriteLine(str));
            sw.Close();
        }

        /// <summary>
        /// 用于快速在桌面输出点列表
        /// </summary>
        public static void Download(this List<XYZ> points)
        {
            System.IO.StreamWriter sw = new System.IO.StreamWriter(
                @"C:\Users\user\Desktop\cs.txt");
            // Each point becomes one "X,Y,Z" line using default double formatting.
            points.ForEach(pt => sw.WriteLine(pt.X + "," + pt.Y + "," + pt.Z));
            sw.Close();
        }

        /// <summary>
        /// 用于快速在桌面输出曲线点列
        /// </summary>
        public static void Download(this List<Curve> curves)
        {
            var pts = new List<XYZ>();
            curves.ForEach(c => pts.AddRange(c.Tessellate()));
            pts.Download();
        }
    }
}
