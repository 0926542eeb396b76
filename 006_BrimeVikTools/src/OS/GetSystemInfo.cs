/*
 * Reads facts about the local Windows machine, mostly by enumerating WMI classes through
 * System.Management, plus the addresses DNS resolves for the host name. Each WMI reader walks
 * every instance of its class and keeps the value from the last one, except GetMotherBoardID,
 * which stops at the first. Failures are caught inside each method: the string readers return
 * "unknown", GetMacAddresses returns null, and the address reader returns whatever it gathered
 * before the error. Two private helpers walk a registry path and read a value from a key.
 */
using System.Collections.Generic;
using System.Management;
using Microsoft.Win32;
using System;
using System.Net;

namespace BrimeVik.Tools.OS
{
    public class GetSystemInfo
    {
        /// <summary>
        /// 获取windows系统登录名用户
        /// </summary>
        /// <returns></returns>
        public static string GetUserName()
        {
            try
            {
                // With no instances the loop never runs, so the empty string is returned rather
                // than "unknown".
                string userName = string.Empty;
                ManagementClass _msc = new ManagementClass("Win32_ComputerSystem");
                ManagementObjectCollection _moc1 = _msc.GetInstances();
                foreach (ManagementObject _mo in _moc1)
                {
                    // Overwritten on each pass, so with several instances the last one wins; a
                    // null property value makes ToString throw, which the catch turns into
                    // "unknown".
                    userName = _mo["UserName"].ToString();
                }
                _moc1 = null; _msc = null;
                return userName;
            }
            catch
            {
                return "unknown";
            }
        }

