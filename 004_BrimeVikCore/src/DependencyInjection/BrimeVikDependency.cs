using BrimeVik.Tools.Text;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("SyvitixHTML")]
namespace BrimeVik.Core.DependencyInjection
{
    /// <summary>
    /// 依赖注入
    /// </summary>
    public class BrimeVikDependency
    {
        /// <summary>
        /// 实现的dll文件名
        /// </summary>
        public string Assembly { get; set; }

        /// <summary>
        /// 实现类的全限定名（包括命名空间）
        /// </summary>
        public string ImplementationFullName { get; set; }

        /// <summary>
        /// 接口的全限定名（包括命名空间）
        /// </summary>
        public string InterfaceFullName { get; set; }

        /// <summary>
        /// 依赖声明
        /// </summary>
        private static IEnumerable<BrimeVikDependency> Dependencies =>
            new DirectoryInfo(SyvitixRuntime.CurrentRuntime.ProgramPath)
                .EnumerateFiles("*.gd", SearchOption.AllDirectories)
                .Select(file => JsonHelper.Helper.Deserialize<BrimeVikDependency>(File.ReadAllText(file.FullName)));

        /// <summary>
        /// 为指定接口创建默认的实例
        /// </summary>
        /// <typeparam name="T">接口类型</typeparam>
        /// <returns>默认的实例</returns>
        /// <exception cref="InvalidCastException"></exception>
        public static T CreateDefaultInstance<T>() where T : class
        {
            // Only loaded assemblies whose full name contains "BrimeVik" are searched; the first
            // type that implements T and carries the attribute naming exactly T wins. If none is
            // found, Activator.CreateInstance receives null and throws.
            var type = typeof (T);
            return
                Activator.CreateInstance(AppDomain.CurrentDomain.GetAssemblies()
                    .Where(assembly => assembly.FullName.Contains("BrimeVik"))
                    .Select(assembly => assembly.GetTypes()
                        .Where(t => type.IsAssignableFrom(t))
                        .FirstOrDefault(t => t.GetCustomAttributes(typeof (DefaultImplementationAttribute), false)
                            .Cast<DefaultImplementationAttribute>()
                            .Any(attr => attr.Interface == type)))
                    .FirstOrDefault(t => t != null)) as T;
        }

        /// <summary>
        /// 为指定接口创建具体的实例
        /// </summary>
        /// <typeparam name="T">接口类型</typeparam>
        /// <returns>该接口的具体实例（<exception cref="InvalidCastException">仅CurrentEnvironment接口能够抛出此异常</exception>）</returns>
        /// <exception cref="InvalidCastException"></exception>
        public static IEnumerable<T> CreateInstances<T>() where T : class
        {
            var fullName = typeof (T).FullName;
            // Generic parameter types have no FullName; they get an empty result.
            if (string.IsNullOrEmpty(fullName))
                return new T[] {};
            // Every *.gd file under the program folder is read again on each call. Each match is
            // created from its assembly and type names, and Cast throws InvalidCastException if it
            // does not implement T.
            var instances =
                Dependencies.Where(gd => fullName.Equals(gd.InterfaceFullName))
                    .Select(gd => Activator.CreateInstance(gd.Assembly, gd.ImplementationFullName).Unwrap())
                    .Cast<T>()
                    .ToList();
            // The default lookup runs only when no descriptor names T.
            return instances.Any() ? instances : new List<T> {CreateDefaultInstance<T>()};
        }
    }
}
