/*
 * Holds one link between a model file id and a tag id, mapped to the same JSON names through
 * Newtonsoft.Json. Setting either link id raises PropertyChanged with that property's name so
 * listeners can react.
 */
using System.Net.Http;
using Newtonsoft.Json;
using System.ComponentModel;
namespace ObneTor.Service
{
    public class PmModelFilePmTag : SyvitixModel, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            // With no subscribers the event field is null, so the handler is only invoked when one
            // is attached.
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Unlike the two link ids, setting id raises no change notification.
        /// </summary>
        [JsonProperty("id")]
        public string id { get; set; }






        private string __pmModelFileId;
        [JsonProperty("pmModelFileId")]
        public string pmModelFileId
        {
            get { return __pmModelFileId; }
            set
            {
                __pmModelFileId = value;
                // Fires on every assignment, even when the value is unchanged.
                OnPropertyChanged("pmModelFileId");
            }
        }


        private string __pmTagId;
        [JsonProperty("pmTagId")]
        public string pmTagId
        {
            get { return __pmTagId; }
            set
            {
                __pmTagId = value;
                OnPropertyChanged("pmTagId");
            }
        }

    }



}
