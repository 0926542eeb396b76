/*
 * Represents a points bill entry: its creation time, bill id, type, quantity, its own id and the
 * ids of the owning user and model. String members go straight to JSON under their key.
 * createDate, type and quantity sit in private nullable properties bound by Json.NET, wrapped by
 * public JsonIgnore properties that return 0 or DateTime.MinValue when unset. Every setter raises
 * PropertyChanged; the wrapped ones use the underscored name. getID returns id.
 */
using System;
using Newtonsoft;
using System.ComponentModel;
using ObneTor;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ObneTor
{
    /// <summary>
    /// 积分清单
    /// </summary>
	public class PmIntegralBill : SyvitixModel, INotifyPropertyChanged
	{		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises the event only when handlers exist.
		/// </summary>
		public void OnPropertyChanged(string propertyName){
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}


        private DateTime? ___createDate;       
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonIgnore]
        public DateTime createDate
        {
            get
            {

				// _createDate is null when the key was absent from the JSON, and this returns
				// DateTime.MinValue in that case.
				if (_createDate == null)
                    return default(DateTime);
                return _createDate.GetValueOrDefault();
            }

            set
            {
                _createDate = value;
            }

        }


        /// <summary>
        /// 创建时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createDate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        DateTime? _createDate
        {
            get
            {
                return ___createDate;
            }

            set
            {
                ___createDate = value;

                OnPropertyChanged("_createDate");
            }
        }


        /// <summary>
        /// billId is a separate field from id; getID uses id, not billId.
        /// </summary>
        private string __billId;       
        /// <summary>
        /// 清单id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("billId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string billId
        {
            get
            {
                return __billId;
            }

            set
            {
                __billId = value;

                OnPropertyChanged("billId");
            }
        }
        private double? ___type;
        
        /// <summary>
        /// 类型【0客户 1供应商】
        /// </summary>
        [JsonIgnore]
        public double type
        {
            get
            {

				// Example: {"type":1} reads 1.0 (supplier), while a missing type reads 0, the same
				// as the customer value.
				if (_type == null)
                    return default(double);
                return _type.GetValueOrDefault();
            }

            set
            {
                // Goes through _type, so the notification is named "_type" and the value is
                // serialized from then on.
                _type = value;
            }

        }


        /// <summary>
        /// 类型【0客户 1供应商】
        /// </summary>
        [Newtonsoft.Json.JsonProperty("type", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        double? _type
        {
            get
            {
                return ___type;
            }

            set
            {
                ___type = value;

                OnPropertyChanged("_type");
            }
        }


        /// <summary>
        /// Nullable store for quantity. Because it is a double, fractional quantities are kept as
        /// sent.
        /// </summary>
        private double? ___quantity;       
        /// <summary>
        /// 积分清单数量
        /// </summary>
        [JsonIgnore]
        public double quantity
        {
            get
            {

				// An unset quantity reads 0, so a missing value and an explicit 0 look alike
				// through this property.
				if (_quantity == null)
                    return default(double);
                return _quantity.GetValueOrDefault();
            }

            set
            {
                _quantity = value;
            }

        }


        /// <summary>
        /// 积分清单数量
        /// </summary>
        [Newtonsoft.Json.JsonProperty("quantity", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        double? _quantity
        {
            get
            {
                return ___quantity;
            }

            set
            {
                // Json.NET sets the private _quantity on deserialization, which also raises
                // "_quantity".
                ___quantity = value;

                OnPropertyChanged("_quantity");
            }
        }


        /// <summary>
        /// Backing field for id, the value getID returns.
        /// </summary>
        private string __id;       
        /// <summary>
        /// 唯一id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("id", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string id
        {
            get
            {
                return __id;
            }

            set
            {
                __id = value;

                OnPropertyChanged("id");
            }
        }


        private string __userId;       
        /// <summary>
        /// 所属用户的id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("userId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string userId
        {
            get
            {
                return __userId;
            }

            set
            {
                __userId = value;

                OnPropertyChanged("userId");
            }
        }


        /// <summary>
        /// userId and modelId are kept as plain strings, with no check that they refer to existing
        /// records.
        /// </summary>
        private string __modelId;       
        /// <summary>
        /// 所属模型的id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("modelId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string modelId
        {
            get
            {
                return __modelId;
            }

            set
            {
                __modelId = value;

                OnPropertyChanged("modelId");
            }
        }


        /// <summary>
        /// Returns id; it is null until set.
        /// </summary>
        public override string getID()
        {
            return this.id;
        }
		
	}
}
