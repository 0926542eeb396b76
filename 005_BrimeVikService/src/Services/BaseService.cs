using System;
using System.Threading.Tasks;
using BrimeVik.Core;
using BrimeVik.Service.Common;
using BrimeVik.Service.Entities.Request;
using BrimeVik.Service.Events;
using BrimeVik.Service.Exceptions;
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Services
{
    /// <summary>Encapsulates RESTful API endpoints and provides default error handling</summary>
    internal abstract class BaseService : LogObject
    {
        /// <summary>Gets the associated service which could be used to send our requests</summary>
        /// <value>The service.</value>
        private IRestService Service { get; }

        /// <summary>Gets the associated response handler to parser the responses</summary>
        /// <value>The response handler.</value>
        protected IResponseHandler ResponseHandler { get; }

        /// <summary>Event invoked when the service status is changed</summary>
        public event EventHandler<ServiceStatusChangedEventArgs> ServiceStatusChanged;

        /// <inheritdoc />
        protected BaseService()
        {
            // The status callback is how the client reports status changes; subscribers of
            // ServiceStatusChanged only hear of them through this wiring.
            Service = new RestClient(Constants.ServiceHost, OnServiceStatusChanged);
            ResponseHandler = new BrimeVikResponseHandler();
        }

        /// <summary>Raises the service status changed.</summary>
        /// <param name="status">The status.</param>
        private void OnServiceStatusChanged(ServiceStatus status)
        {
            // The null-conditional call skips raising when nobody has subscribed, so a status
            // change with no listener is silently dropped.
            ServiceStatusChanged?.Invoke(this, new ServiceStatusChangedEventArgs(status));
        }

        /// <summary>Invokes the relative RESTful API endpoint, handles and captures all exceptions for shortcut</summary>
        /// <typeparam name="T">Specifies the type of the result</typeparam>
        /// <param name="data">Specifies the request data</param>
        /// <param name="force">Specifies whether force to invoke the API</param>
        /// <param name="exceptionHandler">The exception handler for some user case</param>
        /// <returns>The result gets back from remote server</returns>
        protected T Get<T>(RequestData data, bool force = false, Action<Exception> exceptionHandler = null)
        {
            // Every failure path ends in default(T), so callers cannot tell a failed call from a
            // server that returned null or zero.
            T result;

            try
            {
                // When force is true it is passed straight to the client; this class gives it no
                // meaning of its own.
                result = Service.Invoke<T>(data, ResponseHandler, force);
            }
            catch (AuthenticationFailedException exception)
            {
                // The cached user is dropped before the handler runs, so the next request builds
                // its Authorization header from a fresh CurrentUser.
                VirtualUser.ClearVirtualUser();

                // The handler runs before logging; if it throws, the exception leaves Get and
                // nothing is logged.
                exceptionHandler?.Invoke(exception);
                Error(exception.ToString());

                result = default;
            }
            catch (BrimeVikServiceException exception)
            {
                exceptionHandler?.Invoke(exception);
                Error(exception.ToString());

                result = default;
            }
            catch (Exception exception)
            {
                exceptionHandler?.Invoke(exception);
                Error(exception.ToString());

                result = default;
            }

            return result;
        }

        /// <summary>Asynchronously invokes the relative RESTful API endpoint, handles and captures all exceptions for shortcut</summary>
        /// <typeparam name="T">Specifies the type of the result</typeparam>
        /// <param name="request">Specifies the request data</param>
        /// <param name="force">Specifies whether force to invoke the API</param>
        /// <param name="exceptionHandler">The exception handler for some user case</param>
        /// <returns>IAsyncResult gets back from remote server</returns>
        protected Task<T> GetAsync<T>(RequestData request, bool force = false, Action<Exception> exceptionHandler = null)
        {
            // The request is passed as task state, but the lambda reads the captured request
            // instead; both refer to the same object.
            return Task<T>.Factory.StartNew(data => Get<T>(request, force, exceptionHandler), request);
        }

        /// <summary>Invokes the relative RESTful API endpoint, handles and captures all exceptions for shortcut</summary>
        /// <param name="data">Specifies the request data</param>
        /// <param name="exceptionHandler">The exception handler for some user case</param>
        protected void Send(RequestData data, Action<Exception> exceptionHandler = null)
        {
            try
            {
                // Send always passes force as false and discards the result; only failures are
                // visible, through the handler and the log.
                Service.Invoke<object>(data, ResponseHandler, false);
            }
            catch (AuthenticationFailedException exception)
            {
                // As in Get, an authentication failure drops the cached user so later requests
                // sign with a fresh one.
                VirtualUser.ClearVirtualUser();

                exceptionHandler?.Invoke(exception);
                Error(exception.ToString());
            }
            catch (BrimeVikServiceException exception)
            {
                exceptionHandler?.Invoke(exception);
                Error(exception.ToString());
            }
            catch (Exception exception)
            {
                exceptionHandler?.Invoke(exception);
                Error(exception.ToString());
            }
        }
    }
}
