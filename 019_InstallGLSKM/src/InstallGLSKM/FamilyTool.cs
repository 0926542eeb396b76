/*
 * Maps a family file's short name with its extension to a full path under one fixed folder.
 */
using System.Windows.Forms;   
using System.Net.Sockets;   

namespace InstallGLSKM   
{   
    class FamilyTool   
    {   
        public string GetFamilyFullName(string fileShortNameWithExt)   
        {   
            string path = null;   
            path = @"C:\devuser\MyPlugins\FamiliesPack";   
            string revision = null;   
            revision = "18";   
            // No separator follows the revision, so "A.rfa" gives "...\FamiliesPack\18A.rfa".
            string fileName = path + @"\" + revision +  fileShortNameWithExt;   
            return fileName;   
        }   
    }   
} 
