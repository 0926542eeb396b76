using System;
using System.Linq;
using Microsoft.Win32;

namespace BrimeVik.Tools.OS
{
	/// <summary>
	/// Utility class wrapped all Windows registry related APIs.
	/// </summary>
	public static class RegistryHelper
	{
		/// <summary>
		/// Delete RegistryKey as long as it exits
		/// </summary>
		/// <param name="root">Root Key <see cref="RegistryKey"/>.</param>
		/// <param name="subkey">Parent Key.</param>
		/// <param name="name">Target Child Key.</param>
		public static void DeleteRegistry(RegistryKey root, string subkey, string name)
		{
			try
			{
				using (var key = root.OpenSubKey(subkey, true))
				{
					// Only a direct child whose name matches exactly (case-sensitive) is deleted,
					// together with its whole subtree. A missing parent key does nothing.
					key?.GetSubKeyNames().Where(aimKey => aimKey == name).ToList().ForEach(key.DeleteSubKeyTree);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
			}
		}

		/// <summary>
		/// Get value of aim key value property
		/// </summary>
		/// <param name="root">Root key <see cref="RegistryKey"/></param>
		/// <param name="subkey">Parent Key.</param>
		/// <param name="name">Target Child Key.</param>
		/// <returns>Aim key's value.</returns>
		public static string GetRegistryData(RegistryKey root, string subkey, string name)
		{
			try
			{
				using (var key = root.OpenSubKey(subkey, false))
				{
					var value = string.Empty;
					// If the value name is missing, GetValue returns null, ToString throws, and
					// the catch below returns an empty string.
					if (key != null) value = key.GetValue(name).ToString();

					return value;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
				// Errors and missing data both come back as an empty string, so callers cannot
				// tell the two apart.
				return string.Empty;
			}
		}

		/// <summary>
		/// Check key existence
		/// </summary>
		/// <param name="root">Root key <see cref="RegistryKey"/></param>
		/// <param name="subkey">Parent Key.</param>
		/// <param name="name">Target Child Key.</param>
		/// <returns>Existence of key</returns>
		public static bool HasRegistry(RegistryKey root, string subkey, string name)
		{
			try
			{
				using (var key = root.OpenSubKey(subkey, false))
				{
					// When the parent key is missing this returns false, as does an exception.
					return key?.GetSubKeyNames().Any(keyName => keyName == name) ?? false;
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
				return false;
			}
		}

		/// <summary>
		/// Set Registry Key-Value.
		/// </summary>
		/// <param name="root">Root key <see cref="RegistryKey"/></param>
		/// <param name="subkey">Parent Key.</param>
		/// <param name="name">Target Child Key.</param>
		/// <param name="value">New Value.</param>
		public static void SetRegistryData(RegistryKey root, string subkey, string name, string value)
		{
			try
			{
				// CreateSubKey opens the key for writing, or creates it along with any missing
				// parents.
				using (var key = root.CreateSubKey(subkey))
				{
					key?.SetValue(name, value);
				}
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
			}
		}
	}
}
