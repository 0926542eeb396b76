/*
 * Records one rating: the score, when it was given, its id, and the ids of the rating user and the
 * model. score and createDate live in private nullable properties that Json.NET binds by key.
 * Public JsonIgnore wrappers return 0 or DateTime.MinValue when those are unset. The string ids
 * are stored directly. Setters raise PropertyChanged, and getID returns id.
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
    /// 评分
    /// </summary>
	public class PmScores : SyvitixModel, INotifyPropertyChanged
	{		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Skips raising when no handler is attached.
		/// </summary>
		public void OnPropertyChanged(string propertyName){
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        private double? ___score;
        
        /// <summary>
        /// 评分的分数
        /// </summary>
        [JsonIgnore]
        public double score
        {
            get
            {

				// Example: {"score":4.5} reads 4.5, while a rating received without a score reads
				// 0, which cannot be told apart from an actual 0 through this property.
				if (_score == null)
                    return default(double);
                return _score.GetValueOrDefault();
            }

            set
            {
                // There is no range check: any double, including a negative value or NaN, is
                // stored as given.
                _score = value;
            }

        }


        /// <summary>
        /// 评分的分数
        /// </summary>
        [Newtonsoft.Json.JsonProperty("score", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        double? _score
        {
            get
            {
                return ___score;
            }

            set
            {
                ___score = value;

                // Raises "_score", which is also what the public score setter ends up reporting.
                OnPropertyChanged("_score");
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

				// Returns DateTime.MinValue when the time was never set or received.
				if (_createDate == null)
                    return default(DateTime);
                return _createDate.GetValueOrDefault();
            }

            set
            {
                // Makes _createDate non-null, so it is serialized even when set to
                // default(DateTime).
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
        /// 评分用户的id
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
        /// No check is made that userId and modelId refer to existing records; both are stored as
        /// plain strings.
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
