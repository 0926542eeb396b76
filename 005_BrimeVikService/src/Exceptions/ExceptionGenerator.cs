/*
 * Abstract base with only a protected constructor and no other members.
 */
namespace BrimeVik.Service.Exceptions
{
    internal abstract class ExceptionGenerator
    {
        protected ExceptionGenerator()
        {
        }
    }
}
