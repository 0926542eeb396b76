namespace BrimeVik.Service.Services
{
    /// <summary>Public service to allow open accessing</summary>
    internal class PublicService : BaseService
    {
    }
}
