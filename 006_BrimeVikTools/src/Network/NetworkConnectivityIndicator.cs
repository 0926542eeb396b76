/*
 * Polls a detector on a BackgroundWorker and turns its results into events. DoWork reports each
 * DetectNetwork result as progress 1 or 0, ProgressChanged compares it with the last status and
 * raises the change, lost and restored events, and RunWorkerCompleted raises the stopped event.
 * Restart and Dispose during a run only request cancellation, and the completed handler then
 * starts again or finishes disposal.
 */
using System;
using System.ComponentModel;
using System.Threading;

using BrimeVik.Tools.Network.Detectors;
using BrimeVik.Tools.Network.Events;

namespace BrimeVik.Tools.Network
{
    public class NetworkConnectivityIndicator : IDisposable
    {
        private INetworkDetector _detector = null;

        public INetworkDetector Detector
        {
            // Creates a default detector if none was set or Detector was set to null.
            get { return _detector ?? (_detector = new MicrosoftNCSIDetector()); }
            set { _detector = value; }
        }
        public int DetectionInterval { get; set; }
        public Boolean IsRunning { get; private set; }
        public NetworkStatus NetworkStatus { get; private set; }
        public event EventHandler IndicatorStarted;
        public event EventHandler IndicatorStopped;
        public event EventHandler NetworkLost;
        public event EventHandler NetworkRestored;
        public event EventHandler<NetworkStatusChangedEventArgs> NetworkStatusChanged;
        public event EventHandler<NetworkDetectorDoworkEventArgs> IndicatorDoWork;
        private Boolean Restarting { get; set; }
        private Boolean Disposing { get; set; }
        private BackgroundWorker Worker { get; set; }


        public NetworkConnectivityIndicator()
        {
            InitializeMember();
        }
        private void InitializeMember()
        {
            InitializeDetectors();
            InitializeWorker();
        }
        private void InitializeDetectors()
        {
            // The constructor sets this detector, so the getter's default only appears after
            // Detector is later set to null.
            Detector = new NetworkMultiDetector();
        }
        private void InitializeWorker()
        {
            // Cancellation lets Stop end the poll loop; progress reporting carries each result to
            // Worker_ProgressChanged.
            Worker = new BackgroundWorker{ WorkerSupportsCancellation = true, WorkerReportsProgress = true };
            Worker.DoWork += Worker_DoWork;
            Worker.ProgressChanged += Worker_ProgressChanged;
            Worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
        }
        /// <summary>
        /// DetectionInterval is read once here and passed as the worker argument, so a change
        /// applies from the next run; Start while running is ignored.
        /// </summary>
        public void Start() { if (!Worker.IsBusy) { Worker.RunWorkerAsync(DetectionInterval); } }
        public void Stop() { if (Worker.IsBusy) { Worker.CancelAsync(); } }
        /// <summary>
        /// Stop only requests cancellation; the new run starts in the completed handler once the
        /// loop has ended.
        /// </summary>
        public void Restart() { Restarting = true; Stop(); }
        protected virtual void OnIndicatorStarted() { IndicatorStarted?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnNetworkLost() { NetworkLost?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnNetworkRestored() { NetworkRestored?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnIndicatorStopped() { IndicatorStopped?.Invoke(this, EventArgs.Empty); }
        protected virtual void OnNetworkStatusChanged(NetworkStatus status) { NetworkStatusChanged?.Invoke(this, new NetworkStatusChangedEventArgs(status)); }
        protected virtual void OnNetworkDetected(NetworkStatus result) { IndicatorDoWork?.Invoke(this, new NetworkDetectorDoworkEventArgs(result)); }        

        private void Worker_DoWork(Object sender, DoWorkEventArgs e)   
        {
            Int32 interval = (Int32)e.Argument;

            OnIndicatorStarted();
            IsRunning = true;
            // Cancellation is checked once per cycle, so stopping can take up to one detection
            // plus one interval.
            while (!Worker.CancellationPending)
            {
                Worker.ReportProgress(Detector.DetectNetwork() ? 1 : 0);
                Thread.Sleep(interval);
            }
        }
        private void Worker_ProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
            NetworkStatus status = (NetworkStatus) (e.ProgressPercentage.Equals(1) ? 1 : 0);
            OnNetworkDetected(status);
            // Detection events fire on every reading, change events only on a difference: from the
            // default status, readings 1,1,0 give three detection events but change events on the
            // first and third only.
            if (!NetworkStatus.Equals(status))
            {
                OnNetworkStatusChanged(status);
                if (status == NetworkStatus.Online)
                {
                    OnNetworkRestored();
                }
                else
                {
                    OnNetworkLost();
                }
                NetworkStatus = status;
            }
        }
        private void Worker_RunWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
        {
            OnIndicatorStopped();
            IsRunning = false;
            if (Restarting)
            {
                Start();
                Restarting = false;
            }
            if (Disposing)
            {
                Dispose();
                Disposing = false;
            }
            // Set after any restart, so the first reading of a new run is compared against
            // Offline.
            NetworkStatus = NetworkStatus.Offline;
        }

        #region IDisposable

        ~NetworkConnectivityIndicator() { Dispose(false); }
        private void ReleaseUnmanagedResources()
        {
            // NOTE: Native resources if any
        }
        private void Dispose(Boolean disposing)
        {
            ReleaseUnmanagedResources();
            if (disposing)
            {
                Detector?.Dispose();
                Worker?.Dispose();
            }
        }
        public void Dispose()
        {
            // While the worker runs, disposal is deferred and the completed handler calls Dispose
            // again after the loop stops.
            if (Worker.IsBusy) { Disposing = true; Stop(); return; }
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
