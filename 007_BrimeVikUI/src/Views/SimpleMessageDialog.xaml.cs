/*
 * A modal dialog that shows a message, a header and an optional icon as read-only properties. The
 * constructor sets them before InitializeComponent so that XAML bindings can read them, then
 * builds the title template in code. When the window loads, its height is set to fit the message.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BrimeVik.UI.Interfaces;

namespace BrimeVik.UI.Views
{
    public partial class SimpleMessageDialog : ModalWindow, IView, INotifyPropertyChanged
    {
        public string Header { get; }
        public string Message { get; }
        public ImageSource TypeIcon { get; }

        public event PropertyChangedEventHandler PropertyChanged;

        public SimpleMessageDialog(string message, string header, ImageSource icon = null)
        {
            Message = message;
            Header = header;
            TypeIcon = icon;

            // The properties are assigned first because they have no setters and raise no change
            // notice afterwards.
            InitializeComponent();
            InitializeLayout();
        }

        private void InitializeLayout()
        {
            var titleFactory = new FrameworkElementFactory(typeof(Label));
            titleFactory.SetValue(ContentProperty, Header);
            titleFactory.SetValue(FontSizeProperty, 14.0);
            titleFactory.SetValue(ForegroundProperty, Resources["BrimeVikNormalTextColorBrush"]);
            titleFactory.SetValue(VerticalContentAlignmentProperty, VerticalAlignment.Center);

            // The Label shows the header text, centred vertically.
            TitleTemplate = new DataTemplate { VisualTree = titleFactory };
        }

        /// <summary>
        /// Example: content 100, title bar 30, margins 10 and 10 give a height of 100+30+50+10+10 =
        /// 200.
        /// </summary>
        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Adjust the height of window to the size of the message 
            Height = MessageContent.ActualHeight + TitlebarHeight + 50 + 
                MessageGrid.Margin.Top + MessageGrid.Margin.Bottom;
        }
    }
}
