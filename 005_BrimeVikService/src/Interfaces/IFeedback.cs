using BrimeVik.Service.Common;

namespace BrimeVik.Service.Interfaces
{
    /// <summary>Sends a usage event (install, place, ...) of a client module to the server.</summary>
    public interface IFeedback : IBrimeVikExternalService
    {
        void Feedback(FeedbackModule module, FeedbackType type, string desktopVersion, object content);
    }
}
