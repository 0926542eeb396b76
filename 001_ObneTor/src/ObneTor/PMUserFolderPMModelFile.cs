/*
 * Holds a user-folder id and a model-file id plus a record id, read and written as JSON by
 * Json.NET, with PropertyChanged raised whenever either linked id is assigned.
 */
using Newtonsoft.Json;
using System.ComponentModel;

namespace ObneTor
{ 
	public class PmUserFolderPmModelFile:SyvitixModel, INotifyPropertyChanged
	{
		private string __pmUserFolderId;
		private string __pmModelFileId;
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Checks for subscribers before invoking, so an assignment with no listener attached does
		/// nothing beyond storing the value.
		/// </summary>
		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}



        [JsonProperty("id")]
		public string id { get; set; }


        [JsonProperty("pmUserFolderId")]
		public string pmUserFolderId { get { return __pmUserFolderId; } set { __pmUserFolderId = value; OnPropertyChanged("pmUserFolderId"); } }


        [JsonProperty("pmModelFileId")]
		public string pmModelFileId { get { return __pmModelFileId; } set { __pmModelFileId = value; OnPropertyChanged("pmModelFileId"); } }
    }	
}
