/*
 * GET category/modules with the inherited category query values; UsingCache is true.
 */
using BrimeVik.Tools.Rest;

namespace BrimeVik.Service.Request.Category
{
    [RequestData("category/modules", "GET", UsingCache = true)]
    internal sealed class PublicCategoryRequestData : CategoryRequestData { }
}
