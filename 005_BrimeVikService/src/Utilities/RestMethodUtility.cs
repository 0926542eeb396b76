/*
 * Maps an HTTP method name in any letter case to the RestSharp Method enum; for example "post"
 * yields POST, and names outside the six cases throw ArgumentException.
 */
using System;
using RestSharp;

namespace BrimeVik.Service.Utilities
{
  internal static class RestMethodUtility
  {
    internal static Method Parse(string method)
    {
      switch (method.ToUpper())
      {
        case "GET": return Method.GET;
        case "POST": return Method.POST;
        case "PUT": return Method.PUT;
        case "HEAD": return Method.HEAD;
        case "PATCH": return Method.PATCH;
        case "DELETE": return Method.DELETE;
      }

      throw new ArgumentException($"Unsupport method:{method}");
    }
  }
}
