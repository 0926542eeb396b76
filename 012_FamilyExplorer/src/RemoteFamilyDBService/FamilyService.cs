namespace FamilyExplorer.RemoteFamilyDBService
{
    /// <summary>
    /// Client proxy of the remote family database service (FormMain.clientDB); the generated proxy
    /// is missing and no code calls a member of it, so only the type is here.
    /// </summary>
    public class FamilyService
    {
    }
}
