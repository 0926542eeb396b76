using System;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;
using Microsoft.Win32;

namespace BrimeVik.Tools.OS
{
	/// <summary>
	/// Machine Hardware Information class provide ways to access various Physical info about machine.
	/// </summary>
	public static class Machine
	{
		/// <summary>
		/// Returns the Media Access Control (MAC) addresses of all wired and wireless Ethernet network interfaces.
		/// </summary>
		/// <returns>List of PhysicalAddress Structures. A Media Access Control (MAC) address for each Ethernet interface.</returns>
		public static string[] MacAddresses()
		{
			// Only wired or wireless Ethernet adapters that support IPv4 are kept, so virtual,
			// loopback and tunnel adapters do not change the list.
			return NetworkInterface.GetAllNetworkInterfaces().Where(
				adapter => adapter.NetworkInterfaceType == NetworkInterfaceType.Ethernet
						   || adapter.NetworkInterfaceType == NetworkInterfaceType.GigabitEthernet
						   || adapter.NetworkInterfaceType == NetworkInterfaceType.Wireless80211)
				.Where(adapter => adapter.Supports(NetworkInterfaceComponent.IPv4))
				.Where(adapter =>
				{
					// The adapter Id is the GUID used as a subkey under the network class key in
					// the registry.
					var subkey = "System\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\" + adapter.Id + "\\Connection";
					var pnpInstanceId = RegistryHelper.GetRegistryData(Registry.LocalMachine, subkey, "PnpInstanceID");
					// Adapters whose PnP instance id does not start with PCI are dropped; a
					// missing key gives an empty string and is dropped as well.
					return pnpInstanceId.StartsWith("PCI", StringComparison.InvariantCultureIgnoreCase);
				}).Select(adapter => adapter.GetPhysicalAddress().ToString().ToUpper())
				.OrderBy(address => address).ToArray();
		}

		/// <summary>
		/// Returns the memory size
		/// </summary>
		/// <param name="unit">If not provided defaults to Byte. In bytes.</param>
		/// <returns>Computer Memory Size.</returns>
		public static double MemorySize(MemoryUnit unit = MemoryUnit.Byte)
		{
			try
			{
				// TotalPhysicalMemory is in bytes, so the value is converted from Byte to the
				// requested unit.
				return UnitUtils.Convert(new ComputerInfo().TotalPhysicalMemory, MemoryUnit.Byte,unit);
			}
			catch (System.Exception)
			{
				// A result of -1 means the size could not be read; callers must check for it
				// before using the value.
				return -1;
			}
		}

		/// <summary>
		/// Returns the resolution of all connected screens.
		/// </summary>
		/// <returns>List of Size Structures.of all connected screens.</returns>
		public static Size[] ScreenResolutions()
		{
			// Bounds gives the full screen size, including the taskbar area.
			return Screen.AllScreens.Select(screen => screen.Bounds.Size).ToArray();
		}
	}
}
