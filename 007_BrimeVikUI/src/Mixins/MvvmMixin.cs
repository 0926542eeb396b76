using System;
using System.Linq;
using System.Windows;
using BrimeVik.UI.Attributes;
using BrimeVik.UI.Interfaces;

namespace BrimeVik.UI.Mixins
{
    /// <summary>
    /// Joins views and view models: a view gets the view model whose TargetView names its type,
    /// with the lifecycle callbacks wired to the view's events.
    /// </summary>
    internal static class MvvmMixin
    {
        internal static void HandleMvvm(this DependencyObject obj, Action<IView> viewAction, Action<IViewModel> viewModelAction)
        {
            var view = obj as IView;
            if (view == null)
            {
                return;
            }
            viewAction?.Invoke(view);
            var viewModel = view.DataContext as IViewModel;
            if (viewModel != null)
            {
                viewModelAction?.Invoke(viewModel);
            }
        }

        /// <summary>
        /// Call before InitializeComponent, so the view model sees the view's Initialized event.
        /// </summary>
        internal static void BindViewModel(this IView view)
        {
            ViewModelResolver.Resolver.Resolve(view);
        }
    }

    internal class ViewModelResolver : IViewModelResolver
    {
        internal static ViewModelResolver Resolver { get; } = new ViewModelResolver();

        public IViewModel Resolve(IView view)
        {
            var type = typeof(ViewModelResolver).Assembly.GetTypes().FirstOrDefault(t => !t.IsAbstract
                && t.GetCustomAttributes(typeof(TargetViewAttribute), false).Cast<TargetViewAttribute>().Any(a => a.ViewType == view.GetType()));
            if (type == null)
            {
                return null;
            }
            var viewModel = (IViewModel)Activator.CreateInstance(type, true);
            viewModel.View = view;
            viewModel.Dispatcher = view.Dispatcher;
            view.DataContext = viewModel;
            view.Initialized += (a, b) => viewModel.OnInitialized();
            view.Loaded += (a, b) => viewModel.OnLoaded();
            view.Unloaded += (a, b) => viewModel.OnUnloaded();
            return viewModel;
        }
    }
}
