namespace FamilyExplorer.RemoteFamilyService
{
    /// <summary>
    /// Client proxy of the remote family web service (FormMain.client); the generated proxy is
    /// missing and no code calls a member of it, so only the type is here.
    /// </summary>
    public class WebService
    {
    }
}
