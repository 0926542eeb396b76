/*
 * Runs the update once. The folder of this executable is the install path, and the RevitKM.bundle
 * under common application data is the bundle. The UpdateARXModule steps then run in order with no
 * exception handling, so a throwing step ends the run.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace UpdateARXByCopy
{
    class Program
    {

        static void Main(string[] args)
        {



            //安装目录
            string installPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetAssembly(typeof(UpdateARXByCopy.Program)).Location);

            string bundlePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Autodesk\\ApplicationPlugins\\RevitKM.bundle";

            UpdateARXModule update = new UpdateARXModule();
            update.UpdateARXModules(installPath, bundlePath);

            update.CopyRevit2017LoadSetting(installPath);

            update.CopyRevit2018LoadSetting(installPath);

            update.CopyRevit2019LoadSetting(installPath);
            
            update.CopyDecorateFiles(installPath);


        }
    }
}
