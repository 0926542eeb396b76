using BrimeVik.Tools.Logger;

namespace BrimeVik.Tools.Mixins
{
	/// <summary>
	/// Extension methods for any objects.
	/// </summary>
	public static class ObjectMixin
	{
		/// <summary>
		/// Write message to log file with name of object's runtimeType.
		/// </summary>
		/// <param name="obj">calling object.</param>
		/// <param name="o">message to write to log file.</param>
		public static void Debug(this object obj, object o)
		{
			// Both obj and o must be non-null; o.ToString() throws on null. The logger is named
			// after the runtime type of obj.
			LogManager.Manager.GetLogger(obj.GetType(), null).Debug(o.ToString());
		}

		/// <summary>
		/// Write message to log file with name of object's runtimeType.
		/// </summary>
		/// <param name="obj">calling object.</param>
		/// <param name="o">message to write to log file.</param>
		public static void Error(this object obj, object o)
		{
			LogManager.Manager.GetLogger(obj.GetType(), null).Error(o.ToString());
		}

		/// <summary>
		/// Write message to log file with name of object's runtimeType.
		/// </summary>
		/// <param name="obj">calling object.</param>
		/// <param name="o">message to write to log file.</param>
		public static void Info(this object obj, object o)
		{
			LogManager.Manager.GetLogger(obj.GetType(), null).Info(o.ToString());
		}

	}
}
