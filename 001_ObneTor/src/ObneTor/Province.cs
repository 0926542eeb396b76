/*
 * Carries a province name and id, which Json.NET reads and writes under the keys name and id,
 * skipping nulls. Each assignment raises PropertyChanged.
 */
using System.ComponentModel;
using Newtonsoft.Json;

namespace ObneTor
{
	public class Province : SyvitixModel, INotifyPropertyChanged
	{
		private string __name;
		private string __id;
		public event PropertyChangedEventHandler PropertyChanged;

		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// 名称
		/// </summary>
		[JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
		public string name
		{
			get
			{
				return this.__name;
			}
			set
			{
				this.__name = value;
				OnPropertyChanged("name");
			}
		}

		/// <summary>
		/// id
		/// </summary>
		[JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
		public string id
		{
			get
			{
				return this.__id;
			}
			set
			{
				this.__id = value;
				OnPropertyChanged("id");
			}
		}
		/// <summary>
		/// Returns id directly, so the result is null until one is set.
		/// </summary>
		public override string getID()
		{
			return id;
		}
	}
}
