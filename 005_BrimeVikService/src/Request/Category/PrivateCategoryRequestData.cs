/*
 * GET category/arrange, using the inherited parentId and moduleVersion query values.
 */
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Category
{
    [RequestData("category/arrange", "GET")]
    internal sealed class PrivateCategoryRequestData : CategoryRequestData { }
}
