/*
 * Carries a named folder with an owner id and a default-folder flag for Json.NET serialization and
 * change notification. The flag is split into a public bool that Json.NET ignores and a private
 * bool? that it reads and writes, so an absent flag reads as false.
 */
using System.ComponentModel;
using Newtonsoft.Json;

namespace ObneTor
{
	public class PmUserFolder : SyvitixModel, INotifyPropertyChanged
	{
		private string __name;
		private bool? ___isDefalut;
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
		/// 默认文件夹
		/// </summary>
		[JsonIgnore]
		public bool isDefalut
		{
			get
			{
				// Returns false both when the flag is absent and when it was sent as false.
				return this._isDefalut ?? false;
			}
			set
			{
				this._isDefalut = value;
			}
		}

		/// <summary>
		/// 默认文件夹
		/// </summary>
		[JsonProperty("isDefalut", NullValueHandling = NullValueHandling.Ignore)]
		private bool? _isDefalut
		{
			get
			{
				return this.___isDefalut;
			}
			set
			{
				this.___isDefalut = value;
				// The event carries _isDefalut, not isDefalut.
				OnPropertyChanged("_isDefalut");
			}
		}

		/// <summary>
		/// 主键(业务表)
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
		/// Returns id as stored, so the result is null until one is assigned.
		/// </summary>
		public override string getID()
		{
			return id;
		}
	}
}
