/*
 * Declares GetPath, a static class in LorviVan with no members.
 */
namespace LorviVan
{
    public static class GetPath
    {
    }
}
