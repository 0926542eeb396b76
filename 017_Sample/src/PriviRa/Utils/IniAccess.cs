using System.Text;
using System.Runtime.InteropServices;

//Allows reading and writing ini files.
namespace PriviRa.Utils
{
    //Use the kernel 32
    internal class IniAccess
    {

        //The get private method
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);
  
        //The write private method
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
    }
}
