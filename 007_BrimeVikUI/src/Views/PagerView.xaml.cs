using System.Windows;
using System.Windows.Controls;
using BrimeVik.UI.Interfaces;
using BrimeVik.UI.Mixins;

namespace BrimeVik.UI.Views
{
    /// <summary>
    /// The pager: CurrentPage and ItemsCount are bound by the page holding it and handed on to
    /// its PagerViewModel, which sets CurrentPage back when a page is chosen.
    /// </summary>
    public partial class PagerView : UserControl, IView
    {
        public static readonly DependencyProperty CurrentPageProperty =
            DependencyProperty.Register("CurrentPage", typeof(int), typeof(PagerView),
                new FrameworkPropertyMetadata(1, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (o, e) => o.HandleMvvm(null, viewModel => viewModel.SetProperty("CurrentPage", e.NewValue))));

        public static readonly DependencyProperty ItemsCountProperty =
            DependencyProperty.Register("ItemsCount", typeof(int), typeof(PagerView),
                new PropertyMetadata(0, (o, e) => o.HandleMvvm(null, viewModel => viewModel.SetProperty("ItemsCount", e.NewValue))));

        public PagerView()
        {
            this.BindViewModel();
            InitializeComponent();
        }

        public int CurrentPage
        {
            get { return (int)GetValue(CurrentPageProperty); }
            set { SetValue(CurrentPageProperty, value); }
        }

        public int ItemsCount
        {
            get { return (int)GetValue(ItemsCountProperty); }
            set { SetValue(ItemsCountProperty, value); }
        }
    }
}
