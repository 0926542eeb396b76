/*
 * Reports Revit version information from three sources. One is a file on disk, read through
 * BasicFileInfo without opening it as a document. Another is the list of Revit products installed
 * on the machine. The last is the running application behind a UIApplication, whose version name,
 * number and build are returned as strings.
 */
using System;
using System.Collections.Generic;

using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.RevitAddIns;
using Autodesk.Revit.UI;


namespace BriveTro
{
    public static class RvtVersionHelper
    {
        /// <summary>
        /// 获取Revit文件的版本
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public static DocumentVersion GetRvtFileVersion(string path)
        {
            //获取文档的版本
            BasicFileInfo basicFileInfo = BasicFileInfo.Extract(path);
            // BasicFileInfo.Extract reads the stored file information from the path. The document
            // version comes from that information, not from a loaded model.
            return basicFileInfo.GetDocumentVersion();
        }


        /// <summary>
        /// 获取所有已经安装的Revit版本
        /// </summary>
        /// <returns></returns>
        public static string GetAllInstalledRvtVersions()
        {
            // Stays empty when no Revit product is reported as installed.
            string t = ""; //实例化一个字符串，用来存放获取到的版本信息
            //获取所有安装的产品
            IList<RevitProduct> rpl = RevitProductUtility.GetAllInstalledRevitProducts();
            // Each installed product adds one block to the text.
            foreach (RevitProduct rp in rpl)
            {
                // Appends four labelled lines per product, each label followed directly by its
                // value.
                t += "产品名称" + rp.Name
                + "\n版本号" + rp.Version
                + "\n产品语言" + rp.GetInstalledLanguages()
                + "\n安装目录" + rp.InstallLocation + "\n";
            }
            return t;
        }

        /// <summary>
        /// 获取Revit Application 的版本信息
        /// </summary>
        /// <param name="uiapp"></param>
        /// <returns></returns>
        public static string GetCurrentRvtVersion(this UIApplication uiapp)
        {
            // VersionName is the full descriptive name of the running Revit application.
            return uiapp.Application.VersionName;
        }

        /// <summary>
        /// 获取Revit Application 的 版本号
        /// </summary>
        /// <param name="uiapp"></param>
        /// <returns></returns>
        public static string GetCurrentRvtVersionNumber(this UIApplication uiapp)
        {
            // VersionNumber is the release number string of the running application.
            return uiapp.Application.VersionNumber;
        }

        /// <summary>
        /// 获取Revit Application 的版本
        /// </summary>
        /// <param name="uiapp"></param>
        /// <returns></returns>
        public static string GetCurrentRvtVersionBuild(this UIApplication uiapp)
        {
            // VersionBuild identifies the exact build of the running application.
            return uiapp.Application.VersionBuild;
        }

    }
}
