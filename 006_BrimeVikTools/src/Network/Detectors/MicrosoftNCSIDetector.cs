namespace BrimeVik.Tools.Network.Detectors
{
    /// <summary>
    /// NCSI - Network Connectivity Status Indicator. 
    /// Microsoft network function that test connectivity.
    /// </summary>
    public class MicrosoftNCSIDetector : NetworkMultiDetector
    {
        /// <summary>
        /// Address of Microsoft NCSI DNS.
        /// </summary>
        const string NCSIDns = "dns.msftncsi.com";

        /// <summary>
        /// IP of Microsoft NCSI DNS.
        /// </summary>
        const string NCSIDnsIpAddress = "131.107.255.255";

        /// <summary>
        /// Expected result of NCSI HTTP Request.
        /// </summary>
        const string NCSIRequestResult = "Microsoft NCSI";

        /// <summary>
        /// URl of Microsoft NCSI server.
        /// </summary>
        const string NCSIRequestUrl = @"http://www.msftncsi.com/ncsi.txt";


        public MicrosoftNCSIDetector()
        {
            // Both probes go in at the same default priority, so the HTTP check runs before the
            // DNS check.
            InsertDetector(new NetworkRequestingDataDetector(NCSIRequestUrl, NCSIRequestResult));
            // With HitOne set, connectivity counts as present if either the HTTP check or the DNS
            // check succeeds.
            InsertDetector(new NetworkDNSDetector(NCSIDns, NCSIDnsIpAddress));
        }
    }
}
