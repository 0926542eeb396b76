/*
 * Serializable description of an attribute under a category: its texts, key and unit, allowed
 * values, numeric bounds, numeric flags, ordering, timestamps and linking ids, mapped to JSON by
 * Json.NET. Every stored change raises PropertyChanged through one helper. Optional numbers and
 * dates are kept in nullable private properties that carry the JSON names. Public non-nullable
 * wrappers beside them hand callers 0 or DateTime.MinValue when nothing was set.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace ObneTor
{ 
	public class PmCategoryAttribute:SyvitixModel, INotifyPropertyChanged
	{
		private string __name;
		private string __simpleDescription;
		private string __detaileDescription;
		private string __key;
		private string __unit;
		private string[] __values;
		private double? ___minValue;
		private double? ___maxValue;
		private double? ___isNumber;
		private double? ___isForSearch;
		private double? ___isInstance;
		private string __categoryCode;
		private double? ___sort;
		private DateTime? ___createDate;
		private DateTime? ___modifyDate;
		private string __id;
		private string __categoryId;
		private string __groupId;
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Fires the event only when a listener is attached. It fires on every set, even when the
		/// new value equals the old one.
		/// </summary>
		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}




        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
		public string name { get { return __name; } set { __name = value; OnPropertyChanged("name"); } }


        [JsonProperty("simpleDescription", NullValueHandling = NullValueHandling.Ignore)]
		public string simpleDescription { get { return __simpleDescription; } set { __simpleDescription = value; OnPropertyChanged("simpleDescription"); } }


        [JsonProperty("detaileDescription", NullValueHandling = NullValueHandling.Ignore)]
		public string detaileDescription { get { return __detaileDescription; } set { __detaileDescription = value; OnPropertyChanged("detaileDescription"); } }


        [JsonProperty("key", NullValueHandling = NullValueHandling.Ignore)]
		public string key { get { return __key; } set { __key = value; OnPropertyChanged("key"); } }


        [JsonProperty("unit", NullValueHandling = NullValueHandling.Ignore)]
		public string unit { get { return __unit; } set { __unit = value; OnPropertyChanged("unit"); } }


        /// <summary>
        /// Holds the array reference as given. With NullValueHandling.Ignore, a null array is left
        /// out of the JSON, and a null in incoming JSON leaves the current value untouched.
        /// </summary>
        [JsonProperty("values", NullValueHandling = NullValueHandling.Ignore)]
		public string[] values { get { return __values; } set { __values = value; OnPropertyChanged("values"); } }


		/// <summary>
		/// Returns 0 when no bound is known, so a caller cannot tell an unset minimum from a real
		/// bound of 0. Only code inside the class can check _minValue for null.
		/// </summary>
		[JsonIgnore]
		public double minValue { get{return _minValue ?? default(double);} set{_minValue = value;} }
		
		/// <summary>
		/// Json.NET honours JsonProperty on this private member, so the wire name minValue maps
		/// here. Change notifications carry the name _minValue, not minValue, so listeners must
		/// watch for that name.
		/// </summary>
		[JsonProperty("minValue", NullValueHandling = NullValueHandling.Ignore)]
		private double? _minValue { get { return ___minValue; } set { ___minValue = value; OnPropertyChanged("_minValue"); } }


		[JsonIgnore]
		public double maxValue { get{return _maxValue ?? default(double);} set{_maxValue = value;} }
		
		[JsonProperty("maxValue", NullValueHandling = NullValueHandling.Ignore)]
		private double? _maxValue { get { return ___maxValue; } set { ___maxValue = value; OnPropertyChanged("_maxValue"); } }


		/// <summary>
		/// Flags such as this are plain doubles rather than booleans. The value is passed through
		/// unchanged, and nothing here limits it to 0 or 1.
		/// </summary>
		[JsonIgnore]
		public double isNumber { get{return _isNumber ?? default(double);} set{_isNumber = value;} }
		
		[JsonProperty("isNumber", NullValueHandling = NullValueHandling.Ignore)]
		private double? _isNumber { get { return ___isNumber; } set { ___isNumber = value; OnPropertyChanged("_isNumber"); } }


		[JsonIgnore]
		public double isForSearch { get{return _isForSearch ?? default(double);} set{_isForSearch = value;} }
		
		[JsonProperty("isForSearch", NullValueHandling = NullValueHandling.Ignore)]
		private double? _isForSearch { get { return ___isForSearch; } set { ___isForSearch = value; OnPropertyChanged("_isForSearch"); } }


		[JsonIgnore]
		public double isInstance { get{return _isInstance ?? default(double);} set{_isInstance = value;} }
		
		[JsonProperty("isInstance", NullValueHandling = NullValueHandling.Ignore)]
		private double? _isInstance { get { return ___isInstance; } set { ___isInstance = value; OnPropertyChanged("_isInstance"); } }


        [JsonProperty("categoryCode", NullValueHandling = NullValueHandling.Ignore)]
		public string categoryCode { get { return __categoryCode; } set { __categoryCode = value; OnPropertyChanged("categoryCode"); } }


		[JsonIgnore]
		public double sort { get{return _sort ?? default(double);} set{_sort = value;} }
		
		[JsonProperty("sort", NullValueHandling = NullValueHandling.Ignore)]
		private double? _sort { get { return ___sort; } set { ___sort = value; OnPropertyChanged("_sort"); } }


		/// <summary>
		/// An unset creation date reads as DateTime.MinValue. Assigning through this wrapper makes
		/// the date non-null, so it is written to JSON afterwards and cannot be cleared back to
		/// null from outside.
		/// </summary>
		[JsonIgnore]
		public DateTime createDate { get{return _createDate ?? default(DateTime);} set{_createDate = value;} }
		
		[JsonProperty("createDate", NullValueHandling = NullValueHandling.Ignore)]
		private DateTime? _createDate { get { return ___createDate; } set { ___createDate = value; OnPropertyChanged("_createDate"); } }


		[JsonIgnore]
		public DateTime modifyDate { get{return _modifyDate ?? default(DateTime);} set{_modifyDate = value;} }
		
		[JsonProperty("modifyDate", NullValueHandling = NullValueHandling.Ignore)]
		private DateTime? _modifyDate { get { return ___modifyDate; } set { ___modifyDate = value; OnPropertyChanged("_modifyDate"); } }


        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
		public string id { get { return __id; } set { __id = value; OnPropertyChanged("id"); } }


        [JsonProperty("categoryId", NullValueHandling = NullValueHandling.Ignore)]
		public string categoryId { get { return __categoryId; } set { __categoryId = value; OnPropertyChanged("categoryId"); } }


        [JsonProperty("groupId", NullValueHandling = NullValueHandling.Ignore)]
		public string groupId { get { return __groupId; } set { __groupId = value; OnPropertyChanged("groupId"); } }

        /// <summary>
        /// Supplies the base class's identifier hook from id, so it returns null until an id is set
        /// or deserialized.
        /// </summary>
        public override string getID()
        {
            return id;
        }
    }	
}
