/*
 * Treats the network as up when a web request to SearchObject returns a body whose UTF-8 text
 * equals TargetResult, as checked by the base Verify.
 */
using System;
using System.Net;
using System.Text;
using BrimeVik.Tools.Mixins;

namespace BrimeVik.Tools.Network.Detectors
{
    /// <summary>
    /// Detector detecting data response from remote server.
    /// </summary>
    public class NetworkRequestingDataDetector : NetworkVerifyingDetector
    {

        public Action<WebRequest> SetHeaderAction { get; set; }

        public NetworkRequestingDataDetector(string remoteAddress, object verifyObject)
            : base(remoteAddress, verifyObject)
        {
        }

        protected override object[] Detect()
        {
            try
            {
                var request = WebRequest.Create(SearchObject.ToString());
                // Timeouts and any other failure land in the catch and give null, which Verify
                // reads as unreachable.
                request.Timeout = 10000;
                // Runs before sending, so it can add headers or change the timeout.
                SetHeaderAction?.Invoke(request);
                var startTime =DateTime.Now;
                using var response = request.GetResponse();
                using var stream = response.GetResponseStream();
                var endTime = DateTime.Now;
                // The measured time covers getting the response, not reading the body.
                Console.WriteLine($"Network Availability:{(endTime - startTime).TotalMilliseconds}ms");
                var reResult = Encoding.UTF8.GetString(stream.ToByteArray());

                return new object[] { reResult };
            }
            catch
            {
                return null;
            }
        }

        // dispose
        protected override void DisposeManaged()
        {
            // Dropping the delegate releases whatever it captured.
            SetHeaderAction = null;

            base.DisposeManaged();
        }
    }
}
