using RestSharp;

namespace BrimeVik.Tools.Mixins
{
	internal static class RestRequestMixin
	{
		/// <summary>
		/// Add byte[] type data to body.
		/// </summary>
		/// <param name="request">The to be extended RestSharp request in in interface type</param>
		/// <param name="body">The data to be stored as body in byte array type.</param>
		/// <returns>The Rest Request in interface type with encapsulated body data.</returns>
		internal static IRestRequest AddBinaryBody(this IRestRequest request, byte[] body)
		{
			// Sets the raw bytes as the request body with an octet-stream content type; the empty
			// name marks it as body content.
			request.AddParameter(new Parameter("", body, ParameterType.RequestBody)
			{
				ContentType = "application/octet-stream",
				Type = ParameterType.RequestBody,
				Value = body,
				Name = ""
			});
			return request;
		}
	}
}
