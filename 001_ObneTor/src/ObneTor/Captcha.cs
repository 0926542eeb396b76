/*
 * Holds one verification-code record: its channel type, the code itself, the phone number or
 * mailbox it goes to, where it is used, and its id. Json.NET maps each value to its JSON key.
 * Every setter stores the value and then raises PropertyChanged with the JSON key as the property
 * name. getID overrides the SyvitixModel member and returns id.
 */
using Newtonsoft;
using System.ComponentModel;
using ObneTor;
using Newtonsoft.Json;

namespace ObneTor
{
    /// <summary>
    /// 短信验证码
    /// </summary>
	public class Captcha : SyvitixModel, INotifyPropertyChanged
	{		
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises PropertyChanged only when at least one handler is attached; with no subscribers
		/// the event field is null, and invoking it would throw NullReferenceException.
		/// </summary>
		public void OnPropertyChanged(string propertyName){
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
        /// <summary>
        /// Backing field for ctype. NullValueHandling.Ignore leaves a null value out of the
        /// serialized JSON, and a null token in incoming JSON leaves the current value untouched.
        /// </summary>
        private string __ctype;       
        /// <summary>
        /// 验证码类型：sms短信，email邮件
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ctype", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string ctype
        {
            get
            {
                return __ctype;
            }

            set
            {
                // There is no equality check, so assigning the same value again still raises
                // PropertyChanged.
                __ctype = value;

                OnPropertyChanged("ctype");
            }
        }


        private string __captcha;       
        /// <summary>
        /// 验证码
        /// </summary>
        [Newtonsoft.Json.JsonProperty("captcha", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string captcha
        {
            get
            {
                return __captcha;
            }

            set
            {
                __captcha = value;

                OnPropertyChanged("captcha");
            }
        }


        private string __data;       
        /// <summary>
        /// 发送验证码的地址，如果类型是短信，这里是电话号码，类型是邮件，那么这里是邮箱地址
        /// </summary>
        [Newtonsoft.Json.JsonProperty("data", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string data
        {
            get
            {
                return __data;
            }

            set
            {
                __data = value;

                OnPropertyChanged("data");
            }
        }


        private string __folder;       
        /// <summary>
        /// 验证码使用的地方
        /// </summary>
        [Newtonsoft.Json.JsonProperty("folder", NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore)]
        public string folder
        {
            get
            {
                return __folder;
            }

            set
            {
                __folder = value;

                OnPropertyChanged("folder");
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
        /// Returns id as is, so an instance that has not been given an id returns null here.
        /// </summary>
        public override string getID()
        {
            return this.id;
        }
		
	}
}
