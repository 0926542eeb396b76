/*
 * Shows incoming messages as popups, keeping at most three and dropping the oldest when full. Each
 * message's Show flag is watched; once the last visible one hides, the whole list is cleared.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using BrimeVik.UI.Attributes;
using BrimeVik.UI.Facades;
using BrimeVik.UI.Managers;
using BrimeVik.UI.Views;

namespace BrimeVik.UI.ViewModels
{
    [TargetView(typeof(PopupMessageView))]
    public class PopupMessageViewModel : BaseViewModel
    {
        public ObservableCollection<PopupMessageFacade> Messages { get; } = new ObservableCollection<PopupMessageFacade>();
        private int MaxMessageCount { get; } = 3;

        public override void OnInitialized()
        {
            MessageManager.Manager.NewMessage += (object o, Events.NewMessageEventArgs e) =>
            {
                TryInvoke(() =>
                {
                    var message = new PopupMessageFacade(e.Message);
                    // When three messages are present, the oldest at index 0 is removed before the
                    // new one is added.
                    if (Messages.Count == MaxMessageCount)
                    {
                        Messages.RemoveAt(0);
                    }
                    Messages.Add(message);
                    message.PropertyChanged += FacadeOnPropertyChanged;
                    OnPropertyChanged("Messages");
                });
            };
        }

        private void FacadeOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var facade = (PopupMessageFacade)sender;

            // Only Show turning false matters. While another message is still visible, this one
            // simply stops being watched; once none are visible, the list is cleared.
            if (e.PropertyName == nameof(PopupMessageFacade.Show) && !facade.Show)
            {
                if (Messages.Any(m => m.Show))
                {
                    facade.PropertyChanged -= FacadeOnPropertyChanged;
                    return;
                }

                TryInvoke(() =>
                {
                    facade.PropertyChanged -= FacadeOnPropertyChanged;
                    Messages.Clear();
                    OnPropertyChanged("Messages");
                });
            }
        }
    }
}
