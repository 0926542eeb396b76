/*
 * Looks up the view model that belongs to a given view.
 */
namespace BrimeVik.UI.Interfaces
{
    internal interface IViewModelResolver
    {
        IViewModel Resolve(IView view);
    }
}
