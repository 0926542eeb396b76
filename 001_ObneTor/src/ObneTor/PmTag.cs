/*
 * Carries a tag with a name, a string type, a description, an id and a parent id. Json.NET reads
 * and writes each member under its own key and skips nulls. Every setter raises PropertyChanged
 * with the property's own name.
 */
using System.ComponentModel;
using Newtonsoft.Json;

namespace ObneTor
{
	public class PmTag : SyvitixModel, INotifyPropertyChanged
	{
		private string __name;
		private string __type;
		private string __description;
		private string __id;
		private string __pmTagId;
		public event PropertyChangedEventHandler PropertyChanged;

		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// 标签名称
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
		/// 标签类型
		/// </summary>
		[JsonProperty("type", NullValueHandling = NullValueHandling.Ignore)]
		public string type
		{
			get
			{
				// Here the type is a string and serializes as text, whereas PmSubject keeps its
				// type as a double.
				return this.__type;
			}
			set
			{
				this.__type = value;
				OnPropertyChanged("type");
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
		/// 父标签 id
		/// </summary>
		[JsonProperty("pmTagId", NullValueHandling = NullValueHandling.Ignore)]
		public string pmTagId
		{
			get
			{
				return this.__pmTagId;
			}
			set
			{
				// Stores the parent id as given, without checking that it names an existing tag or
				// differs from this tag's own id.
				this.__pmTagId = value;
				OnPropertyChanged("pmTagId");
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
