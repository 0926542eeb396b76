/*
 * Base for settings objects stored as JSON files and shared per file name through one static
 * dictionary. CreateOrRead returns the cached object for a name if there is one. Failing that, it
 * reads the file, or else constructs a fresh object through a constructor taking the file name and
 * calls Initialize on it. In each case ConfigFilePath ends up set to the name, which WriteToFile
 * later uses to serialize the whole object back.
 */
using BrimeVik.Tools.Text;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace BrimeVik.Core.Config
{
    /// <summary>
    /// 配置基类
    /// </summary>
    public abstract class ConfigBase
    {
        /// <summary>
        /// One lock shared by all subclasses, guarding the check-and-add in ReadFromFile.
        /// </summary>
        private static readonly object Lockobject = new object();

        /// <summary>
        /// 配置基础构造函数
        /// </summary>
        /// <param name="configFilePath">配置文件路径</param>
        protected ConfigBase(string configFilePath)
        {
            ConfigFilePath = configFilePath;
        }

        /// <summary>
        /// 配置文件路径
        /// </summary>
        protected string ConfigFilePath { get; set; }

        /// <summary>
        /// 已加载的配置
        /// </summary>
        protected static Dictionary<string, ConfigBase> Configs { get; set; } = new Dictionary<string, ConfigBase>();

        /// <summary>
        /// 写入配置
        /// </summary>
        public void WriteToFile()
        {
            JsonHelper.Helper.Serialize(this, ConfigFilePath);
        }

        /// <summary>
        /// 构建或读取配置
        /// </summary>
        /// <returns>配置实例</returns>
        protected static T CreateOrRead<T>(string fileName, bool ignoreExistingFile) where T : ConfigBase
        {
            ConfigBase instance;
            // Keys are compared as exact strings, so two spellings of the same path yield two
            // separate instances; a cached entry wins even when ignoreExistingFile is true.
            if (Configs.ContainsKey(fileName))
            {
                instance = Configs[fileName];
                instance.ConfigFilePath = fileName;
            }
            else if (File.Exists(fileName) && !ignoreExistingFile)
            {
                instance = ReadFromFile<T>(fileName);
                // Set after reading because the object built from the file does not carry the name
                // it was read from.
                instance.ConfigFilePath = fileName;
                Configs[fileName] = instance;
            }
            else
            {
                // The instance constructor taking one string is found, public or not.
                instance = Activator.CreateInstance(typeof (T),
                    BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] {fileName},
                    CultureInfo.InvariantCulture) as T;
                if (instance != null)
                {
                    // Initialize runs only for newly constructed objects, never for ones read from
                    // file or taken from the cache.
                    instance.Initialize();
                    instance.ConfigFilePath = fileName;
                    Configs[fileName] = instance;
                }
            }
            // If the cached object for this name belongs to another subclass, the as cast yields
            // null.
            return instance as T;
        }

        /// <summary>
        /// 子类进行初始化
        /// </summary>
        protected virtual void Initialize()
        {
        }

        private static T ReadFromFile<T>(string fileName) where T : ConfigBase
        {
            lock (Lockobject)
            {
                if (!File.Exists(fileName))
                    return default(T);
                // Checked again inside the lock so that two concurrent reads of the same file add
                // it to Configs only once.
                if (Configs.ContainsKey(fileName))
                    return Configs[fileName] as T;
                var config = JsonHelper.Helper.DeserializeFromFile<T>(fileName);
                Configs.Add(fileName, config);
                return Configs[fileName] as T;
            }
        }
    }
}
