/*
 * Single instance that reads one property from the first WMI instance of a class that yields a
 * non-blank value.
 */
using System.Linq;
using System.Management;

namespace BrimeVik.Tools.OS
{
	public class WindowsManagementInstrumentHelper
	{

		public static readonly WindowsManagementInstrumentHelper Helper = new WindowsManagementInstrumentHelper();

		private WindowsManagementInstrumentHelper()
		{

		}
		#region Windows Management Instrument

		/// <summary>
		/// Get WMI value.
		/// </summary>
		/// <param name="wmiClass">WMI Class.</param>
		/// <param name="wmiProperty">WMI Property.</param>
		/// <returns>Value of property</returns>
		public string GetValue(string wmiClass, string wmiProperty)
		{
			var result = new string[] { "" };
			// The Where filter rereads result[0], so once a value is set the remaining instances
			// are skipped.
			foreach (var mo in new ManagementClass(wmiClass).GetInstances().Cast<ManagementBaseObject>().Where(mo => string.IsNullOrWhiteSpace(result[0])))
			{
				try
				{
					// A missing property or null value throws here and the instance is skipped; if
					// none succeed, the empty string is returned.
					result[0] = mo[wmiProperty].ToString();
					break;
				}
				catch
				{
				}
			}
			return result[0];
		}
		#endregion
	}
}
