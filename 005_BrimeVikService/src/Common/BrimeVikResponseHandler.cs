using BrimeVik.Service.Exceptions;
using BrimeVik.Tools.Rest;
using BrimeVik.Tools.Serialization;

namespace BrimeVik.Service.Common
{
    /// <summary>
    /// Unwraps the server's envelope ({code, data, message, nonce}): the data of a "success", else
    /// the exception that ExceptionFactory maps the code to.
    /// </summary>
    internal class BrimeVikResponseHandler : IResponseHandler
    {
        internal const string SuccessCode = "success";

        public T HandleResponse<T>(RequestData request, object content)
        {
            var response = JsonSerializer.GetSerializer(JsonSerializeType.JsonDotNet)
                .Deserialize<BrimeVikResponse<T>>(content as string ?? string.Empty);

            if (response == null)
                return default(T);

            if (response.Code != SuccessCode)
                throw ExceptionFactory.Factory.GenerateException(response.Code ?? Constants.SystemErrorCode, response.Message);

            return response.Data;
        }
    }
}
