using System;
using System.Net.NetworkInformation;
using System.Text;

namespace BrimeVik.Tools.Network.Detectors
{
	/// <summary>
	/// Detector detecting connectivity with simple ping. 
	/// Those networks block ping or are seperated from internet would not be able to make this detection.
	/// </summary>
	public class NetworkPingingIPDetector : NetworkVerifyingDetector
	{
		/// <summary>
		/// The ping wait time in milliseconds.
		/// </summary>
		public int Timeout { get; set; } = 2000;

		private Ping PingObject { get; } = new Ping();

		public NetworkPingingIPDetector(string ip, IPStatus status) 
			: base(ip, status)
		{

		}

		protected override object[] Detect()
		{
			try
			{
				var options = new PingOptions
				{
					DontFragment = true
				};
				var buffer = Encoding.ASCII.GetBytes("Test Data!");
				// DontFragment together with a small payload keeps the packet below common MTU
				// sizes.
				var reply = PingObject.Send(SearchObject.ToString(), Timeout, buffer, options);
				// The reply status is compared against the IPStatus given to the constructor, for
				// example Success.
				return reply == null ? null : new object[] {reply.Status};
			}
			catch (Exception)
			{
				// Null is treated as failure by Verify.
				return null;
			}
		}

		protected override void DisposeManaged()
		{
			PingObject.Dispose();

			base.DisposeManaged();
		}
	}
}
