/*
 * Wraps the CredentialManagement library's Credential type to delete, read and save entries in the
 * Windows credential store, keyed by a target string. One instance is reached through Manager, and
 * each call builds a fresh Credential with the given target and type Generic instead of keeping
 * one. Only saving is wrapped in a try; delete and load are not.
 */
using System;
using BrimeVik.Tools.Logger;
using CredentialManagement;

namespace BrimeVik.Tools.OS
{

	/// <summary>
	/// Class provides util methods to work with Windows Credential Management.
	/// </summary>
	public class WindowsCredentialManager
	{
		private static ILog Logger { get; } = LogManager.Manager.GetLogger<WindowsCredentialManager>();


		public static readonly WindowsCredentialManager Manager = new WindowsCredentialManager();

		private WindowsCredentialManager()
		{
		}

		/// <summary>
		/// 删除凭证，针对某服务器某用户的认证信息
		/// </summary>
		/// <param name="credentialTarget">凭证目标。例如"http://www.codeproject.com"</param>
		public void DeleteCredential(string credentialTarget)
		{
			var credential = new Credential
			{
				Target = credentialTarget,
				Type = CredentialType.Generic
			};
			credential.Delete();
		}

		/// <summary>
		/// 读取凭证
		/// </summary>
		/// <param name="credentialTarget">凭证目标。例如"http://www.codeproject.com"</param>
		public Tuple<string, string> ReadCredential(string credentialTarget)
		{
			var credential = PrivateReadCredential(credentialTarget);
			// PrivateReadCredential never returns null, so a missing entry shows up as whatever
			// the fields hold after Load, not as a null tuple.
			return new Tuple<string, string>(credential?.Username, credential?.Password);
		}

		/// <summary>
		/// 写入凭证
		/// </summary>
		/// <param name="credentialTarget">凭证目标。例如"http://www.codeproject.com"</param>
		/// <param name="userName">用户名</param>
		/// <param name="credentialPassword">用户密码</param>
		public void WriteCredential(string credentialTarget, string userName, string credentialPassword)
		{
			var credential = new Credential { Target = credentialTarget, Type = CredentialType.Generic, Username = userName, Password = credentialPassword };
			try
			{
				credential.Save();
			}
			catch (Exception e)
			{
				// The exception is logged and swallowed, so callers get no sign that the save
				// failed.
				Logger.Error(e.ToString());
			}
		}

		private Credential PrivateReadCredential(string credentialTarget)
		{
			var credential = new Credential { Target = credentialTarget, Type = CredentialType.Generic };
			// The credential is returned whether or not Load found an entry.
			credential.Load();
			return credential;
		}
	}
}
