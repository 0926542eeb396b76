/*
 * Reads a JSON array of configuration entries from config.json in the content root folder, fills
 * each entry's blank URL fields from the default configuration, and hands out the first active
 * entry or the default. The database, encryption database and temp paths all come from that same
 * root. The shared instance is created on first access, and its constructor loads the file. Each
 * reload raises ConfChanged, even when the file is missing or cannot be parsed. Save writes only
 * the default configuration, not the loaded entries.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using BrimeVik.Core.Folders;
using Newtonsoft.Json;

namespace BrimeVik.Core.Config
{
	public class ConfMgr : IDisposable
	{
		public ConfMgr()
		{
			ReloadConfig();
		}

		public string GetConfPath()
		{
			return Path.Combine(GetConfDir(), "config.json");
		}

		public string GetConfDir()
		{
			return ContentFolder.Default.RootPath;
		}

		public string GetDbPath()
		{
			return Path.Combine(GetConfDir(), "DownLoadedFiledata.db");
		}
		
		public string GetTmpRfaStore()
		{
			return Path.Combine(GetConfDir(), "Temp");
		}

		public string GetEncryptDbPath()
		{
			return Path.Combine(GetConfDir(), "ModelEncryptData.db");
		}

		private static ConfMgr _instance;
		/// <summary>
		/// Created on first access, so that first access also reads the config file.
		/// </summary>
		public static ConfMgr Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new ConfMgr();
				}
				return _instance;
			}
		}

		public event Action<ConfMgr> ConfChanged;

		private Conf[] _confs = new Conf[0];

		public void ReloadConfig()
		{
			try
			{
				var file = GetConfPath();
				// The array is cleared before reading, so a missing or unparsable file leaves it
				// empty and GetActiveConf falls back to Conf.Default.
				_confs = new Conf[0];
				if (File.Exists(file))
				{
					try
					{
						var content = File.ReadAllText(file);

						var setting = new JsonSerializerSettings()
						{
							Formatting = Formatting.Indented,
							NullValueHandling = NullValueHandling.Ignore
						};
						// A file whose whole content is JSON null deserializes to null, which is
						// replaced by an empty array.
						_confs = JsonConvert.DeserializeObject<Conf[]>(content, setting) ?? new Conf[0];

						var defaultConf = Conf.Default;

						foreach (var conf in _confs)
						{
							AssignRequiredFields(conf, defaultConf);
						}
					}
					catch (Exception e)
					{
						// Parse and read errors are logged and swallowed here, and ConfChanged
						// still fires below.
						Trace.TraceError("failed to get conf " + e);
					}
				}
				if(ConfChanged!=null)
				{
					ConfChanged(this);
				}
			}
			catch (Exception e)
			{
				Trace.TraceError("reload config failed " + e);
				// Errors that reach this point come from resolving the path or from a ConfChanged
				// handler, and are rethrown, so they also surface from the constructor and from
				// Instance.
				throw;
			}
		}

		/// <summary>
		/// Only null, empty or whitespace fields are overwritten; for example, a GBIM_URL of " "
		/// takes the default's value, while any non-blank value is kept.
		/// </summary>
		private void AssignRequiredFields(Conf target, Conf src)
		{
			if (string.IsNullOrWhiteSpace(target.GBIM_URL))
			{
				target.GBIM_URL = src.GBIM_URL;
			}

			if (string.IsNullOrWhiteSpace(target.BIMDB_HOME_URL))
			{
				target.BIMDB_HOME_URL = src.BIMDB_HOME_URL;
			}

			if (string.IsNullOrWhiteSpace(target.BIMDB_HOME_DISPLAY_URL))
			{
				target.BIMDB_HOME_DISPLAY_URL = src.BIMDB_HOME_DISPLAY_URL;
			}

			if (string.IsNullOrWhiteSpace(target.BIMDB_COMPANY_HOME_URL))
			{
				target.BIMDB_COMPANY_HOME_URL = src.BIMDB_COMPANY_HOME_URL;
			}

			if (string.IsNullOrWhiteSpace(target.BIMDB_COMPANY_HOME_DISPLAY_URL))
			{
				target.BIMDB_COMPANY_HOME_DISPLAY_URL = src.BIMDB_COMPANY_HOME_DISPLAY_URL;
			}

			if (string.IsNullOrWhiteSpace(target.BIMDB_API_URL))
			{
				target.BIMDB_API_URL = src.BIMDB_API_URL;
			}

			if (string.IsNullOrWhiteSpace(target.PROMOTION_ACTIVITY_URL))
			{
				target.PROMOTION_ACTIVITY_URL = src.PROMOTION_ACTIVITY_URL;
			}
		}

		/// <summary>
		/// Returns the first entry with IsActive set, in file order; any later active entries are
		/// ignored.
		/// </summary>
		public Conf GetActiveConf()
		{
			foreach (var conf in _confs)
			{
				if (conf.IsActive)
				{
					return conf;
				}
			}
			return Conf.Default;
		}

		public void Save(string file = null)
		{
			try
			{
				// The list holds only Conf.Default, so the saved file has a single entry whatever
				// was loaded.
				var str = JsonConvert.SerializeObject(new List<Conf>
				{
					Conf.Default
				}, typeof(List<Conf>), new JsonSerializerSettings()
				{
					NullValueHandling = NullValueHandling.Ignore,
					Formatting = Formatting.Indented
				});

				var savePath = this.GetConfPath();
				if (file != null)
				{
					savePath = file;
				}

				try
				{
					// If the directory cannot be created, the failure is logged and nothing is
					// written.
					Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(savePath)));
				}
				catch (Exception)
				{
					Trace.TraceError("failed to create directory for file " + savePath);
					return;
				}

				// Write failures are caught by the outer handler, which logs them without
				// rethrowing.
				File.WriteAllText(savePath, str);
			}
			catch (Exception e)
			{
				Trace.TraceError("save conf failed " + e);
			}
		}

		public void Dispose()
		{
		}
	}
}
