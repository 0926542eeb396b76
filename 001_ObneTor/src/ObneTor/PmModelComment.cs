/*
 * Holds one comment on a model file: the text, when it was made, who made it, which file it
 * targets and its own id. String members map straight to JSON keys. commentDate is kept in a
 * private nullable property bound by Json.NET and exposed through a JsonIgnore DateTime wrapper.
 * Setters raise PropertyChanged, and getID returns id.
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
    /// 模型评论表
    /// </summary>
	public class PmModelComment : SyvitixModel, INotifyPropertyChanged
	{		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises only when a handler is attached.
		/// </summary>
		public void OnPropertyChanged(string propertyName){
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        /// <summary>
        /// A null comment is dropped from serialized JSON, and a null in incoming JSON leaves the
        /// current text in place.
        /// </summary>
        private string __comment;       
        /// <summary>
        /// 评论内容
        /// </summary>
        [Newtonsoft.Json.JsonProperty("comment", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string comment
        {
            get
            {
                return __comment;
            }

            set
            {
                __comment = value;

                OnPropertyChanged("comment");
            }
        }


        private DateTime? ___commentDate;       
        /// <summary>
        /// 评论时间
        /// </summary>
        [JsonIgnore]
        public DateTime commentDate
        {
            get
            {

				// Returns DateTime.MinValue when no comment time was set or received.
				if (_commentDate == null)
                    return default(DateTime);
                return _commentDate.GetValueOrDefault();
            }

            set
            {
                // Writes through _commentDate, so listeners see "_commentDate". The value is
                // serialized from then on, even if it is DateTime.MinValue.
                _commentDate = value;
            }

        }


        /// <summary>
        /// 评论时间
        /// </summary>
        [Newtonsoft.Json.JsonProperty("commentDate", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        DateTime? _commentDate
        {
            // Json.NET uses this private property for the commentDate key because of its
            // JsonProperty attribute.
            get
            {
                return ___commentDate;
            }

            set
            {
                ___commentDate = value;

                OnPropertyChanged("_commentDate");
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
        /// commentByUserId and modelFileId are set independently of each other.
        /// </summary>
        private string __commentByUserId;       
        /// <summary>
        /// 评论人用户id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("commentByUserId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string commentByUserId
        {
            get
            {
                return __commentByUserId;
            }

            set
            {
                __commentByUserId = value;

                OnPropertyChanged("commentByUserId");
            }
        }


        /// <summary>
        /// Only the id is stored; no file object is loaded or checked.
        /// </summary>
        private string __modelFileId;       
        /// <summary>
        /// 被评论的模型文件的id
        /// </summary>
        [Newtonsoft.Json.JsonProperty("modelFileId", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string modelFileId
        {
            get
            {
                return __modelFileId;
            }

            set
            {
                __modelFileId = value;

                OnPropertyChanged("modelFileId");
            }
        }


        /// <summary>
        /// Returns id; it is null until assigned.
        /// </summary>
        public override string getID()
        {
            return this.id;
        }
		
	}
}
