/*
 * Represents a post: its title, comma-separated keywords, an optional base64 thumbnail, body,
 * creation time, display and floor values, the code and id of its node, its author and its own id.
 * String members are stored directly and raise PropertyChanged under their JSON key. Numeric and
 * date members use two layers: a private nullable property bound to JSON, and a public
 * non-nullable wrapper marked JsonIgnore. This lets JSON leave those values out while callers
 * still read a plain value. getID overrides the base member and returns id.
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
    /// 帖子表
    /// </summary>
	public class PmArticle : SyvitixModel, INotifyPropertyChanged
	{		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Called by every setter. It skips raising when no handler is attached, since invoking the
		/// null event would throw.
		/// </summary>
		public void OnPropertyChanged(string propertyName){
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        private string __title;       
        /// <summary>
        /// 标题
        /// </summary>
        [Newtonsoft.Json.JsonProperty("title", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string title
        {
            get
            {
                return __title;
            }

            set
            {
                __title = value;

                OnPropertyChanged("title");
            }
        }


        private string __keyword;       
        /// <summary>
        /// 关键字，用英文逗号分割
        /// </summary>
        [Newtonsoft.Json.JsonProperty("keyword", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string keyword
        {
            get
            {
                return __keyword;
            }

            set
            {
                __keyword = value;

                OnPropertyChanged("keyword");
            }
        }


        /// <summary>
        /// Holds a base64 string, which is about a third larger than the raw image bytes; when
        /// null, no logo key is written.
        /// </summary>
        private string __logo;       
        /// <summary>
        /// 帖子缩略图（图片的base64字符串，有节点限制，300KB以内，暂时废弃，如果传值则相应节点的帖子中返回该图片）
        /// </summary>
        [Newtonsoft.Json.JsonProperty("logo", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string logo
        {
            get
            {
                return __logo;
            }

            set
            {
                __logo = value;

                OnPropertyChanged("logo");
            }
        }


        private string __content;       
        /// <summary>
        /// 帖子内容
        /// </summary>
        [Newtonsoft.Json.JsonProperty("content", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string content
        {
            get
            {
                return __content;
            }

            set
            {
                __content = value;

                OnPropertyChanged("content");
            }
        }


        /// <summary>
        /// Backing store for the createDate pair; null means the value was never set or was not
        /// present in the JSON.
        /// </summary>
        private DateTime? ___createDate;       
        /// <summary>
        /// 创建时间
        /// </summary>
        [JsonIgnore]
        public DateTime createDate
        {
            get
            {

				// When nothing has been set, returns default(DateTime), which is
				// DateTime.MinValue, instead of null.
				if (_createDate == null)
                    return default(DateTime);
                return _createDate.GetValueOrDefault();
            }

            set
            {
                // Writes through _createDate, so the change is announced as "_createDate" rather
                // than "createDate", and a listener watching the public name gets no notice. Once
                // set this way the value is non-null and is serialized from then on.
                _createDate = value;
            }

        }


        /// <summary>
        /// 创建时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("createDate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        DateTime? _createDate
        {
            // Json.NET reads and writes this private property because of its JsonProperty
            // attribute. It carries the createDate key, while the public wrapper is excluded by
            // JsonIgnore.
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


        private double? ___isOnline;
        
        /// <summary>
        /// 是否在网站上显示（动态注册）【0显示 1不显示】
        /// </summary>
        [JsonIgnore]
        public double isOnline
        {
            get
            {

				// Example: incoming JSON without isOnline leaves _isOnline null, so this returns
				// 0, which is the same value the flag uses for shown. {"isOnline":1} yields 1.0.
				if (_isOnline == null)
                    return default(double);
                return _isOnline.GetValueOrDefault();
            }

            set
            {
                _isOnline = value;
            }

        }


        /// <summary>
        /// 是否在网站上显示（动态注册）【0显示 1不显示】
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isOnline", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        double? _isOnline
        {
            get
            {
                return ___isOnline;
            }

            set
            {
                ___isOnline = value;

                // Raises "_isOnline", which is also the name reported when the public isOnline
                // setter is used.
                OnPropertyChanged("_isOnline");
            }
        }


        /// <summary>
        /// Uses the same nullable-backed pattern as isOnline, so an absent floor reads as 0.
        /// </summary>
        private double? ___floor;
        
        /// <summary>
        /// 楼层（暂时废弃）
        /// </summary>
        [JsonIgnore]
        public double floor
        {
            get
            {

				if (_floor == null)
                    return default(double);
                return _floor.GetValueOrDefault();
            }

            set
            {
                _floor = value;
            }

        }


        /// <summary>
        /// 楼层（暂时废弃）
        /// </summary>
        [Newtonsoft.Json.JsonProperty("floor", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        double? _floor
        {
            get
            {
                return ___floor;
            }

            set
            {
                ___floor = value;

                OnPropertyChanged("_floor");
            }
        }


        /// <summary>
        /// Stored and serialized as plain text; nothing here checks it against articleTypeId.
        /// </summary>
        private string __articleTypeCode;       
        /// <summary>
        /// 帖子节点编码（动态注册）
        /// </summary>
        [Newtonsoft.Json.JsonProperty("articleTypeCode", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string articleTypeCode
        {
            get
            {
                return __articleTypeCode;
            }

            set
            {
                __articleTypeCode = value;

                OnPropertyChanged("articleTypeCode");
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

            set
            {
                __id = value;

                OnPropertyChanged("id");
            }
        }


        private string __ownerId;       
        /// <summary>
        /// 发帖用户的id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ownerId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ownerId
        {
            get
            {
                return __ownerId;
            }

            set
            {
                __ownerId = value;

                OnPropertyChanged("ownerId");
            }
        }


        private string __articleTypeId;       
        /// <summary>
        /// 帖子所属节点的id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("articleTypeId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string articleTypeId
        {
            get
            {
                return __articleTypeId;
            }

            set
            {
                __articleTypeId = value;

                OnPropertyChanged("articleTypeId");
            }
        }


        /// <summary>
        /// Returns id directly; it is null until an id is assigned or deserialized.
        /// </summary>
        public override string getID()
        {
            return this.id;
        }
		
	}
}
