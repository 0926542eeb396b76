/*
 * Serializable pair of string identifiers, a model-file id and a subject id, plus a record id,
 * mapped to JSON by Json.NET.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace ObneTor
{ 
	public class PmModelFilePmSubject:SyvitixModel, INotifyPropertyChanged
	{
		private string __pmModelFileId;
		private string __pmSubjectId;
		public event PropertyChangedEventHandler PropertyChanged;
		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}



        /// <summary>
        /// Unlike the two ids below, this auto-property raises no PropertyChanged. Because no
        /// NullValueHandling is set, a null id is written as JSON null.
        /// </summary>
        [JsonProperty("id")]
		public string id { get; set; }


        [JsonProperty("pmModelFileId")]
		public string pmModelFileId { get { return __pmModelFileId; } set { __pmModelFileId = value; OnPropertyChanged("pmModelFileId"); } }


        [JsonProperty("pmSubjectId")]
		public string pmSubjectId { get { return __pmSubjectId; } set { __pmSubjectId = value; OnPropertyChanged("pmSubjectId"); } }
    }	
}
