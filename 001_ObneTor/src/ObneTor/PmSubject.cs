/*
 * Carries a named subject with a description, a numeric type and an id for Json.NET serialization
 * and change notification. The type is split into a public double that Json.NET ignores and a
 * private nullable one that it reads and writes, so an absent type reads as 0.
 */
using System.ComponentModel;
using Newtonsoft.Json;

namespace ObneTor
{
	public class PmSubject : SyvitixModel, INotifyPropertyChanged
	{
		private string __name;
		private string __description;
		private double? ___type;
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
		/// 描述
		/// </summary>
		[JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
		public string description
		{
			get
			{
				return this.__description;
			}
			set
			{
				this.__description = value;
				OnPropertyChanged("description");
			}
		}

		/// <summary>
		/// 类型
		/// </summary>
		[JsonIgnore]
		public double type
		{
			get
			{
				// Returns 0 when the JSON had no type or a null type, the same as an explicit 0.
				return this._type ?? 0;
			}
			set
			{
				this._type = value;
			}
		}

		/// <summary>
		/// 类型
		/// </summary>
		[JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
		private double? _type
		{
			get
			{
				return this.___type;
			}
			set
			{
				this.___type = value;
				// The notification carries _type, not type.
				OnPropertyChanged("_type");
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
		/// Returns id as stored, which may be null.
		/// </summary>
		public override string getID()
		{
			return id;
		}
	}
}
