/*
 * Runs hidden as a one-shot installer or uninstaller for Revit add-ins and AutoCAD loader entries,
 * chosen by Action before the form loads. Form1_Load picks the path: installing grants folder
 * permissions, points existing Revit add-in manifests at assemblies under the install folder,
 * copies files listed in config\*.cpy files, adds a certificate to machine stores, and writes
 * per-user AutoCAD registry entries. Uninstalling removes those registry entries and the files the
 * same .cpy files describe. Every method finds the install folder the same way: the parent of the
 * folder that holds this assembly.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Windows.Forms;
using Autodesk.RevitAddIns;
using Microsoft.Win32;
using System.Collections;
using System.Security.Cryptography.X509Certificates;
using System.Runtime.InteropServices;

namespace InstallGLSKM
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Win32 CopyFile reports failure through its bool result rather than by throwing;
		/// failIfExists is passed as false everywhere, so existing targets are overwritten.
		/// </summary>
		[DllImport("kernel32.dll",CharSet=CharSet.Auto,SetLastError=true)]
        internal static extern bool CopyFile(string src,string dst, bool failIfExists);

        /// <summary>
        /// Chooses what Form1_Load does: 0 uninstalls, 1 installs only the 2014 and 2015 Revit
        /// entries, 2 installs the 2016 to 2019 entries. The default of 0 means a form shown
        /// without setting Action runs the uninstall.
        /// </summary>
        private int _action=0;
        /// <summary>
        /// Must be set before the form's Load event fires, because Form1_Load and both Revit
        /// methods read it.
        /// </summary>
        public int Action
        {
            get { return _action; }
            set { _action=value; }
        }
        
		public Form1()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Install order matters: permissions are opened on the install folder first, then
		/// InstallRevit (which also copies config files and registers the certificate), then the
		/// AutoCAD registry entry. An exception thrown by an earlier step is not caught here, so
		/// the later steps are skipped.
		/// </summary>
		void button_Install_Click(object sender, EventArgs e)
		{
			string appAssemblyPath =System.Reflection.Assembly.GetAssembly(this.GetType()).Location;
            string assemblyFolder = System.IO.Path.GetDirectoryName(appAssemblyPath);
            // Example: if this assembly is C:\App\bin\Setup.exe, assemblyFolder is C:\App\bin and
            // installTargetPath is C:\App.
            string installTargetPath = System.IO.Directory.GetParent(assemblyFolder).FullName;
            
            AddSecurityControll2Folder(installTargetPath);
            
			InstallRevit();
			
			string  CommonAppdataFolderPath= Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // The loader path points into a bundle folder under the all-users application data
            // folder, not into installTargetPath.
            string strTokenOffice = CommonAppdataFolderPath + "\\Autodesk\\ApplicationPlugins\\RevitKM.bundle\\Contents\\Windows\\CAD2010~2012_x64\\fff.arx";
            InstallAcad2010to2012("GLSKM", strTokenOffice);

			
		}
		/// <summary>
		/// Revit manifests are left in place, because UnInstallRevit has an empty body; only the
		/// AutoCAD registry entries and the copied config files are removed.
		/// </summary>
		void button_UnInstall_Click(object sender, EventArgs e)
		{
			UnInstallRevit();
			UnInstallAcad2010to2012("GLSKM");
			
			DelConfigFiles();
		}
		
		/// <summary>
		/// Deletes every file in ZhuJianBIMDB\2014 through ZhuJianBIMDB\2018 except the reserved
		/// names; Directory.GetFiles throws if any of those year folders is missing.
		/// </summary>
		public void DelZhujianDBFiles()
		{
			string appAssemblyPath =System.Reflection.Assembly.GetAssembly(this.GetType()).Location;
            string assemblyFolder = System.IO.Path.GetDirectoryName(appAssemblyPath);
            string installTargetPath = System.IO.Directory.GetParent(assemblyFolder).FullName;
            string sourceFolder=installTargetPath+@"\ZhuJianBIMDB";
			
            List<string> resvervedOlderFilesList=new List<string>();
            resvervedOlderFilesList.Add("SyvitixBrowser.BusinessLogic.dll");
            resvervedOlderFilesList.Add("SyvitixBrowser.RevitPlugin");
            resvervedOlderFilesList.Add("CommonUtil");
			// i runs 4 to 8, so the folders are named 2014 through 2018.
			for (int i=4;i<9;i++)
			{
				string dir_year=sourceFolder+@"\201"+i.ToString();
				string[] dir_year_files=System.IO.Directory.GetFiles(dir_year);
				List<string> reserved_files_fullname_list_to_lower=new List<string>();
				for(int j=0;j<resvervedOlderFilesList.Count;j++)
				{
					// Reserved names are turned into lowercased full paths in that year folder, so
					// the Contains checks below compare whole paths without regard to case.
					string filesc=dir_year+@"\"+resvervedOlderFilesList[j];
					filesc=filesc.ToLower();
					reserved_files_fullname_list_to_lower.Add(filesc);
				}
				foreach(string fromFilename in dir_year_files)
				{
					string fromFilename1=fromFilename.ToLower();
					// A file is kept if its full path matches a reserved entry with or without its
					// extension. Example: ...\2015\CommonUtil.dll lowercases to
					// ...\2015\commonutil.dll, and ChangeExtension(null) gives
					// ...\2015\commonutil, which is reserved.
					if (reserved_files_fullname_list_to_lower.Contains(fromFilename1) || reserved_files_fullname_list_to_lower.Contains(Path.ChangeExtension(fromFilename1,null)))
					{
						continue;
					}
					System.IO.File.Delete(fromFilename1);
				}
			}
			
		}
		
		/// <summary>
		/// Rewrites existing per-year Revit add-in manifests so that each application entry loads
		/// RevitKM.dll from installTargetPath\&lt;year&gt;. A manifest that does not exist is never
		/// created, so only Revit versions that already have it are updated.
		/// </summary>
		void InstallRevit()
        {
            string revit_addin_file_name = "RevitKM.dll";
            string revit_addin_manifest_file_name = "!BrirodorRevitKM.addin";
            // 2011 to 2013 are never updated, because no Action value sets these flags. Any Action
            // other than 1 or 2 leaves 2014 to 2019 all on.
            bool again_2011 = false;
            bool again_2012 = false;
            bool again_2013 = false;
            bool again_2014 = true;
            bool again_2015 = true;
            bool again_2016 = true;
            bool again_2017 = true;
            bool again_2018 = true;
            bool again_2019 = true;
            if (Action == 1)
            {
                again_2014 = true;
                again_2015 = true;
                again_2016 = false;
                again_2017 = false;
                again_2018 = false;
                again_2019 = false;
            }
            else if (Action == 2)
            {
                again_2014 = false;
                again_2015 = false;
                again_2016 = true;
                again_2017 = true;
                again_2018 = true;
                again_2019 = true;
            }
            string appAssemblyPath =System.Reflection.Assembly.GetAssembly(this.GetType()).Location;
            string assemblyFolder = System.IO.Path.GetDirectoryName(appAssemblyPath);
            string installTargetPath = System.IO.Directory.GetParent(assemblyFolder).FullName;

            // One manifest variable is reused for every year; each block reloads it from its own
            // file before editing.
            RevitAddInManifest addInManifest = null;
            IList<RevitAddInCommand> addInCommands = null;
            IList<RevitAddInApplication> addInApps = null;
            string s = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            if (again_2011)
            {
                // Unlike the later years there is no File.Exists check here, so loading a missing
                // manifest would go straight to the manifest API.
                addInManifest = AddInManifestUtility.GetRevitAddInManifest(s + @"\Autodesk\Revit\Addins\2011\" + revit_addin_manifest_file_name);
                addInCommands = addInManifest.AddInCommands;
                addInApps = addInManifest.AddInApplications;
                foreach (RevitAddInApplication app in addInApps)
                {
                    ((RevitAddInItem)app).Assembly = installTargetPath + @"\2011\" + revit_addin_file_name;
                }
                // Save writes the edited manifest back to the file it was loaded from.
                addInManifest.Save();
            }
            if (again_2012)
            {
                addInManifest = AddInManifestUtility.GetRevitAddInManifest(s + @"\Autodesk\Revit\Addins\2012\" + revit_addin_manifest_file_name);
                addInApps = addInManifest.AddInApplications;
                foreach (RevitAddInApplication app in addInApps)
                {
                    ((RevitAddInItem)app).Assembly = installTargetPath + @"\2012\" + revit_addin_file_name;
                }
                addInManifest.Save();
            }
            if (again_2013)
            {
                addInManifest = AddInManifestUtility.GetRevitAddInManifest(s + @"\Autodesk\Revit\Addins\2013\" + revit_addin_manifest_file_name);
                addInApps = addInManifest.AddInApplications;
                foreach (RevitAddInApplication app in addInApps)
                {
                    ((RevitAddInItem)app).Assembly = installTargetPath + @"\2013\" + revit_addin_file_name;
                }
                addInManifest.Save();
            }
            // From 2014 on, a year is skipped quietly when its manifest file is absent.
            if (again_2014)
            {
                string application = s + @"\Autodesk\Revit\Addins\2014\" + revit_addin_manifest_file_name;
                if (File.Exists(application))
                {
                    addInManifest = AddInManifestUtility.GetRevitAddInManifest(application);
                    addInApps = addInManifest.AddInApplications;
                    foreach (RevitAddInApplication app in addInApps)
                    {
                        ((RevitAddInItem)app).Assembly = installTargetPath + @"\2014\" + revit_addin_file_name;
                    }
                    addInManifest.Save();
                }
            }
            if (again_2015)
            {
                string application = s + @"\Autodesk\Revit\Addins\2015\" + revit_addin_manifest_file_name;
                if (File.Exists(application))
                {
                    addInManifest = AddInManifestUtility.GetRevitAddInManifest(application);
                    addInApps = addInManifest.AddInApplications;
                    foreach (RevitAddInApplication app in addInApps)
                    {
                        ((RevitAddInItem)app).Assembly = installTargetPath + @"\2015\" + revit_addin_file_name;
                    }
                    addInManifest.Save();
                }
            }
            if (again_2016)
            {
                string application = s + @"\Autodesk\Revit\Addins\2016\" + revit_addin_manifest_file_name;
                if (File.Exists(application))
                {
                    addInManifest = AddInManifestUtility.GetRevitAddInManifest(application);
                    addInApps = addInManifest.AddInApplications;
                    foreach (RevitAddInApplication app in addInApps)
                    {
                        ((RevitAddInItem)app).Assembly = installTargetPath + @"\2016\" + revit_addin_file_name;
                    }
                    addInManifest.Save();
                }
            }
            if (again_2017)
            {
                string application = s + @"\Autodesk\Revit\Addins\2017\" + revit_addin_manifest_file_name;
                if (File.Exists(application))
                {
                    addInManifest = AddInManifestUtility.GetRevitAddInManifest(application);
                    addInApps = addInManifest.AddInApplications;
                    foreach (RevitAddInApplication app in addInApps)
                    {
                        ((RevitAddInItem)app).Assembly = installTargetPath + @"\2017\" + revit_addin_file_name;
                    }
                    addInManifest.Save();
                }
            }
            // For 2018 and 2019 any error while loading, editing or saving the manifest is
            // swallowed, so a broken manifest for these years does not stop the steps after it.
            if (again_2018)
            {
            	string application = s + @"\Autodesk\Revit\Addins\2018\" + revit_addin_manifest_file_name;
                if (File.Exists(application))
                {
                	try
                	{
	                    addInManifest = AddInManifestUtility.GetRevitAddInManifest(application);
	                    addInApps = addInManifest.AddInApplications;
	                    foreach (RevitAddInApplication app in addInApps)
	                    {
	                        ((RevitAddInItem)app).Assembly = installTargetPath + @"\2018\" + revit_addin_file_name;
	                    }
	                    addInManifest.Save();
                	}
                	catch(Exception ee)
                	{
                		
                	}
                }
            }
            
        	if (again_2019)
            {
                string application = s + @"\Autodesk\Revit\Addins\2019\" + revit_addin_manifest_file_name;
                if (File.Exists(application))
                {
                	try
                	{
	                    addInManifest = AddInManifestUtility.GetRevitAddInManifest(application);
	                    addInApps = addInManifest.AddInApplications;
	                    foreach (RevitAddInApplication app in addInApps)
	                    {
	                        ((RevitAddInItem)app).Assembly = installTargetPath + @"\2019\" + revit_addin_file_name;
	                    }
	                    addInManifest.Save();
                	}
                	catch(Exception ee)
                	{
                		
                	}
                }
            }
        	// These three steps run whatever Action is and after all the year blocks, so they
        	// happen only if no earlier 2011 to 2017 block threw.
        	ChangeZhuJianBIMAddin();
        	CopyConfigFiles();
        	RegisterCertification(installTargetPath);
        }

		/// <summary>
		/// Each config\*.cpy file describes one copy job: Count, FromFolder and a
		/// semicolon-separated ToFolder list under FileCopySetting, plus file names under FileList
		/// keyed 1..Count. FromFolder and every ToFolder entry are appended to installTargetPath,
		/// so they are relative paths starting with a backslash.
		/// </summary>
		public void CopyConfigFiles()
		{
			string appAssemblyPath =System.Reflection.Assembly.GetAssembly(this.GetType()).Location;
			string assemblyFolder = System.IO.Path.GetDirectoryName(appAssemblyPath);
			string installTargetPath = System.IO.Directory.GetParent(assemblyFolder).FullName;
			
			string[] file_config_list=System.IO.Directory.GetFiles(installTargetPath+@"\config","*.cpy");
			foreach(string file_config_item in file_config_list)
			{
				// int.Parse throws on a non-numeric Count, which ends the whole copy pass. Count
				// picks the mode: positive copies the listed files, negative copies every
				// top-level file of FromFolder, zero copies nothing.
				int  file_count=int.Parse(OTSetting.Read("FileCopySetting","Count","0",10,file_config_item));
				string FromFolder=installTargetPath+OTSetting.Read("FileCopySetting","FromFolder","",300,file_config_item);
				string ToFolder=OTSetting.Read("FileCopySetting","ToFolder","",1000,file_config_item);
				// Example: ToFolder "\a;\b" gives targets installTargetPath\a and
				// installTargetPath\b. An empty ToFolder splits into one empty entry, which makes
				// the target installTargetPath itself.
				string[] toFolder_array=ToFolder.Split(';');
				for(int xi=0;xi<toFolder_array.Count();xi++)
				{
					string ToFolderx=installTargetPath+toFolder_array[xi];
					// Target folders are never created; a missing one is skipped. The length test
					// is always true, since installTargetPath is not empty.
					if (ToFolderx.Length>0&&Directory.Exists(ToFolderx))
					{
						if(file_count>0)
						{
							for(int i=1;i<=file_count;i++)
							{
								string filename=OTSetting.Read("FileList",i.ToString(),"",100,file_config_item);
								string fromfile=FromFolder+"\\"+filename;
								string tofile=ToFolderx+"\\"+filename;
								try
								{
									// A listed file missing from FromFolder is skipped; CopyFile
									// failing returns false without throwing, so that case is also
									// silently passed over.
									if (File.Exists(fromfile))
										CopyFile(fromfile,tofile, false);
								}
								catch(Exception ee)
								{

								}
							}
						}
						else if(file_count<0)
						{
								string[] FromFileList=System.IO.Directory.GetFiles(FromFolder);
								foreach(string fromfile in FromFileList)
								{
									// The target path swaps the FromFolder prefix for the target
									// folder. Subfolders are not copied, and unlike the listed
									// mode nothing here catches exceptions.
									string tofile=fromfile.Replace(FromFolder,ToFolderx);
									CopyFile(fromfile,tofile, false);
								}
								
						}
					}
				}
			}
		}
		/// <summary>
		/// Reverses CopyConfigFiles using the same .cpy files, so it must run while they are still
		/// present in config.
		/// </summary>
		public void DelConfigFiles()
		{
			string appAssemblyPath =System.Reflection.Assembly.GetAssembly(this.GetType()).Location;
			string assemblyFolder = System.IO.Path.GetDirectoryName(appAssemblyPath);
			string installTargetPath = System.IO.Directory.GetParent(assemblyFolder).FullName;
			
			string[] file_config_list=System.IO.Directory.GetFiles(installTargetPath+@"\config","*.cpy");
			foreach(string file_config_item in file_config_list)
			{
				int  file_count=int.Parse(OTSetting.Read("FileCopySetting","Count","0",10,file_config_item));
				string ToFolder0=OTSetting.Read("FileCopySetting","ToFolder","",1000,file_config_item);
				string[] toFolder_array=ToFolder0.Split(';');
				for(int xi=0;xi<toFolder_array.Count();xi++)
				{
					string ToFolder=installTargetPath+toFolder_array[xi];
					if (ToFolder.Length>0&&Directory.Exists(ToFolder))
					{
						// With a positive Count only the listed names are deleted from each
						// target, and per-file errors are ignored.
						if(file_count>0)
						{
							for(int i=1;i<=file_count;i++)
							{
								string filename=OTSetting.Read("FileList",i.ToString(),"",100,file_config_item);
								string filefull=ToFolder+"\\"+filename;
								try
								{
									if (File.Exists(filefull))
										File.Delete(filefull);
								}
								catch(Exception ee)
								{

								}
							}
						}
						else if(file_count<0)
						{
							// With a negative Count every top-level file in the target folder is
							// deleted, including files that CopyConfigFiles did not put there.
							if (System.IO.Directory.Exists(ToFolder))
							{
								string[] allto_files=System.IO.Directory.GetFiles(ToFolder);
								foreach(string to_filenamefull in allto_files)
								{
									System.IO.File.Delete(to_filenamefull);
								}
							}
						}
					}
				}
			}
		}
        /// <summary>
        /// Copies the top-level files of ZhuJianBIMDB into each of its year folders 2014 through
        /// 2018. A file that already exists in the year folder is copied only when newer, through
        /// CopyNewFile; other files are copied straight across. Failures on one file are skipped,
        /// and the method always returns true.
        /// </summary>
        public bool CopyzhuJianBIMDllToMultiVer()
        {
            string appAssemblyPath =System.Reflection.Assembly.GetAssembly(this.GetType()).Location;
            string assemblyFolder = System.IO.Path.GetDirectoryName(appAssemblyPath);
            string installTargetPath = System.IO.Directory.GetParent(assemblyFolder).FullName;
            string sourceFolder=installTargetPath+@"\ZhuJianBIMDB";
            string sourceFolder1=sourceFolder;
            int i=4;
            	while(i<9)
            	{
                string sourceFolder2=sourceFolder+@"\201"+i.ToString();
                string[] files_sourceFolder1=System.IO.Directory.GetFiles(sourceFolder1);
                // GetFiles throws if a year folder does not exist; that exception is not caught
                // and stops the remaining years.
                string[] files_sourceFolder2=System.IO.Directory.GetFiles(sourceFolder2);
                foreach(string fromFilename in files_sourceFolder1)
                {
                    string toFilename=null;
                    string fileName1=Path.GetFileName(fromFilename);
                    foreach(string filename2 in files_sourceFolder2)
                    {
                        string filename3=Path.GetFileName(filename2);
                        // File names are matched without regard to case, so an existing copy named
                        // differently only in case is updated in place.
                        if(fileName1.ToLower()==filename3.ToLower())
                        {
                            toFilename=filename2;
                            break;
                        }
                    }
                    if (toFilename!=null)
                    {
                        try
                        {
                            CopyNewFile(fromFilename,toFilename);
                        }
                        catch(Exception ee)
                        {
                            continue;
                        }
                    }
                    else
                    {
                        // The source path is lowercased before the folder prefix is replaced, so a
                        // newly copied file gets a lowercase name in the year folder.
                        toFilename=fromFilename.ToLower().Replace(sourceFolder1.ToLower(),sourceFolder2);
                        try
                        {
                            CopyFile(fromFilename,toFilename, false);
                        }
                        catch(Exception ee)
                        {
                            continue;
                        }
                    }
                }
                i=i+1;
            }
            return true;
        }
        /// <summary>
        /// Copies fromFile over toFile only when the source was written more than three minutes
        /// after the target. Example: source 10:05 and target 10:00 gives 10:05 &gt; 10:03, so it
        /// copies; source 10:02 is skipped and counts as success.
        /// </summary>
        public bool CopyNewFile(string fromFile,string toFile)
        {
            bool result=false;
            DateTime fromFilewtime=System.IO.File.GetLastWriteTime(fromFile);
            DateTime toFilewtime=System.IO.File.GetLastWriteTime(toFile);
            if (fromFilewtime>toFilewtime+new TimeSpan(0,3,0))
            {
            	
                try
                {
                	// A false result from CopyFile (for example a locked target) shows a message
                	// box and returns false rather than throwing.
                	if (CopyFile(fromFile,toFile, false))
                	{
                		result=true;
                	}
                	else
                	{
                		MessageBox.Show("橄榄山CAD插件软件更新未成功,原因是CAD处于运行状态，将橄榄山的CAD插件文件锁定,故不允许更新。这个不影响Revit端的任何功能\r\n\r\n解决办法：关闭所有的CAD后，重新启动Revit就可成功更新橄榄山CAD插件，并使用橄榄山最新版本的翻模软件");
	                	result=false;
                	}	
                	
               }
                catch(Exception ee)
                {
                	MessageBox.Show("更新橄榄山快模文件出错："+ toFile + "\r\n原因："+ ee.Message);
                	result=false;
                }
            }
            else
                result=true;
            return result;
        }
        /// <summary>
        /// Works like the year blocks in InstallRevit, but for a different manifest and assembly
        /// name. Every enabled year is pointed at the same installTargetPath\ZhuJianBIMDB2 folder
        /// rather than a per-year folder.
        /// </summary>
        public void ChangeZhuJianBIMAddin()
        {
            string revit_addin_file_name = "BrimeVik.RevitAddin.dll";
            string revit_addin_manifest_file_name = "@BrimeVik.Revit - inBrirodor.addin";
            // The defaults differ from InstallRevit: here 2014 and 2015 are on only when Action is
            // 1, and for any Action other than 1 only 2016 to 2019 are updated.
            bool again_2014 = false;
            bool again_2015 = false;
            bool again_2016 = true;
            bool again_2017 = true;
            bool again_2018 = true;
            bool again_2019 = true;
            if (Action == 1)
            {
                again_2014 = true;
                again_2015 = true;
                again_2016 = false;
                again_2017 = false;
                again_2018 = false;
                again_2019 = false;
            }
            else if (Action == 2)
            {
                again_2014 = false;
                again_2015 = false;
                again_2016 = true;
                again_2017 = true;
                again_2018 = true;
                again_2019 = true;
            }
            string appAssemblyPath =System.Reflection.Assembly.GetAssembly(this.GetType()).Location;
            string assemblyFolder = System.IO.Path.GetDirectoryName(appAssemblyPath);
            string installTargetPath = System.IO.Directory.GetParent(assemblyFolder).FullName;

            RevitAddInManifest addInManifest = null;
            IList<RevitAddInApplication> addInApps = null;
            string s = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            if (again_2014)
            {
                string application = s + @"\Autodesk\Revit\Addins\2014\" + revit_addin_manifest_file_name;
                if (File.Exists(application))
                {
                    addInManifest = AddInManifestUtility.GetRevitAddInManifest(application);
                    addInApps = addInManifest.AddInApplications;
                    foreach (RevitAddInApplication app in addInApps)
                    {
                        ((RevitAddInItem)app).Assembly = installTargetPath + @"\ZhuJianBIMDB2\" + revit_addin_file_name;
                    }
                    addInManifest.Save();
                }
            }
            if (again_2015)
            {
                string application = s + @"\Autodesk\Revit\Addins\2015\" + revit_addin_manifest_file_name;
                if (File.Exists(application))
                {
                    addInManifest = AddInManifestUtility.GetRevitAddInManifest(application);
                    addInApps = addInManifest.AddInApplications;
                    foreach (RevitAddInApplication app in addInApps)
                    {
                        ((RevitAddInItem)app).Assembly = installTargetPath + @"\ZhuJianBIMDB2\" + revit_addin_file_name;
                    }
                    addInManifest.Save();
                }
            }
            if (again_2016)
            {
                string application = s + @"\Autodesk\Revit\Addins\2016\" + revit_addin_manifest_file_name;
                if (File.Exists(application))
                {
                    addInManifest = AddInManifestUtility.GetRevitAddInManifest(application);
                    addInApps = addInManifest.AddInApplications;
                    foreach (RevitAddInApplication app in addInApps)
                    {
                        ((RevitAddInItem)app).Assembly = installTargetPath + @"\ZhuJianBIMDB2\" + revit_addin_file_name;
                    }
                    addInManifest.Save();
                }
            }
            if (again_2017)
            {
                string application = s + @"\Autodesk\Revit\Addins\2017\" + revit_addin_manifest_file_name;
                if (File.Exists(application))
                {
                    addInManifest = AddInManifestUtility.GetRevitAddInManifest(application);
                    addInApps = addInManifest.AddInApplications;
                    foreach (RevitAddInApplication app in addInApps)
                    {
                        ((RevitAddInItem)app).Assembly = installTargetPath + @"\ZhuJianBIMDB2\" + revit_addin_file_name;
                    }
                    addInManifest.Save();
                }
            }
            if (again_2018)
            {
            	string application = s + @"\Autodesk\Revit\Addins\2018\" + revit_addin_manifest_file_name;
                if (File.Exists(application))
                {
                	try
                	{
	                    addInManifest = AddInManifestUtility.GetRevitAddInManifest(application);
	                    addInApps = addInManifest.AddInApplications;
	                    foreach (RevitAddInApplication app in addInApps)
	                    {
	                        ((RevitAddInItem)app).Assembly = installTargetPath + @"\ZhuJianBIMDB2\" + revit_addin_file_name;
	                    }
	                    addInManifest.Save();
                	}
                	catch(Exception ee)
                	{
                		
                	}
                }
            }
            if (again_2019)
            {
            	string application = s + @"\Autodesk\Revit\Addins\2019\" + revit_addin_manifest_file_name;
                if (File.Exists(application))
                {
                	try
                	{
	                    addInManifest = AddInManifestUtility.GetRevitAddInManifest(application);
	                    addInApps = addInManifest.AddInApplications;
	                    foreach (RevitAddInApplication app in addInApps)
	                    {
	                        ((RevitAddInItem)app).Assembly = installTargetPath + @"\ZhuJianBIMDB2\" + revit_addin_file_name;
	                    }
	                    addInManifest.Save();
                	}
                	catch(Exception ee)
                	{
                		
                	}
                }
            }
        }
        /// <summary>
        /// Adds the certificate file under installTargetPath\Start to both the local machine's Root
        /// and TrustedPublisher stores. Opening LocalMachine stores for writing needs administrator
        /// rights; a missing file or lack of rights throws, and nothing here catches it.
        /// </summary>
        public void RegisterCertification(string installTargetPath)
        {
            X509Certificate2 cert = new X509Certificate2(installTargetPath+@"\Start\BRIRODORCert.cer");

            X509Store store = new X509Store(StoreName.Root, StoreLocation.LocalMachine);
            store.Open(OpenFlags.ReadWrite);
            store.Add(cert);
            store.Close();

            X509Store store2 = new X509Store(StoreName.TrustedPublisher, StoreLocation.LocalMachine);
            store2.Open(OpenFlags.ReadWrite);
            store2.Add(cert);
            store2.Close();
        }
        void InstallAcad2010to2012(string strApplicationName, string strArxPath)
        {
            // Only HKEY_CURRENT_USER is written, so the entry applies just to the user running the
            // installer. The root key is opened read-only; write access is requested only on the
            // child keys below.
            RegistryKey areoot = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Autodesk\\AutoCAD", false);
            if (areoot != null)
            {
                string[] subKeyNames = areoot.GetSubKeyNames();
                foreach (string v1 in subKeyNames)
                {
                    // Only version keys named R18.0, R18.1 or R18.2 are touched, compared without
                    // regard to case.
                    if(v1.Equals("R18.0", StringComparison.OrdinalIgnoreCase)||v1.Equals("R18.1", StringComparison.OrdinalIgnoreCase)||v1.Equals("R18.2", StringComparison.OrdinalIgnoreCase))
                    {
                	    RegistryKey CosVersions = areoot.OpenSubKey(v1, false);
					    if (CosVersions != null)
					    {
					        String[] v3 = CosVersions.GetSubKeyNames();
					        foreach (string v4 in v3)
					        {
					            // Each child of a matching version key is treated as a profile and
					            // opened writable so an Applications key can be added beneath it.
					            RegistryKey v5 = CosVersions.OpenSubKey(v4, true);
					            if (v5 != null)
					            {
					                RegistryKey rkApplications = v5.OpenSubKey("Applications", true);
					                if (rkApplications == null)
					                {
					                    rkApplications = v5.CreateSubKey("Applications");
					                }
					                if (rkApplications != null)
					                {
					                    // CreateSubKey opens the key if it already exists, so
					                    // running the install twice overwrites the same three
					                    // values instead of adding duplicates.
					                    RegistryKey ToSet = rkApplications.CreateSubKey(strApplicationName);
					                    if (ToSet != null)
					                    {
					                        ToSet.SetValue("DESCRIPTION", "橄榄山快模", RegistryValueKind.String);
					                        // LOADCTRLS is written as a DWORD and the other two
					                        // values as strings; the value types must stay as they
					                        // are.
					                        ToSet.SetValue("LOADCTRLS", 2, RegistryValueKind.DWord);
					                        ToSet.SetValue("LOADER", strArxPath, RegistryValueKind.String);
					                        ToSet.Close();
					                    }
					                    rkApplications.Close();
					                }
					                v5.Close();
					            }
					        }
					        CosVersions.Close();
					    }
                    }
                    
                }
                areoot.Close();
            }
        }
        void UnInstallRevit()
        {

        }

        /// <summary>
        /// Mirrors InstallAcad2010to2012 over the same version keys and removes the application's
        /// key with everything beneath it. Profiles without an Applications key are skipped.
        /// </summary>
        void UnInstallAcad2010to2012(string strApplicationName)
        {
            RegistryKey areoot = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Autodesk\\AutoCAD", false);
            if (areoot != null)
            {
                string[] subKeyNames = areoot.GetSubKeyNames();
                foreach (string v1 in subKeyNames)
                {
                    if(v1.Equals("R18.0", StringComparison.OrdinalIgnoreCase)||v1.Equals("R18.1", StringComparison.OrdinalIgnoreCase)||v1.Equals("R18.2", StringComparison.OrdinalIgnoreCase))
                    {
                	    RegistryKey CosVersions = areoot.OpenSubKey(v1, false);
					    if (CosVersions != null)
					    {
					        String[] v3 = CosVersions.GetSubKeyNames();
					        foreach (string v4 in v3)
					        {
					            string subkey = v4 + @"\Applications";
					            // The relative path profile\Applications opens the grandchild
					            // directly with write access, even though the parent keys were
					            // opened read-only.
					            RegistryKey rkApplications = CosVersions.OpenSubKey(subkey, true);
					            if (rkApplications != null)
					            {
					                List<string> kes = rkApplications.GetSubKeyNames().ToList();
					                // The lookup is case-insensitive, and the delete uses the
					                // given name, which matches because registry key names ignore
					                // case.
					                int idx = kes.FindIndex(str => str.Equals(strApplicationName, StringComparison.OrdinalIgnoreCase));
					                if (idx != -1)
					                {
					                    rkApplications.DeleteSubKeyTree(strApplicationName);
					                }
					                rkApplications.Close();
					            }
					        }
					        CosVersions.Close();
					    }
	                    
                    }
                }
                areoot.Close();
            }
        }
        
		/// <summary>
		/// The form is hidden and closed inside Load, so it runs its action once and never becomes
		/// usable as a window. An Action outside 0 to 2 does nothing but close.
		/// </summary>
		void Form1_Load(object sender, EventArgs e)
		{
			this.Visible=false;
			if (Action == 1)
            {
                button_Install_Click(sender, e);
            }
            else if (Action == 2)
            {
                button_Install_Click(sender, e);
            }
            else if (Action == 0)
            {
                button_UnInstall_Click(sender, e);
            }
            this.Close();
		}
		
		/// <summary>
		/// Adds full-control Allow rules for the Everyone and Users groups to the install folder.
		/// The inheritance flags carry the rules down to the files and subfolders inside it.
		/// </summary>
		private void AddSecurityControll2Folder(string dirPath)
		{
			if (Environment.OSVersion.Platform == PlatformID.Unix) return; // Windows ACLs: Mono has none (PlatformNotSupportedException)
			DirectoryInfo folder = new DirectoryInfo(dirPath);
			DirectorySecurity security = folder.GetAccessControl(AccessControlSections.All);
			InheritanceFlags inherit=InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
			FileSystemAccessRule everyoneRule=new FileSystemAccessRule("Everyone",FileSystemRights.FullControl,inherit,
			                                                               PropagationFlags.None,AccessControlType.Allow);
			FileSystemAccessRule usersRule=new FileSystemAccessRule("Users",FileSystemRights.FullControl,inherit,
			                                                               PropagationFlags.None,AccessControlType.Allow);
			bool res=false;
			// Add merges each rule into the existing access list rather than replacing it; the out
			// flag is not checked.
			security.ModifyAccessRule(AccessControlModification.Add, everyoneRule,out res);
			security.ModifyAccessRule(AccessControlModification.Add, usersRule,out res);
			// Nothing changes on disk until SetAccessControl writes the modified security back,
			// which needs permission to change the folder's access list.
			folder.SetAccessControl(security);
		}
		
	}
}
