using System.Linq;
using System.Net;

namespace BrimeVik.Tools.Network.Detectors
{
    /// <summary>
    /// Detector of DNS connectivity.
    /// </summary>
	public class NetworkDNSDetector : NetworkVerifyingDetector
	{
        public NetworkDNSDetector(string address, string verifyIP)
            : base(address, verifyIP)
        {
        }

        /// <summary>
        /// Detect DNS server, check DNS Address list.
        /// </summary>
        /// <returns>If no addresses found return an empty array.</returns>
        protected override object[] Detect()
        {
            try
            {
                // Success needs the DNS lookup to return the expected address as a string, because
                // Verify compares strings.
                return Dns.GetHostEntry(SearchObject.ToString()).AddressList.Select(address => address.ToString()).Cast<object>().ToArray();
            }
            catch
            {
                // A failed lookup gives an empty array, which Verify treats as not reachable.
                return new object[0];
            }
        }
	}
}
