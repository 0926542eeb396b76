/*
 * Presents a popup message with an icon chosen by message type and an automatic timeout. The first
 * read of Show while the model is shown starts a timer that ticks every 100 ms; each tick adds 100
 * to TimeConsumed and announces PercentageConsumed. Once the 3000 ms total is reached, the tick
 * disposes the timer and sets UnLoading. Setting UnLoading true starts a one-shot 200 ms timer
 * that sets Show false, and CloseCommand hides the message at once.
 */
using BrimeVik.Tools.Drawing;
using BrimeVik.UI.Commands;
using BrimeVik.UI.Entities;
using BrimeVik.UI.Events;
using BrimeVik.UI.Models;
using System;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace BrimeVik.UI.Facades
{
    public class PopupMessageFacade : ObservableObject
    {
        private static ImageSource AttentionImage
        {
            get;
        } = ImageSourceUtility.FromImage(Properties.Resources.attention , 96 , 96);

        private static ImageSource InfoImage
        {
            get;
        } = ImageSourceUtility.FromImage(Properties.Resources.done , 96 , 96);

        private bool _unloading;

        public ICommand CloseCommand
        {
            get;
        }

        public ImageSource Icon
        {
            get
            {
                // Message types other than Info and Error get a null icon.
                switch (Model.Type)
                {
                    case MessageType.Info:
                        return InfoImage;

                    case MessageType.Error:
                        return AttentionImage;

                    default:
                        return null;
                }
            }
        }

        public string Message
        {
            get
            {
                return this.Model.Message;
            }
        }

        public double PercentageConsumed
        {
            get
            {
                // Gives the fraction of display time used. For example, after 15 ticks it is 1500
                // / 3000 = 0.5; the * 1.0 forces floating-point division.
                return TimeConsumed * 1.0 / TotalTime;
            }
        }

        public bool Show
        {
            get
            {
                // The timer is created only while Timer is still null. It is left assigned after
                // disposal, so further reads of Show never start a second timer or restart the
                // countdown.
                if (Model.Show && Timer == null)
                {
                    Timer = new Timer((a) =>
                    {
                        // System.Threading.Timer callbacks run on a thread-pool thread, so this
                        // notification is raised off the UI thread.
                        TimeConsumed += 100;
                        OnPropertyChanged("PercentageConsumed");
                        // The UnLoading check makes the timeout act only once, even if another
                        // tick runs after the total is reached.
                        if (TotalTime <= TimeConsumed && !UnLoading)
                        {
                            Timer.Dispose();
                            UnLoading = true;
                        }
                    });
                    Timer.Change(0, 100);
                }
                return Model.Show;
            }
            set
            {
                this.Model.Show = value;
                this.OnPropertyChanged("Show");
            }
        }

        public bool UnLoading
        {
            get
            {
                return _unloading;
            }
            set
            {
                _unloading = value;
                if (_unloading)
                {
                    // Due after 200 ms with an infinite period, so it fires once and then hides
                    // the message.
                    new Timer((a) => { Show = false; }).Change(200 , Timeout.Infinite);
                }
                OnPropertyChanged("UnLoading");
            }
        }

        private PopupMessageModel Model
        {
            get;
        }

        private int TimeConsumed
        {
            get; set;
        } = 0;

        private Timer Timer
        {
            get; set;
        }

        private int TotalTime
        {
            get;
        } = 3000;

        public PopupMessageFacade(PopupMessageModel model)
        {
            Model = model;
            CloseCommand = new DelegateCommand((a) => { Show = false; });
        }
    }
}
