/*
 * Default IFeedback implementation. It wraps a feedback event in a FeedbackRequestData request and
 * hands that request to the shared service client.
 */
using System;
using BrimeVik.Core.DependencyInjection;
using BrimeVik.Service.Entities.Request;
using BrimeVik.Service.Interfaces;
using BrimeVik.Service.Request.Misc;

namespace BrimeVik.Service.Common
{
    [DefaultImplementation(typeof(IFeedback))]
    class DefaultFeedback : IFeedback, IBrimeVikExternalService
    {
        public void Feedback(FeedbackModule module, FeedbackType type, string desktopVersion, object content)
        {
            // Only the type and content are copied into the request.
            var request = new FeedbackRequestData
            {
                Feedback = Entities.Request.Feedback.Create(type, content)
            };
            SyvitixServices.Services.SendAsync(request, null);
        }
        /// <summary>
        /// Returns the same constant GUID on every call, identifying this external service.
        /// </summary>
        public Guid GetServiceId()
        {
            return new Guid("E8545C76-46B3-497D-A52B-8172D0C66F2C");
        }
    }
}
