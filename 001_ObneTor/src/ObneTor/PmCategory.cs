/*
 * Holds one category record that is read from and written to JSON through Newtonsoft.Json, with
 * each property mapped to a key of the same spelling. Every setter stores its value in a private
 * backing field and then raises PropertyChanged with the property's own name, so bound views
 * refresh after any assignment, including one made while deserializing. Categories nest through
 * children, and getID passes id to the SyvitixModel base.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace ObneTor
{
    public class PmCategory: SyvitixModel, INotifyPropertyChanged
    {
        private string __name = default(string);

        private string __code = default(string);

        private string __slug = default(string);

        private string __glyphicon = default(string);

        private string __description = default(string);

        private string __path = default(string);

        private string __id = default(string);

        private string __parentId = default(string);

        private IList<PmCategory> __children = default(IList<PmCategory>);

        public event PropertyChangedEventHandler PropertyChanged;
      
        /// <summary>
        /// Raises PropertyChanged for the given name. When no handler is attached, the event field
        /// is null and the call does nothing, so setters can run before any view subscribes.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
          if (this.PropertyChanged != null)
          {
             this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
          }
        }

        /// <summary>
        /// NullValueHandling.Ignore leaves this key out of written JSON when the value is null. On
        /// reading, it skips a JSON null, so the field keeps its earlier value. The same holds for
        /// every mapped property below.
        /// </summary>
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string name {
            get
            {
                 return this.__name;
            }
            set
            {
                this.__name = value;
                // The notice fires on every assignment, even when the new value equals the old
                // one, because no comparison is made.
                this.OnPropertyChanged("name");
            }
        }
        
        [JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
        public string code {
            get
            {
                 return this.__code;
            }
            set
            {
                this.__code = value;
                this.OnPropertyChanged("code");
            }
        }
        
        [JsonProperty("slug", NullValueHandling = NullValueHandling.Ignore)]
        public string slug {
            get
            {
                 return this.__slug;
            }
            set
            {
                this.__slug = value;
                this.OnPropertyChanged("slug");
            }
        }
        
        [JsonProperty("glyphicon", NullValueHandling = NullValueHandling.Ignore)]
        public string glyphicon {
            get
            {
                 return this.__glyphicon;
            }
            set
            {
                this.__glyphicon = value;
                this.OnPropertyChanged("glyphicon");
            }
        }
        
        [JsonProperty("description", NullValueHandling = NullValueHandling.Ignore)]
        public string description {
            get
            {
                 return this.__description;
            }
            set
            {
                this.__description = value;
                this.OnPropertyChanged("description");
            }
        }
                
        [JsonProperty("path", NullValueHandling = NullValueHandling.Ignore)]
        public string path {
            get
            {
                 return this.__path;
            }
            set
            {
                this.__path = value;
                this.OnPropertyChanged("path");
            }
        }
                
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string id {
            get
            {
                 return this.__id;
            }
            set
            {
                this.__id = value;
                this.OnPropertyChanged("id");
            }
        }
                
        [JsonProperty("parentId", NullValueHandling = NullValueHandling.Ignore)]
        public string parentId {
            get
            {
                 return this.__parentId;
            }
            set
            {
                this.__parentId = value;
                this.OnPropertyChanged("parentId");
            }
        }
                
        /// <summary>
        /// Child categories are PmCategory objects themselves, so a nested JSON tree of any depth
        /// maps to a tree of these objects. The list stays null when the key is absent, so callers
        /// must check it before iterating.
        /// </summary>
        [JsonProperty("children", NullValueHandling = NullValueHandling.Ignore)]
        public IList<PmCategory> children {
            get
            {
                 return this.__children;
            }
            set
            {
                this.__children = value;
                this.OnPropertyChanged("children");
            }
        }
                
        /// <summary>
        /// Returns id unchanged, so it is null until an id has been set or read from JSON.
        /// </summary>
        public override string getID()
        {
            return this.id;
        }
        
    }
}
