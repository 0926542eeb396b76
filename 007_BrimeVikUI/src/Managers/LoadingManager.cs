using System;
using System.Collections.Generic;

namespace BrimeVik.UI.Managers
{
    /// <summary>
    /// Whether anything is loading: each loader reports its own state, and Loading stays true
    /// while at least one of them still loads.
    /// </summary>
    public class LoadingManager
    {
        private readonly HashSet<object> _loaders = new HashSet<object>();

        public static LoadingManager Manager { get; } = new LoadingManager();

        public event EventHandler LoadingStatusChanged;

        public bool Loading
        {
            get
            {
                lock (_loaders)
                {
                    return _loaders.Count > 0;
                }
            }
        }

        public void SetLoading(object loader, bool loading)
        {
            bool before, after;
            lock (_loaders)
            {
                before = _loaders.Count > 0;
                if (loading)
                {
                    _loaders.Add(loader);
                }
                else
                {
                    _loaders.Remove(loader);
                }
                after = _loaders.Count > 0;
            }
            if (before != after)
            {
                LoadingStatusChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
