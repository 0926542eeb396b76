/*
 * Base for detectors: subclasses supply DetectNetwork, which returns whether a network was found,
 * and may override the two hooks that the dispose pattern calls to release their resources.
 */
using System;

namespace BrimeVik.Tools.Network.Detectors
{
    public abstract class NetworkDetector : INetworkDetector
    {
        public string Name { get; set; }
        public abstract Boolean DetectNetwork();

        #region IDisposable Support

        private Boolean _disposed = false;
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        protected virtual void Dispose(Boolean disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    DisposeManaged(); // dispose managed state (managed objects).
                }
                // Runs whether or not disposing is true; _disposed makes the second and later
                // calls do nothing.
                DisposeUnmanaged(); // dispose unmanaged resources.
                _disposed = true;
            }
        }
        protected virtual void DisposeManaged() { /*dispose managed state (managed objects)*/ }
        protected virtual void DisposeUnmanaged() { /*dispose unmanaged resources*/ }

        #endregion
    }
}
