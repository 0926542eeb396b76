/*
 * Holds a subject id and a model-file id with their own record id, mapped to JSON by Json.NET, and
 * notifies listeners when either linked id changes.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace ObneTor
{ 
	public class PmSubjectPmModelFile:SyvitixModel, INotifyPropertyChanged
	{
		private string __pmSubjectId;
		private string __pmModelFileId;
		public event PropertyChangedEventHandler PropertyChanged;
		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}



        /// <summary>
        /// Plain auto-property: setting it raises no PropertyChanged, and a null value is still
        /// written as JSON null.
        /// </summary>
        [JsonProperty("id")]
		public string id { get; set; }


        [JsonProperty("pmSubjectId")]
		public string pmSubjectId { get { return __pmSubjectId; } set { __pmSubjectId = value; OnPropertyChanged("pmSubjectId"); } }


        [JsonProperty("pmModelFileId")]
		public string pmModelFileId { get { return __pmModelFileId; } set { __pmModelFileId = value; OnPropertyChanged("pmModelFileId"); } }
    }	
}
