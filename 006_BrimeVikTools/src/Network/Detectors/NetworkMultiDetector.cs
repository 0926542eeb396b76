using System;
using System.Collections.Generic;
using System.Linq;
using BrimeVik.Tools.Network.Events;

namespace BrimeVik.Tools.Network.Detectors
{
    /// <summary>
    /// Combine detectors together to meet the requirement. Abilities include detect connectivity with multiple methods and requirements.
    /// </summary>
    public class NetworkMultiDetector : NetworkDetector
    {
        protected IList<KeyValuePair<Int32, INetworkDetector>> SubDetectors { get; }

        /// <summary>
        /// True once at least one sub-detector has been inserted.
        /// </summary>
        internal bool HasDetector => SubDetectors.Count > 0;

        // should be hit One detector. Else network result would be a detecting failure.
        public bool HitOne { get; set; } = true;

        public NetworkMultiDetector()
        {
            SubDetectors = new List<KeyValuePair<Int32, INetworkDetector>>();
        }

        /// <summary>
        /// Detect network connectivity through multiple detectors.
        /// If one detect target time out, stop and return false; no need to step further.
        /// </summary>
        /// <returns>Network Status.</returns>
        public sealed override bool DetectNetwork()
        {
            // With HitOne, this stops at the first detector that succeeds and returns true.
            // Without it, it stops at the first failure and returns false.
            if (!SubDetectors.Any(detector => HitOne ^ (!detector.Value.DetectNetwork())))
            {
                // No short-circuit happened: with HitOne, all detectors failed; otherwise all of
                // them passed. With an empty list, the result is !HitOne.
                return !HitOne;
            }
            return HitOne;
        }

        /// <summary>
        /// Insert detector and priority.
        /// </summary>
        public void InsertDetector(INetworkDetector detector, int priority)
        {
            // A new detector goes before the first one with an equal or higher key, so it runs
            // ahead of the existing ones at the same priority.
            var pair = SubDetectors.FirstOrDefault(detect => detect.Key >= priority);
            // KeyValuePair is a struct, so the default returned when nothing matches is detected
            // by a null Value.
            if (pair.Value == null)
            {
                SubDetectors.Add(new KeyValuePair<int, INetworkDetector>(priority, detector));
            }
            else
            {
                SubDetectors.Insert(SubDetectors.IndexOf(pair) // do it by IndexOf()
                    , new KeyValuePair<int, INetworkDetector>(priority, detector));
            }
        }

        /// <summary>
        /// Insert detector.
        /// </summary>
        public void InsertDetector(INetworkDetector detector)
        {
            if (SubDetectors.Count == 0)
            {
                // The first detector gets the default priority of 10.
                SubDetectors.Add(new KeyValuePair<int, INetworkDetector>(10, detector));
            }
            else
            {
                // Later detectors reuse the last key, which keeps the list ordered by key.
                var firstProcTimeout= SubDetectors[SubDetectors.Count - 1].Key;
                SubDetectors.Add(new KeyValuePair<int, INetworkDetector>(firstProcTimeout, detector));
            }
        }
    }
}
