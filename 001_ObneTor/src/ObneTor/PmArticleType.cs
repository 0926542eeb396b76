/*
 * Describes a post node in a tree: its code, name, floor, visibility flag, its own id and the id
 * of its parent node. String members map straight to JSON keys. floor and isView keep a private
 * nullable value for JSON and expose it as a plain double through a JsonIgnore wrapper. Setters
 * raise PropertyChanged under the private or JSON name, and getID returns id.
 */
using Newtonsoft;
using System.ComponentModel;
using ObneTor;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace ObneTor
{
    /// <summary>
    /// 帖子节点表
    /// </summary>
	public class PmArticleType : SyvitixModel, INotifyPropertyChanged
	{		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises only when a handler is attached; otherwise invoking the null delegate would
		/// throw.
		/// </summary>
		public void OnPropertyChanged(string propertyName){
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        private string __code;       
        /// <summary>
        /// 节点编码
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
                // Raised on every assignment, including one that leaves the value unchanged.
                __code = value;

                OnPropertyChanged("code");
            }
        }


        private string __name;       
        /// <summary>
        /// 节点名称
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


        private double? ___floor;
        
        /// <summary>
        /// 楼层
        /// </summary>
        [JsonIgnore]
        public double floor
        {
            get
            {

				// An unset floor reads as 0, so through this property a node lacking the key
				// cannot be told apart from one explicitly at floor 0.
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
        /// 楼层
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


        private double? ___isView;
        
        /// <summary>
        /// 节点是否可见【0可见 1不可见】
        /// </summary>
        [JsonIgnore]
        public double isView
        {
            get
            {

				// Example: a node received without isView has _isView null and reads 0, the
				// visible value; only an explicit 1 reads as hidden.
				if (_isView == null)
                    return default(double);
                return _isView.GetValueOrDefault();
            }

            set
            {
                // Stores through _isView, so the event carries "_isView". The value becomes
                // non-null and is serialized from then on, even when it is 0.
                _isView = value;
            }

        }


        /// <summary>
        /// 节点是否可见【0可见 1不可见】
        /// </summary>
        [Newtonsoft.Json.JsonProperty("isView", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        double? _isView
        {
            get
            {
                return ___isView;
            }

            set
            {
                ___isView = value;

                OnPropertyChanged("_isView");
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


        /// <summary>
        /// Stays null when the JSON carries no parentId, because null values are skipped on both
        /// write and read.
        /// </summary>
        private string __parentId;       
        /// <summary>
        /// 父节点的id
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
        /// Returns id unchanged; it is null until set.
        /// </summary>
        public override string getID()
        {
            return this.id;
        }
		
	}
}
