/*
 * Holds an id and an owner id for one record, which Json.NET reads and writes under the keys id
 * and ownerId and skips when null; every assignment raises PropertyChanged with the property's
 * name.
 */
using System.ComponentModel;
using Newtonsoft.Json;

namespace ObneTor
{
	public class Container : SyvitixModel, INotifyPropertyChanged
	{
		private string __id;
		private string __ownerId;
		public event PropertyChangedEventHandler PropertyChanged;

		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// 主键（业务表）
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
		/// 拥有者(PmPerson)
		/// </summary>
		[JsonProperty("ownerId", NullValueHandling = NullValueHandling.Ignore)]
		public string ownerId
		{
			get
			{
				return this.__ownerId;
			}
			set
			{
				this.__ownerId = value;
				OnPropertyChanged("ownerId");
			}
		}
		/// <summary>
		/// Returns id unchanged, so the result is null until an id is assigned in code or read from
		/// JSON.
		/// </summary>
		public override string getID()
		{
			return id;
		}
	}
}
