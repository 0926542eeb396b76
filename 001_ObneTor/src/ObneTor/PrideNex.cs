/*
 * Defines data models that Newtonsoft.Json maps to and from JSON objects by the key named in each
 * JsonProperty attribute, plus an exception type that carries an HTTP-style status code. Optional
 * numbers, booleans and dates sit in nullable properties bound to JSON keys, while non-null
 * wrappers marked JsonIgnore read them with a default when the key was missing. Most models raise
 * INotifyPropertyChanged events from their setters so bound views can follow edits. Models derive
 * from a shared base whose getID gives a string identifier, overridden by the classes that have an
 * id field.
 */
namespace ObneTor {
    using System;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System.Text.RegularExpressions;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Base for the models. The default getID returns a non-null string, so models that don't
    /// override it (GeoPoint, PmArea) still give callers something to compare instead of null.
    /// </summary>
    public abstract class SyvitixModel {
        public virtual string getID() {
            return "";
        }
    }

    public class AccessToken : SyvitixModel {
        /// <summary>
        /// With NullValueHandling.Ignore, a null id is left out of serialized JSON, and a JSON null
        /// for this key is skipped on read instead of being assigned.
        /// </summary>
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string id { get; set; }

        /// <summary>
        /// Nullable so that a token without a ttl key stays distinguishable from a ttl of zero.
        /// Code should normally go through the ttl wrapper below; this member is public only so the
        /// serializer can bind it.
        /// </summary>
        [JsonProperty("ttl", NullValueHandling = NullValueHandling.Ignore)]
        public Int64? _ttl { get; set; }

        [JsonIgnore]
        public Int64 ttl {
            get {
                // Example: JSON with no "ttl" leaves _ttl null and this returns 0. Setting ttl = 0
                // stores a real 0, which is then written out as "ttl": 0 rather than omitted.
                return _ttl ?? default(Int64);
            }
            set {
                _ttl = value;
            }
        }

        [JsonProperty("created", NullValueHandling = NullValueHandling.Ignore)]
        public DateTime? _created { get; set; }

        [JsonIgnore]
        public DateTime created {
            get {
                // A missing "created" key reads as DateTime.MinValue, not null. Callers must treat
                // that value as "unknown".
                return _created ?? default(DateTime);
            }
            set {
                _created = value;
            }
        }

        [JsonProperty("userID", NullValueHandling = NullValueHandling.Ignore)]
        public string userID { get; set; }

        /// <summary>
        /// Lets a JObject be assigned straight to an AccessToken variable. It serializes the
        /// JObject to text and parses it again, so the keys map through the JsonProperty names
        /// above. A null JObject gives a null token instead of throwing.
        /// </summary>
        public static implicit operator AccessToken(JObject jObj) {
            if (jObj == null) {
                return null;
            }
            return JsonConvert.DeserializeObject<AccessToken>(jObj.ToString());
        }

        /// <summary>
        /// Returns the token's id string, which is null when the JSON carried no id.
        /// </summary>
        public override string getID() {
            return id;
        }

    }

    /// <summary>
    /// Unlike the other models, these are plain doubles. They are always written, even when 0, and
    /// a JSON null is skipped by the Ignore setting, leaving 0. The class has no getID override or
    /// change notification.
    /// </summary>
    public class GeoPoint : SyvitixModel {
        [JsonProperty("lat", NullValueHandling = NullValueHandling.Ignore)]
        public double Latitude { get; set; }

        [JsonProperty("lng", NullValueHandling = NullValueHandling.Ignore)]
        public double Longitude { get; set; }
    }

    /// <summary>
    /// Has no access modifier, so it is internal to this assembly. StatusCode can be set only in
    /// the constructors.
    /// </summary>
    class RestException : Exception {
        public int StatusCode { get; private set; }

        /// <summary>
        /// Takes the first run of three digits anywhere in the text. "Error 404: Not Found" gives
        /// 404, and "connection closed" gives 0. A null string makes Regex.IsMatch throw
        /// ArgumentNullException.
        /// </summary>
        private static int parseStatusCode(string responseString) {
            Regex StatusCodePattern = new Regex("[0-9]{3}");
            if (StatusCodePattern.IsMatch(responseString)) {
                // Groups[0] is the whole match. Exactly three digits always fit in an int, so
                // int.Parse cannot overflow here.
                return int.Parse(StatusCodePattern.Match(responseString).Groups[0].Value);
            }
            return 0;
        }

        /// <summary>
        /// The message becomes Exception.Message unchanged, and the status code is derived from
        /// that same text.
        /// </summary>
        public RestException(string responseString) : base(responseString) {
            StatusCode = parseStatusCode(responseString);
        }

