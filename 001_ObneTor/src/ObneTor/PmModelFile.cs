/*
 * Describes one model file record that is exchanged as JSON through Newtonsoft.Json, plus a few
 * values kept only in memory, and notifies bound views through PropertyChanged. Text and object
 * fields use public properties mapped straight to JSON keys. Each numeric or date field is split
 * in two: a private nullable property carries JsonProperty and does the reading and writing, while
 * a public non-nullable property with the plain name is marked JsonIgnore and turns a missing
 * value into 0 or DateTime.MinValue. Writes to the public wrapper pass through the private setter,
 * so the change notice carries the underscore name. getID passes id to the SyvitixModel base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace ObneTor
{
    /// <summary>
    /// Records can nest: modelFiles holds further PmModelFile objects, and uploadedBy, company,
    /// category and tag hold related objects read from the same JSON.
    /// </summary>
    public class PmModelFile: SyvitixModel, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as an empty list rather than null, so names can be added at once.
        /// FamilySymbolName returns this same list, so adding to it through the getter raises no
        /// PropertyChanged.
        /// </summary>
        private List<string> m_FamilySymbolName = new List<string>();
        public event PropertyChangedEventHandler PropertyChanged;
      
        /// <summary>
        /// Raises PropertyChanged for the given name and does nothing when no handler is attached.
        /// Every setter in this class calls it after storing the new value, without checking
        /// whether the value changed.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
          if (this.PropertyChanged != null)
          {
             this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
          }
        }

        private int _familySymbolCount;
        /// <summary>
        /// Stored apart from FamilySymbolName and never computed from it, so the count and the list
        /// can disagree unless the code that fills them keeps them in step.
        /// </summary>
        public int FamilySymbolcount
        {
            get { return this._familySymbolCount; }
            set
            {
                this._familySymbolCount = value;
                //触发事件
                this.OnPropertyChanged("FamilySymbolcount");
            }
        }
        public List<string> FamilySymbolName
        {
            get
            {
                return this.m_FamilySymbolName;
            }
            set
            {
                this.m_FamilySymbolName = value;
                this.OnPropertyChanged("FamilySymbolName");
            }
        }
        /// <summary>
        /// Child model files, starting as an empty list. Replacing the whole list raises a notice;
        /// adding to the existing list does not.
        /// </summary>
        private List<PmModelFile> m_modelFiles = new List<PmModelFile>();
        public List<PmModelFile> modelFiles
        {
            get
            {
                return this.m_modelFiles;
            }
            set
            {
                this.m_modelFiles = value;
                this.OnPropertyChanged("modelFiles");
            }
        }

        private string __fileName = default(string);
       
        private string __SubfileName = default(string);

        private string __source = default(string);

        private string __d3Res = default(string);

        /// <summary>
        /// Backing store for the fileSize pair. Null means the value never arrived from JSON and
        /// was never set.
        /// </summary>
        private double? ___fileSize = default(Nullable<double>);

        /// <summary>
        /// Public view of _fileSize for code and bindings. JsonIgnore keeps this non-nullable form
        /// out of JSON, so only the private nullable property reads and writes the fileSize key.
        /// </summary>
        [JsonIgnore()]
        public double fileSize
        {
            get
            {
                // A null stored value reads as 0, so an absent size cannot be told apart from a
                // real size of 0. For example, JSON without fileSize gives 0, and JSON with
                // fileSize 2048.5 gives 2048.5.
                Nullable<double> tmpValue = this._fileSize;
               return ((tmpValue.HasValue) 
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                // Any assignment, 0 included, stores a non-null value, so afterwards the fileSize
                // key is written to JSON instead of being left out. The assignment goes through
                // _fileSize, whose setter raises PropertyChanged with the name _fileSize rather
                // than fileSize.
                this._fileSize = new Nullable<double>(value);
            }
        }
        

        private string __d3Url = default(string);

        private string __key = default(string);

        private string __url = default(string);

        private string __thumbnail = default(string);

        /// <summary>
        /// Backing store for the uploadDate pair. It is filled only when the JSON holds a value
        /// that Newtonsoft.Json turns into a DateTime.
        /// </summary>
        private DateTime? ___uploadDate = default(Nullable<DateTime>);

        [JsonIgnore()]
        public DateTime uploadDate
        {
            get
            {
                
                Nullable<DateTime> tmpValue = this._uploadDate;
               // An absent date reads as default(DateTime), which is DateTime.MinValue. Callers
               // that need to know whether a date exists must compare against that value.
               return ((tmpValue.HasValue)  
                            ? tmpValue.GetValueOrDefault()
                            : default(DateTime));
            }
            set
            {
                // Once assigned, the stored value is no longer null, so the uploadDate key is
                // written on the next serialization.
                this._uploadDate = new Nullable<DateTime>(value);
            }
        }
        

        /// <summary>
        /// Kept as a nullable double, not a bool. The public approved returns whatever number the
        /// JSON held, or 0 when the key was absent.
        /// </summary>
        private double? ___approved = default(Nullable<double>);

        [JsonIgnore()]
        public double approved
        {
            get
            {
                Nullable<double> tmpValue = this._approved;
               return ((tmpValue.HasValue)  
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._approved = new Nullable<double>(value);
            }
        }
        

        /// <summary>
        /// The status number from JSON is kept as it is; no range is checked here, and an absent
        /// value reads as 0.
        /// </summary>
        private double? ___status = default(Nullable<double>);

        [JsonIgnore()]
        public double status
        {
            get
            {
                Nullable<double> tmpValue = this._status;
               return ((tmpValue.HasValue)  
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._status = new Nullable<double>(value);
            }
        }
        

        private double? ___grade = default(Nullable<double>);

        [JsonIgnore()]
        public double grade
        {
            get
            {
                Nullable<double> tmpValue = this._grade;
               return ((tmpValue.HasValue)  
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._grade = new Nullable<double>(value);
            }
        }
        

        /// <summary>
        /// Also a nullable double rather than a bool. Code reading isPublic sees 0 both for an
        /// absent key and for an explicit 0.
        /// </summary>
        private double? ___isPublic = default(Nullable<double>);

        [JsonIgnore()]
        public double isPublic
        {
            get
            {
                Nullable<double> tmpValue = this._isPublic;
               return ((tmpValue.HasValue)  
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._isPublic = new Nullable<double>(value);
            }
        }
        

        /// <summary>
        /// The count fields from here through heatCount follow the same pattern: a nullable double
        /// filled from JSON and read as 0 when missing. Because they are doubles, fractional values
        /// are held without rounding.
        /// </summary>
        private double? ___likedCount = default(Nullable<double>);

        [JsonIgnore()]
        public double likedCount
        {
            get
            {
                Nullable<double> tmpValue = this._likedCount;
               return ((tmpValue.HasValue)  
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._likedCount = new Nullable<double>(value);
            }
        }
        

        private double? ___downloadCount = default(Nullable<double>);

        [JsonIgnore()]
        public double downloadCount
        {
            get
            {
                Nullable<double> tmpValue = this._downloadCount;
               return ((tmpValue.HasValue)  
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._downloadCount = new Nullable<double>(value);
            }
        }
        

        private double? ___saveCount = default(Nullable<double>);

        [JsonIgnore()]
        public double saveCount
        {
            get
            {
                Nullable<double> tmpValue = this._saveCount;
               return ((tmpValue.HasValue)  
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._saveCount = new Nullable<double>(value);
            }
        }
        

        private double? ___heatCount = default(Nullable<double>);

        [JsonIgnore()]
        public double heatCount
        {
            get
            {
                Nullable<double> tmpValue = this._heatCount;
               return ((tmpValue.HasValue) 
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._heatCount = new Nullable<double>(value);
            }
        }
        

        private string __description = default(string);

        private string __categoryCode = default(string);

        /// <summary>
        /// The public floor property returns the stored number unrounded, or 0 when the key was
        /// absent.
        /// </summary>
        private double? ___floor = default(Nullable<double>);

        [JsonIgnore()]
        public double floor
        {
            get
            {
                Nullable<double> tmpValue = this._floor;
               return ((tmpValue.HasValue) 
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._floor = new Nullable<double>(value);
            }
        }
        

        private double? ___priority = default(Nullable<double>);

        [JsonIgnore()]
        public double priority
        {
            get
            {
                Nullable<double> tmpValue = this._priority;
               return ((tmpValue.HasValue)  
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._priority = new Nullable<double>(value);
            }
        }
        

        private string __statements = default(string);

        private string __reviewDes = default(string);

        private double? ___integral = default(Nullable<double>);

        [JsonIgnore()]
        public double integral
        {
            get
            {
                Nullable<double> tmpValue = this._integral;
               return ((tmpValue.HasValue)  
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._integral = new Nullable<double>(value);
            }
        }
        

        /// <summary>
        /// Unlike the other numeric pairs, this one holds an int?, so the public nodes property
        /// returns an int. For example, JSON nodes 12 reads back as 12, and a record without nodes
        /// reads as 0.
        /// </summary>
        private int? ___nodes = default(Nullable<int>);

        [JsonIgnore()]
        public int nodes
        {
            get
            {
                Nullable<int> tmpValue = this._nodes;
               return ((tmpValue.HasValue)  
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._nodes = new Nullable<int>(value);
            }
        }


        private double? ___score = default(Nullable<double>);

        [JsonIgnore()]
        public double score
        {
            get
            {
                Nullable<double> tmpValue = this._score;
               return ((tmpValue.HasValue)  
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._score = new Nullable<double>(value);
            }
        }
        

        private string __exname = default(string);

        private double? ___online = default(Nullable<double>);

        [JsonIgnore()]
        public double online
        {
            get
            {
                Nullable<double> tmpValue = this._online;
               return ((tmpValue.HasValue) 
                            ? tmpValue.GetValueOrDefault()
                            : 0);
            }
            set
            {
                this._online = new Nullable<double>(value);
            }
        }
        

        private string __id = default(string);

        private string __uploadedById = default(string);

        /// <summary>
        /// Related records are held as nested objects beside their id strings. Each object and its
        /// id are set separately, so nothing here keeps uploadedBy matching uploadedById.
        /// </summary>
        private PmUser __uploadedBy = default(PmUser);

        private PmCompany __company = default(PmCompany);

        private string __approvedById = default(string);

        private string __categoryId = default(string);

        /// <summary>
        /// Like uploadedBy, the nested category is set independently of categoryId and
        /// categoryCode.
        /// </summary>
        private PmCategory __category = default(PmCategory);

        private string __companyId = default(string);

        private string __pmTagId = default(string);

        private string __provinceId = default(string);

        /// <summary>
        /// Starts as null like the other object fields. With NullValueHandling.Ignore, a record
        /// with no tag writes no tag key.
        /// </summary>
        private PmTag __tag = null;


        /// <summary>
        /// For every string and object property, NullValueHandling.Ignore drops the key from
        /// written JSON when the value is null. On reading, it skips a JSON null, so the property
        /// keeps its prior value.
        /// </summary>
        [JsonProperty("fileName", NullValueHandling = NullValueHandling.Ignore)]
        public string fileName {
            get
            {
                 return this.__fileName;
            }
            set
            {
                this.__fileName = value;
                this.OnPropertyChanged("fileName");
            }
        }

        [JsonProperty("SubfileName", NullValueHandling = NullValueHandling.Ignore)]
        public string SubfileName
        {
            get
            {
                return this.__SubfileName;
            }
            set
            {
                this.__SubfileName = value;
                this.OnPropertyChanged("SubfileName");
            }
        }

        [JsonProperty("source", NullValueHandling = NullValueHandling.Ignore)]
        public string source
        {
            get
            {
                 return this.__source;
            }
            set
            {
                this.__source = value;
                this.OnPropertyChanged("source");
            }
        }
        
        [JsonProperty("d3Res", NullValueHandling = NullValueHandling.Ignore)]
        public string d3Res {
            get
            {
                 return this.__d3Res;
            }
            set
            {
                this.__d3Res = value;
                this.OnPropertyChanged("d3Res");
            }
        }


        /// <summary>
        /// Private, yet still read and written by Newtonsoft.Json because it carries JsonProperty.
        /// This property, not the public fileSize, is what links to the fileSize key. Its nullable
        /// type lets an absent key stay null instead of becoming 0, and the same shape repeats for
        /// each private numeric or date property below.
        /// </summary>
        [JsonProperty("fileSize", NullValueHandling = NullValueHandling.Ignore)]
        private double? _fileSize {
            get
            {
                 return this.___fileSize;
            }
            set
            {
                this.___fileSize = value;
                // The notice uses the name _fileSize, so a binding to fileSize is not told of this
                // change, whether it came from JSON or from the public setter. Each private
                // numeric or date setter below raises its own underscore name the same way.
                this.OnPropertyChanged("_fileSize");
            }
        }


        [JsonProperty("d3Url", NullValueHandling = NullValueHandling.Ignore)]
        public string d3Url {
            get
            {
                 return this.__d3Url;
            }
            set
            {
                this.__d3Url = value;
                this.OnPropertyChanged("d3Url");
            }
        }
        
        [JsonProperty("key", NullValueHandling = NullValueHandling.Ignore)]
        public string key {
            get
            {
                 return this.__key;
            }
            set
            {
                this.__key = value;
                this.OnPropertyChanged("key");
            }
        }
        
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public string url {
            get
            {
                 return this.__url;
            }
            set
            {
                this.__url = value;
                this.OnPropertyChanged("url");
            }
        }
        
        [JsonProperty("thumbnail", NullValueHandling = NullValueHandling.Ignore)]
        public string thumbnail {
            get
            {
                 return this.__thumbnail;
            }
            set
            {
                this.__thumbnail = value;
                this.OnPropertyChanged("thumbnail");
            }
        }


        /// <summary>
        /// Maps the uploadDate key. A JSON date value is turned into a DateTime here, and a JSON
        /// null is skipped, leaving the stored value unchanged.
        /// </summary>
        [JsonProperty("uploadDate", NullValueHandling = NullValueHandling.Ignore)]
        private DateTime? _uploadDate {
            get
            {
                 return this.___uploadDate;
            }
            set
            {
                this.___uploadDate = value;
                this.OnPropertyChanged("_uploadDate");
            }
        }


        [JsonProperty("approved", NullValueHandling = NullValueHandling.Ignore)]
        private double? _approved {
            get
            {
                 return this.___approved;
            }
            set
            {
                this.___approved = value;
                this.OnPropertyChanged("_approved");
            }
        }


        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        private double? _status {
            get
            {
                 return this.___status;
            }
            set
            {
                this.___status = value;
                this.OnPropertyChanged("_status");
            }
        }


        [JsonProperty("grade", NullValueHandling = NullValueHandling.Ignore)]
        private double? _grade {
            get
            {
                 return this.___grade;
            }
            set
            {
                this.___grade = value;
                this.OnPropertyChanged("_grade");
            }
        }


        [JsonProperty("isPublic", NullValueHandling = NullValueHandling.Ignore)]
        private double? _isPublic {
            get
            {
                 return this.___isPublic;
            }
            set
            {
                this.___isPublic = value;
                this.OnPropertyChanged("_isPublic");
            }
        }


        [JsonProperty("likedCount", NullValueHandling = NullValueHandling.Ignore)]
        private double? _likedCount {
            get
            {
                 return this.___likedCount;
            }
            set
            {
                this.___likedCount = value;
                this.OnPropertyChanged("_likedCount");
            }
        }


        [JsonProperty("downloadCount", NullValueHandling = NullValueHandling.Ignore)]
        private double? _downloadCount {
            get
            {
                 return this.___downloadCount;
            }
            set
            {
                this.___downloadCount = value;
                this.OnPropertyChanged("_downloadCount");
            }
        }


        [JsonProperty("saveCount", NullValueHandling = NullValueHandling.Ignore)]
        private double? _saveCount {
            get
            {
                 return this.___saveCount;
            }
            set
            {
                this.___saveCount = value;
                this.OnPropertyChanged("_saveCount");
            }
        }


        [JsonProperty("heatCount", NullValueHandling = NullValueHandling.Ignore)]
        private double? _heatCount {
            get
            {
                 return this.___heatCount;
            }
            set
            {
                this.___heatCount = value;
                this.OnPropertyChanged("_heatCount");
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
        
        [JsonProperty("categoryCode", NullValueHandling = NullValueHandling.Ignore)]
        public string categoryCode {
            get
            {
                 return this.__categoryCode;
            }
            set
            {
                this.__categoryCode = value;
                this.OnPropertyChanged("categoryCode");
            }
        }
        

        [JsonProperty("floor", NullValueHandling = NullValueHandling.Ignore)]
        private double? _floor {
            get
            {
                 return this.___floor;
            }
            set
            {
                this.___floor = value;
                this.OnPropertyChanged("_floor");
            }
        }


        [JsonProperty("priority", NullValueHandling = NullValueHandling.Ignore)]
        private double? _priority {
            get
            {
                 return this.___priority;
            }
            set
            {
                this.___priority = value;
                this.OnPropertyChanged("_priority");
            }
        }
        
        [JsonProperty("statements", NullValueHandling = NullValueHandling.Ignore)]
        public string statements {
            get
            {
                 return this.__statements;
            }
            set
            {
                this.__statements = value;
                this.OnPropertyChanged("statements");
            }
        }
        
        [JsonProperty("reviewDes", NullValueHandling = NullValueHandling.Ignore)]
        public string reviewDes {
            get
            {
                 return this.__reviewDes;
            }
            set
            {
                this.__reviewDes = value;
                this.OnPropertyChanged("reviewDes");
            }
        }
        

        [JsonProperty("integral", NullValueHandling = NullValueHandling.Ignore)]
        private double? _integral {
            get
            {
                 return this.___integral;
            }
            set
            {
                this.___integral = value;
                this.OnPropertyChanged("_integral");
            }
        }


        /// <summary>
        /// Maps the nodes key as int?. Its setter, like the others, reports the change as _nodes
        /// rather than nodes.
        /// </summary>
        [JsonProperty("nodes", NullValueHandling = NullValueHandling.Ignore)]
        private int? _nodes {
            get
            {
                 return this.___nodes;
            }
            set
            {
                this.___nodes = value;
                this.OnPropertyChanged("_nodes");
            }
        }


        [JsonProperty("score", NullValueHandling = NullValueHandling.Ignore)]
        private double? _score {
            get
            {
                 return this.___score;
            }
            set
            {
                this.___score = value;
                this.OnPropertyChanged("_score");
            }
        }
        

        [JsonProperty("exname", NullValueHandling = NullValueHandling.Ignore)]
        public string exname {
            get
            {
                 return this.__exname;
            }
            set
            {
                this.__exname = value;
                this.OnPropertyChanged("exname");
            }
        }
        

        [JsonProperty("online", NullValueHandling = NullValueHandling.Ignore)]
        private double? _online {
            get
            {
                 return this.___online;
            }
            set
            {
                this.___online = value;
                this.OnPropertyChanged("_online");
            }
        }
        
        /// <summary>
        /// This value is what getID returns; it is null until set or read from JSON.
        /// </summary>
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
        
        [JsonProperty("uploadedById", NullValueHandling = NullValueHandling.Ignore)]
        public string uploadedById {
            get
            {
                 return this.__uploadedById;
            }
            set
            {
                this.__uploadedById = value;
                this.OnPropertyChanged("uploadedById");
            }
        }
        
        [JsonProperty("uploadedBy", NullValueHandling = NullValueHandling.Ignore)]
        public PmUser uploadedBy {
            get
            {
                 return this.__uploadedBy;
            }
            set
            {
                this.__uploadedBy = value;
                this.OnPropertyChanged("uploadedBy");
            }
        }
        
        /// <summary>
        /// Nested company object, set apart from companyId with no check that the two refer to the
        /// same company.
        /// </summary>
        [JsonProperty("company", NullValueHandling = NullValueHandling.Ignore)]
        public PmCompany company {
            get
            {
                 return this.__company;
            }
            set
            {
                this.__company = value;
                this.OnPropertyChanged("company");
            }
        }
        
        [JsonProperty("approvedById", NullValueHandling = NullValueHandling.Ignore)]
        public string approvedById {
            get
            {
                 return this.__approvedById;
            }
            set
            {
                this.__approvedById = value;
                this.OnPropertyChanged("approvedById");
            }
        }
        
        /// <summary>
        /// The record refers to its category in three ways: categoryCode, categoryId and the nested
        /// category object. Each is set on its own, with no check that they agree.
        /// </summary>
        [JsonProperty("categoryId", NullValueHandling = NullValueHandling.Ignore)]
        public string categoryId {
            get
            {
                 return this.__categoryId;
            }
            set
            {
                this.__categoryId = value;
                this.OnPropertyChanged("categoryId");
            }
        }
        
        /// <summary>
        /// Holds a full PmCategory. When the JSON includes its children, a whole category subtree
        /// comes in with this record.
        /// </summary>
        [JsonProperty("category", NullValueHandling = NullValueHandling.Ignore)]
        public PmCategory category {
            get
            {
                 return this.__category;
            }
            set
            {
                this.__category = value;
                this.OnPropertyChanged("category");
            }
        }
        
        [JsonProperty("companyId", NullValueHandling = NullValueHandling.Ignore)]
        public string companyId {
            get
            {
                 return this.__companyId;
            }
            set
            {
                this.__companyId = value;
                this.OnPropertyChanged("companyId");
            }
        }
        
        /// <summary>
        /// The tag id string and the nested tag object are set separately, so either can be present
        /// without the other.
        /// </summary>
        [JsonProperty("pmTagId", NullValueHandling = NullValueHandling.Ignore)]
        public string pmTagId {
            get
            {
                 return this.__pmTagId;
            }
            set
            {
                this.__pmTagId = value;
                this.OnPropertyChanged("pmTagId");
            }
        }
        
        [JsonProperty("provinceId", NullValueHandling = NullValueHandling.Ignore)]
        public string provinceId {
            get
            {
                 return this.__provinceId;
            }
            set
            {
                this.__provinceId = value;
                this.OnPropertyChanged("provinceId");
            }
        }
        
        [JsonProperty("tag", NullValueHandling = NullValueHandling.Ignore)]
        public PmTag tag {
            get
            {
                 return this.__tag;
            }
            set
            {
                this.__tag = value;
                this.OnPropertyChanged("tag");
            }
        }
        
        /// <summary>
        /// Returns id unchanged, so it is null for a record that has not been given an id.
        /// </summary>
        public override string getID()
        {
            return this.id;
        }
        
    }
}
