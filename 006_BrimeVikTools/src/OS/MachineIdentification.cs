using BrimeVik.Tools.Text;

namespace BrimeVik.Tools.OS
{
	/// <summary>
	/// Compute identification by machine hardware information.
	/// </summary>
	public class MachineIdentification
	{
		/// <summary>
		/// Machine physical address.
		/// </summary>
		public string[] MacAddresses => Machine.MacAddresses();

		/// <summary>
		/// Current OS system version.
		/// </summary>
		public string WindowsVersion => System.Environment.OSVersion.VersionString;

		/// <summary>
		/// Compute machine information and identification.
		/// </summary>
		/// <returns>Machine identification</returns>
		public static string CalculateMachineIdentification()
		{
			// A new instance is built on every call, so the adapters are read again each time.
			var machine = new MachineIdentification();

			return machine.ToString();
		}

		/// <summary>
		/// Compute machine identification from the physical addresses.
		/// </summary>
		public override string ToString()
		{
			// The hash uses only the sorted MAC list, so the OS version has no effect on the id.
			// With no matching adapter, the hash is taken over an empty string.
			return Encrypting.Md5($"{string.Join(",", MacAddresses)}");
		}
	}
}