        /// <summary>
        /// Uses the given code as is and does no parsing. Digits in the message have no effect on
        /// StatusCode.
        /// </summary>
        public RestException(string responseString, int StatusCode) : base(responseString) {
            this.StatusCode = StatusCode;
        }

    }

    /// <summary>
    /// Each setter stores the value and then raises PropertyChanged with the property's JSON name.
    /// It raises even when the new value equals the old one, because there is no comparison.
    /// </summary>
    public class PmImage : SyvitixModel, INotifyPropertyChanged {
        private string __fileName;
        private string __url;
        private string __id;
        [JsonProperty("fileName", NullValueHandling = NullValueHandling.Ignore)]
        public string fileName {
            get {
                return this.__fileName
                ;
            }
            set {
                this.__fileName = value;
                OnPropertyChanged("fileName");
            }
        }
        [JsonProperty("url", NullValueHandling = NullValueHandling.Ignore)]
        public string url {
            get {
                return this.__url
                ;
            }
            set {
                this.__url = value;
                OnPropertyChanged("url");
            }
        }
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string id {
            get {
                return this.__id
                ;
            }
            set {
                this.__id = value;
                OnPropertyChanged("id");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is attached, because the event field is null until someone
        /// subscribes.
        /// </summary>
        public void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Returns the string id used as this image's identifier, or null if it was never set.
        /// </summary>
        public override string getID() {
return this.id;
}
    }

    /// <summary>
    /// Has no getID override, so the base default is returned for areas. It is used nested inside
    /// PmUser through the "area" key.
    /// </summary>
    public class PmArea : SyvitixModel, INotifyPropertyChanged {
        private string __province;
        private string __city;
        private string __district;
        [JsonProperty("province", NullValueHandling = NullValueHandling.Ignore)]
        public string province {
            get {
                return this.__province
                ;
            }
            set {
                this.__province = value;
                OnPropertyChanged("province");
            }
        }
        [JsonProperty("city", NullValueHandling = NullValueHandling.Ignore)]
        public string city {
            get {
                return this.__city
                ;
            }
            set {
                this.__city = value;
                OnPropertyChanged("city");
            }
        }
        [JsonProperty("district", NullValueHandling = NullValueHandling.Ignore)]
        public string district {
            get {
                return this.__district
                ;
            }
            set {
                this.__district = value;
                OnPropertyChanged("district");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

    }

    /// <summary>
    /// Optional numeric, boolean and date fields follow a three-layer pattern. A private field
    /// holds the value, a private nullable property carries the JsonProperty (Newtonsoft binds
    /// private members that have the attribute), and a public JsonIgnore wrapper substitutes the
    /// type's default. Because the wrappers set the private property, listeners receive names such
    /// as "_sex" rather than "sex".
    /// </summary>
    public class PmUser : SyvitixModel, INotifyPropertyChanged {
        private string __name;
        private string __nickname;
        private double? ___sex;
        [JsonProperty("sex", NullValueHandling = NullValueHandling.Ignore)]
        private double? _sex {
            get {
                return this.___sex
                ;
            }
            set {
                this.___sex = value;
                OnPropertyChanged("_sex");
            }
        }
        [JsonIgnore]
        public double sex {
            get {
                // Example: a user JSON without "sex" reads as 0.0 here. Once the wrapper is
                // assigned, the value is non-null and is written on the next serialization.
                return (double) (_sex??default(double));
            }

            set {
                _sex = value;
            }
        }

        private string __job;
        private string __office;
        private string __resume;
        private string __birthday;
        private PmArea __area;
        private string __icon;
        /// <summary>
        /// The element types are not fixed. The serializer fills this with whatever it builds for
        /// each array item, for example JObject for nested objects.
        /// </summary>
        private object[] __collections;
        private double? ___Id;
        [JsonProperty("Id", NullValueHandling = NullValueHandling.Ignore)]
        private double? _Id {
            get {
                return this.___Id
                ;
            }
            set {
                this.___Id = value;
                OnPropertyChanged("_Id");
            }
        }
        [JsonIgnore]
        public double Id {
            get {
                return (double) (_Id??default(double));
            }

            set {
                _Id = value;
            }
        }

        private double? ___integral;
        [JsonProperty("integral", NullValueHandling = NullValueHandling.Ignore)]
        private double? _integral {
            get {
                return this.___integral
                ;
            }
            set {
                this.___integral = value;
                OnPropertyChanged("_integral");
            }
        }
        [JsonIgnore]
        public double integral {
            get {
                // A missing "integral" key reads as 0.0 through this wrapper.
                return (double) (_integral??default(double));
            }

            set {
                _integral = value;
            }
        }

        private string __realm;
        private string __username;
        private string __password;
        /// <summary>
        /// Typed object, so the serializer leaves structured JSON here as JObject or JArray values
        /// rather than typed models.
        /// </summary>
        private object __credentials;
        private object __challenges;
        private string __email;
        private string __cellPhoneNumber;
        private bool? ___emailVerified;
        [JsonProperty("emailVerified", NullValueHandling = NullValueHandling.Ignore)]
        private bool? _emailVerified {
            get {
                return this.___emailVerified
                ;
            }
            set {
                this.___emailVerified = value;
                OnPropertyChanged("_emailVerified");
            }
        }
        [JsonIgnore]
        public bool emailVerified {
            get {
                // A missing or null "emailVerified" reads as false, the same as an explicit false.
                return (bool) (_emailVerified??default(bool));
            }

            set {
                _emailVerified = value;
            }
        }

        private string __verificationToken;
        private string __status;
        private DateTime? ___created;
        [JsonProperty("created", NullValueHandling = NullValueHandling.Ignore)]
        private DateTime? _created {
            get {
                return this.___created
                ;
            }
            set {
                this.___created = value;
                OnPropertyChanged("_created");
            }
        }
        [JsonIgnore]
        public DateTime created {
            get {
                // A missing "created" reads as DateTime.MinValue. Compare against that value
                // rather than null when checking whether it was sent.
                return (DateTime) (_created??default(DateTime));
            }

            set {
                _created = value;
            }
        }

        private DateTime? ___lastUpdated;
        [JsonProperty("lastUpdated", NullValueHandling = NullValueHandling.Ignore)]
        private DateTime? _lastUpdated {
            get {
                return this.___lastUpdated
                ;
            }
            set {
                this.___lastUpdated = value;
                OnPropertyChanged("_lastUpdated");
            }
        }
        [JsonIgnore]
        public DateTime lastUpdated {
            get {
                // Same default rule as created: an absent "lastUpdated" shows up as
                // DateTime.MinValue.
                return (DateTime) (_lastUpdated??default(DateTime));
            }

            set {
                _lastUpdated = value;
            }
        }

        private string __id;
        private string __companyInfoId;
        [JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
        public string name {
            get {
                return this.__name
                ;
            }
            set {
                this.__name = value;
                OnPropertyChanged("name");
            }
        }
        [JsonProperty("nickname", NullValueHandling = NullValueHandling.Ignore)]
        public string nickname {
            get {
                return this.__nickname
                ;
            }
            set {
                this.__nickname = value;
                OnPropertyChanged("nickname");
            }
        }
        [JsonProperty("job", NullValueHandling = NullValueHandling.Ignore)]
        public string job {
            get {
                return this.__job
                ;
            }
            set {
                this.__job = value;
                OnPropertyChanged("job");
            }
        }
        [JsonProperty("office", NullValueHandling = NullValueHandling.Ignore)]
        public string office {
            get {
                return this.__office
                ;
            }
            set {
                this.__office = value;
                OnPropertyChanged("office");
            }
        }
        [JsonProperty("resume", NullValueHandling = NullValueHandling.Ignore)]
        public string resume {
            get {
                return this.__resume
                ;
            }
            set {
                this.__resume = value;
                OnPropertyChanged("resume");
            }
        }
        [JsonProperty("birthday", NullValueHandling = NullValueHandling.Ignore)]
        public string birthday {
            get {
                return this.__birthday
                ;
            }
            set {
                this.__birthday = value;
                OnPropertyChanged("birthday");
            }
        }
        /// <summary>
        /// Holds a nested PmArea. Replacing the whole object raises "area" here, but edits to its
        /// fields raise events only on the PmArea itself.
        /// </summary>
        [JsonProperty("area", NullValueHandling = NullValueHandling.Ignore)]
        public PmArea area {
            get {
                return this.__area
                ;
            }
            set {
                this.__area = value;
                OnPropertyChanged("area");
            }
        }
        [JsonProperty("icon", NullValueHandling = NullValueHandling.Ignore)]
        public string icon {
            get {
                return this.__icon
                ;
            }
            set {
                this.__icon = value;
                OnPropertyChanged("icon");
            }
        }
        [JsonProperty("collections", NullValueHandling = NullValueHandling.Ignore)]
        public object[] collections {
            get {
                return this.__collections
                ;
            }
            set {
                this.__collections = value;
                OnPropertyChanged("collections");
            }
        }
        [JsonProperty("realm", NullValueHandling = NullValueHandling.Ignore)]
        public string realm {
            get {
                return this.__realm
                ;
            }
            set {
                this.__realm = value;
                OnPropertyChanged("realm");
            }
        }
        [JsonProperty("username", NullValueHandling = NullValueHandling.Ignore)]
        public string username {
            get {
                return this.__username
                ;
            }
            set {
                this.__username = value;
                OnPropertyChanged("username");
            }
        }
        [JsonProperty("password", NullValueHandling = NullValueHandling.Ignore)]
        public string password {
            get {
                return this.__password
                ;
            }
            set {
                this.__password = value;
                OnPropertyChanged("password");
            }
        }
        [JsonProperty("credentials", NullValueHandling = NullValueHandling.Ignore)]
        public object credentials {
            get {
                return this.__credentials
                ;
            }
            set {
                this.__credentials = value;
                OnPropertyChanged("credentials");
            }
        }
        [JsonProperty("challenges", NullValueHandling = NullValueHandling.Ignore)]
        public object challenges {
            get {
                return this.__challenges
                ;
            }
            set {
                this.__challenges = value;
                OnPropertyChanged("challenges");
            }
        }
        [JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
        public string email {
            get {
                return this.__email
                ;
            }
            set {
                this.__email = value;
                OnPropertyChanged("email");
            }
        }
        [JsonProperty("cellPhoneNumber", NullValueHandling = NullValueHandling.Ignore)]
        public string cellPhoneNumber {
            get {
                return this.__cellPhoneNumber
                ;
            }
            set {
                this.__cellPhoneNumber = value;
                OnPropertyChanged("cellPhoneNumber");
            }
        }
        [JsonProperty("verificationToken", NullValueHandling = NullValueHandling.Ignore)]
        public string verificationToken {
            get {
                return this.__verificationToken
                ;
            }
            set {
                this.__verificationToken = value;
                OnPropertyChanged("verificationToken");
            }
        }
        [JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
        public string status {
            get {
                return this.__status
                ;
            }
            set {
                this.__status = value;
                OnPropertyChanged("status");
            }
        }
        /// <summary>
        /// The string identifier returned by getID. It is independent of the numeric Id wrapper
        /// above.
        /// </summary>
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string id {
            get {
                return this.__id
                ;
            }
            set {
                this.__id = value;
                OnPropertyChanged("id");
            }
        }
        [JsonProperty("companyInfoId", NullValueHandling = NullValueHandling.Ignore)]
        public string companyInfoId {
            get {
                return this.__companyInfoId
                ;
            }
            set {
                this.__companyInfoId = value;
                OnPropertyChanged("companyInfoId");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared by every setter in this class, including the private nullable properties, so the
        /// names passed in are the JSON names for string fields and the underscore names for the
        /// wrapped fields.
        /// </summary>
        public void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Returns the string id, not the numeric Id, so users with only an "Id" key yield null
        /// here.
        /// </summary>
        public override string getID() {
return this.id;
}
    }

    /// <summary>
    /// All fields are strings, so nothing needs a nullable wrapper. Null fields are omitted when
    /// serialized, and each setter raises PropertyChanged with the JSON key name.
    /// </summary>
    public class Email : SyvitixModel, INotifyPropertyChanged {
        private string __to;
        private string __from;
        private string __subject;
        private string __text;
        private string __html;
        private string __id;
        [JsonProperty("to", NullValueHandling = NullValueHandling.Ignore)]
        public string to {
            get {
                return this.__to
                ;
            }
            set {
                this.__to = value;
                OnPropertyChanged("to");
            }
        }
        [JsonProperty("from", NullValueHandling = NullValueHandling.Ignore)]
        public string from {
            get {
                return this.__from
                ;
            }
            set {
                this.__from = value;
                OnPropertyChanged("from");
            }
        }
        [JsonProperty("subject", NullValueHandling = NullValueHandling.Ignore)]
        public string subject {
            get {
                return this.__subject
                ;
            }
            set {
                this.__subject = value;
                OnPropertyChanged("subject");
            }
        }
        [JsonProperty("text", NullValueHandling = NullValueHandling.Ignore)]
        public string text {
            get {
                return this.__text
                ;
            }
            set {
                this.__text = value;
                OnPropertyChanged("text");
            }
        }
        [JsonProperty("html", NullValueHandling = NullValueHandling.Ignore)]
        public string html {
            get {
                return this.__html
                ;
            }
            set {
                this.__html = value;
                OnPropertyChanged("html");
            }
        }
        [JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
        public string id {
            get {
                return this.__id
                ;
            }
            set {
                this.__id = value;
                OnPropertyChanged("id");
            }
        }
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName) {
            if (PropertyChanged != null) {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Returns the email record's string id, or null when none was assigned.
        /// </summary>
        public override string getID() {
return this.id;
}
    }
}