        /// <summary>
        /// 获取网卡硬件地址
        /// </summary>
        /// <returns></returns>
        public static List<string> GetMacAddresses()
        {
            try
            {
                List<string> list = new List<string>();
                string macAddresses = string.Empty;
                ManagementClass _msc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection _moc2 = _msc.GetInstances();
                foreach (ManagementObject _mo in _moc2)
                {
                    // Unboxing throws if IPEnabled is null, and any exception discards the whole
                    // list and returns null.
                    if ((bool)_mo["IPEnabled"] == true)
                    {
                        // No duplicate check is made here, unlike the address reader below.
                        macAddresses = _mo["MacAddress"].ToString();
                        list.Add(macAddresses);
                    }
                }
                _moc2 = null; _msc = null;
                return list;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 获取本机局域网IPv4地址
        /// </summary>
        /// <returns></returns>
        public static List<string> GetClientLocalIPv4AddressList()
        {
            // Created before the try, so a failure part way returns the addresses gathered so far,
            // or an empty list.
            List<string> list = new List<string>();
            try
            {
                var ipHost = Dns.Resolve(Dns.GetHostName());
                foreach (IPAddress ip in ipHost.AddressList)
                {
                    // Repeats are skipped by their text form, keeping the order in which they were
                    // first seen.
                    if (!list.Contains(ip.ToString()))
                    {
                        list.Add(ip.ToString());
                    }
                }
            }
            catch
            { }
            return list;
        }

        /// <summary>
        /// 获取硬盘ID
        /// </summary>
        /// <returns></returns>
        public static string GetDiskID()
        {
            try
            {
                String HDid = string.Empty;
                ManagementClass _msc = new ManagementClass("Win32_DiskDrive");
                ManagementObjectCollection _moc = _msc.GetInstances();
                foreach (ManagementObject _mo in _moc)
                {
                    // Model of the last drive enumerated; with several drives, the earlier ones
                    // are lost.
                    HDid = _mo.Properties["Model"].Value.ToString();
                }
                _moc = null;
                _msc = null;
                return HDid;
            }
            catch
            {
                return "unknown";
            }
        }

        /// <summary>
        /// 获取cpu序列号
        /// </summary>
        /// <returns></returns>
        public static string GetCpuID()
        {
            try
            {
                string cpuInfo = string.Empty;
                ManagementClass _msc = new ManagementClass("Win32_Processor");
                ManagementObjectCollection _moc = _msc.GetInstances();
                foreach (ManagementObject _mo in _moc)
                {
                    // ProcessorId of the last processor instance; a null Value throws and yields
                    // "unknown".
                    cpuInfo = _mo.Properties["ProcessorId"].Value.ToString();
                }
                _moc = null; _msc = null;
                return cpuInfo;
            }
            catch
            {
                return "unknown";
            }
        }

        /// <summary>
        /// 获取操作系统类型
        /// </summary>
        /// <returns></returns>
        public static string GetSystemType()
        {
            try
            {
                string osType = string.Empty;
                ManagementClass _msc = new ManagementClass("Win32_ComputerSystem");
                ManagementObjectCollection _moc = _msc.GetInstances();
                foreach (ManagementObject _mo in _moc)
                {
                    osType = _mo["SystemType"].ToString();
                }
                _moc = null; _msc = null;
                return osType;
            }
            catch
            {
                return "unknown";
            }
        }

        /// <summary>
        /// 获取操作系统名称
        /// </summary>
        /// <returns></returns>
        public static string GetSystemName()
        {
            try
            {
                string osId = string.Empty;
                // osId ends as the last Caption read below; the PartComponent text is returned
                // only when the second query yields no rows.
                ManagementObjectSearcher _moSer = new ManagementObjectSearcher(@"root\CIMV2", @"SELECT PartComponent FROM Win32_SystemOperatingSystem");
                foreach (ManagementObject _mo in _moSer.Get())
                {
                    osId = _mo["PartComponent"].ToString();
                }
                _moSer = new ManagementObjectSearcher(@"root\CIMV2", "SELECT Caption FROM Win32_OperatingSystem");
                foreach (ManagementObject _mo in _moSer.Get())
                {
                    osId = _mo["Caption"].ToString();
                }
                return osId;
            }
            catch
            {
                return "unknown";
            }
        }

        /// <summary>
        /// 获取物理内存大小
        /// </summary>
        /// <returns></returns>
        public static string GetTotalPhysicalMemory()
        {
            try
            {
                string memSize = string.Empty;
                ManagementClass _msc = new ManagementClass("Win32_ComputerSystem");
                ManagementObjectCollection _moc = _msc.GetInstances();
                foreach (ManagementObject _mo in _moc)
                {
                    // The value is a byte count in text form, for example "17179869184" for 16
                    // GiB.
                    memSize = _mo["TotalPhysicalMemory"].ToString();
                }
                _moc = null; _msc = null;
                return memSize;
            }
            catch
            {
                return "unknown";
            }
        }

        /// <summary>
        /// 主板系列号
        /// </summary>
        /// <returns></returns>
        public static string GetMotherBoardID()
        {
            try
            {
                ManagementClass _msc = new ManagementClass("Win32_BaseBoard");
                ManagementObjectCollection _moc = _msc.GetInstances();
                // Starts as null, so a machine with no Win32_BaseBoard instance gets null rather
                // than an empty string or "unknown".
                string SNumber = null;
                foreach (ManagementObject _mo in _moc)
                {
                    SNumber = _mo.Properties["SerialNumber"].Value.ToString();
                    // Stops at the first board, unlike the other readers, which keep the last
                    // instance.
                    break;
                }
                return SNumber;
            }
            catch
            {
                return "unknown";
            }

        }

        /// <summary>
        /// Walks a slash-separated path below root one subkey at a time. The first character is
        /// always removed and a slash appended, so the path is expected to start with a separator;
        /// for example "/Software/X" becomes "Software/X/", opening "Software" and then "X".
        /// OpenSubKey returns null for a missing key: a missing last segment makes this return
        /// null, and a missing earlier one throws on the next call.
        /// </summary>
        private static RegistryKey OpenRegistryPath(RegistryKey root, string s)
        {
            s = s.Remove(0, 1) + "/";
            while (s.IndexOf("/") != -1)
            {
                root = root.OpenSubKey(s.Substring(0, s.IndexOf("/")));
                s = s.Remove(0, s.IndexOf("/") + 1);
            }
            return root;
        }

        private static string GetValue(RegistryKey folders, string p)
        {
            object o = folders.GetValue(p);

            // An absent value comes back as the literal text "<null>" rather than null.
            if (o == null) return "<null>";

            return o.ToString();
        }

    }
}
