using System;
using System.Linq;

namespace BrimeVik.Tools.Network.Detectors
{
    /// <summary>
    /// Detect with giving search condition, and then verify the output result.
    /// Like:
    /// search IP list of DNS
    /// Verify if the results contains local IP.
    /// </summary>
	public abstract class NetworkVerifyingDetector : NetworkDetector
	{
		protected object SearchObject { get; }
		protected object TargetResult { get; }

		protected NetworkVerifyingDetector(object condition, object target)
		{
      // The meaning of these values depends on the subclass: a host or URL, and then the expected
      // value.
      SearchObject = condition;
      TargetResult = target;
		}

		public override bool DetectNetwork()
		{
			var detectResults = Detect();
			return Verify(detectResults);
		}

		protected abstract object[] Detect();

		/// <summary>
		/// Verify detecting results.
		/// </summary>
    /// <param name="results">Test result. Implement by subclass.</param>
    /// <returns>True:LAN Network available. False:LAN Network unavailable.</returns>
		protected virtual bool Verify(object[] results)
		{
			// A null result from Detect means the check failed.
			if (results == null) return false;
            // Uses Equals, so the result type must match the target type; for example, a string
            // never equals an IPStatus.
            return results.Where(result => result != null).Any(result => result.Equals(TargetResult));
		}
	}
}
