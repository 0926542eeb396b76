/*
 * Serializable record holding a name, a numeric sort value, a creation timestamp and an id, mapped
 * to JSON through Json.NET attributes, and raising PropertyChanged on each stored change. Optional
 * numbers and dates live in nullable private properties that Json.NET reads and writes. Public
 * non-nullable wrappers beside them give callers plain values.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace ObneTor
{ 
	public class PmCategoryAttrGroup:SyvitixModel, INotifyPropertyChanged
	{
		private string __name;
		private double? ___sort;
		private DateTime? ___createDate;
		private string __id;
		public event PropertyChangedEventHandler PropertyChanged;
		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}




        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
		public string name { get { return __name; } set { __name = value; OnPropertyChanged("name"); } }


		/// <summary>
		/// Reads 0 when no sort value was set or received. Writing through here stores the value,
		/// so it is serialized from then on.
		/// </summary>
		[JsonIgnore]
		public double sort { get{return _sort ?? default(double);} set{_sort = value;} }
		
		[JsonProperty("sort", NullValueHandling = NullValueHandling.Ignore)]
		private double? _sort { get { return ___sort; } set { ___sort = value; OnPropertyChanged("_sort"); } }


		[JsonIgnore]
		public DateTime createDate { get{return _createDate ?? default(DateTime);} set{_createDate = value;} }
		
		[JsonProperty("createDate", NullValueHandling = NullValueHandling.Ignore)]
		private DateTime? _createDate { get { return ___createDate; } set { ___createDate = value; OnPropertyChanged("_createDate"); } }


        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
		public string id { get { return __id; } set { __id = value; OnPropertyChanged("id"); } }

        public override string getID()
        {
            return id;
        }
    }	
}
