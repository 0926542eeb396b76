namespace BrimeVik.Service.Services
{
    /// <summary>Whether requests go to the open (public) or the signed-in (private) endpoints.</summary>
    internal enum ServiceType
    {
        Public,
        Private
    }
}
