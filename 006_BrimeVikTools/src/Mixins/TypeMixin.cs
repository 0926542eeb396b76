/*
 * Joins namespace and short name with a dot; global-namespace types give ".Name".
 */
using System;

namespace BrimeVik.Tools.Mixins
{
	public static class TypeMixin
	{
		/// <summary>
		/// 返回包含命名空间的类的全称
		/// </summary>
		public static string GetFullName(this Type type)
		{
			return type.Namespace + "." + type.Name;
		}
	}
}
