/*
 * Models one unit of a company's organisation chart: a company, department or group. It holds a
 * code, name, status, level, creation and update times, its own id, and links to its parent,
 * owning company, creator and last updater. String members store the value and raise
 * PropertyChanged under their JSON key. status, level and both dates live in private nullable
 * properties that Json.NET binds by key. Public JsonIgnore wrappers turn a missing value into 0 or
 * DateTime.MinValue. getID returns id.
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
    /// 公司组织结构表
    /// </summary>
	public class PmCompanyOrg : SyvitixModel, INotifyPropertyChanged
	{		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Skips raising when no handler is attached, which avoids invoking a null delegate.
		/// </summary>
		public void OnPropertyChanged(string propertyName){
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        private string __code;       
        /// <summary>
        /// 编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("code", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string code
        {
            get
            {
                return __code;
            }

            set
            {
                __code = value;

                OnPropertyChanged("code");
            }
        }


        private string __name;       
        /// <summary>
        /// 名称
        /// </summary>
        [Newtonsoft.Json.JsonProperty("name", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string name
        {
            get
            {
                return __name;
            }

            set
            {
                __name = value;

                OnPropertyChanged("name");
            }
        }


        /// <summary>
        /// Nullable store for status. The public getter maps null to 0, so an absent status and a
        /// status of 0 look the same to callers.
        /// </summary>
        private double? ___status;
        
        /// <summary>
        /// 状态
        /// </summary>
        [JsonIgnore]
        public double status
        {
            get
            {

				if (_status == null)
                    return default(double);
                return _status.GetValueOrDefault();
            }

            set
            {
                _status = value;
            }

        }


        /// <summary>
        /// 状态
        /// </summary>
        [Newtonsoft.Json.JsonProperty("status", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        double? _status
        {
            // Json.NET reads and writes this property even though it is private, because it
            // carries JsonProperty; the status key lands here during deserialization.
            get
            {
                return ___status;
            }

            set
            {
                ___status = value;

                OnPropertyChanged("_status");
            }
        }


        private double? ___level;
        
        /// <summary>
        /// 级别：1公司，2部门，3小组
        /// </summary>
        [JsonIgnore]
        public double level
        {
            get
            {

				// Example: {"level":2} gives 2.0, a department. An object without level reads 0,
				// which matches none of the listed levels 1 to 3.
				if (_level == null)
                    return default(double);
                return _level.GetValueOrDefault();
            }

            set
            {
                // Sets through _level, so PropertyChanged reports "_level", and the now non-null
                // value is written on the next serialization.
                _level = value;
            }

        }


        /// <summary>
        /// 级别：1公司，2部门，3小组
        /// </summary>
        [Newtonsoft.Json.JsonProperty("level", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        double? _level
        {
            get
            {
                return ___level;
            }

            set
            {
                ___level = value;

                OnPropertyChanged("_level");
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

				// Returns DateTime.MinValue when the creation time was never set or was not
				// present in the JSON.
				if (_createDate == null)
                    return default(DateTime);
                return _createDate.GetValueOrDefault();
            }

            set
            {
                // Assigning through _createDate makes it non-null, so even default(DateTime) set
                // here is serialized rather than omitted.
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
        /// Independent of createDate: nothing here updates it when other properties change, so it
        /// holds whatever was assigned or deserialized.
        /// </summary>
        private DateTime? ___updateDate;       
        /// <summary>
        /// 更新时间
        /// </summary>
        [JsonIgnore]
        public DateTime updateDate
        {
            get
            {

				if (_updateDate == null)
                    return default(DateTime);
                return _updateDate.GetValueOrDefault();
            }

            set
            {
                // The event name is "_updateDate", so subscribers keyed on "updateDate" are not
                // notified.
                _updateDate = value;
            }

        }


        /// <summary>
        /// 更新时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("updateDate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        DateTime? _updateDate
        {
            get
            {
                return ___updateDate;
            }

            set
            {
                ___updateDate = value;

                OnPropertyChanged("_updateDate");
            }
        }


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

            // Raises "id" on every assignment, even when the value is unchanged.
            set
            {
                __id = value;

                OnPropertyChanged("id");
            }
        }


        /// <summary>
        /// A null value is left out of the JSON, and a null token in incoming JSON keeps the
        /// existing value.
        /// </summary>
        private string __parentId;       
        /// <summary>
        /// 父级编码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("parentId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string parentId
        {
            get
            {
                return __parentId;
            }

            set
            {
                __parentId = value;

                OnPropertyChanged("parentId");
            }
        }


        /// <summary>
        /// Stored as given, with no lookup or validation against any company record.
        /// </summary>
        private string __companyInfoId;       
        /// <summary>
        /// 所属公司id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("companyInfoId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string companyInfoId
        {
            get
            {
                return __companyInfoId;
            }

            set
            {
                __companyInfoId = value;

                OnPropertyChanged("companyInfoId");
            }
        }


        /// <summary>
        /// createById and updateById are plain strings set by callers or by deserialization;
        /// neither setter touches the date properties.
        /// </summary>
        private string __createById;       
        /// <summary>
        /// 创建人id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createById", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string createById
        {
            get
            {
                return __createById;
            }

            set
            {
                __createById = value;

                OnPropertyChanged("createById");
            }
        }


        private string __updateById;       
        /// <summary>
        /// 更新人id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("updateById", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string updateById
        {
            get
            {
                return __updateById;
            }

            set
            {
                __updateById = value;

                OnPropertyChanged("updateById");
            }
        }


        /// <summary>
        /// Returns id as stored; it is null until assigned.
        /// </summary>
        public override string getID()
        {
            return this.id;
        }
		
	}
}
