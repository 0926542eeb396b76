/*
 * Holds one company employee record for JSON exchange through Newtonsoft and for listeners that
 * track property changes. Each setter stores its value and then calls OnPropertyChanged. String
 * and object properties are serialized directly and left out of the JSON when null. Numeric, date
 * and boolean values each use a pair of properties: a public non-nullable one for callers and a
 * private nullable one that Newtonsoft reads and writes. This keeps a field missing from the JSON
 * separate from one that was set.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;

namespace ObneTor
{
public class PmCompanyEmployee: SyvitixModel, INotifyPropertyChanged
{
public event PropertyChangedEventHandler PropertyChanged;

/// <summary>
/// Raises PropertyChanged only when a handler is attached. Every setter in the class calls it after
/// storing, even when the new value equals the old one.
/// </summary>
public void OnPropertyChanged(string propertyName)
{
	if (PropertyChanged != null)
	{
		PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}
}
private string __name;
[JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
public String name
{
	get {
		return __name;
	}
	set {
		__name = value;
		this.OnPropertyChanged("name");
	}
}

private string __mobile;
[JsonProperty("mobile", NullValueHandling = NullValueHandling.Ignore)]
public String mobile
{
	get {
		return __mobile;
	}
	set {
		__mobile = value;
		this.OnPropertyChanged("mobile");
	}
}

/// <summary>
/// Backing field for the status pair. Null means the value was never assigned or was absent from
/// the incoming JSON.
/// </summary>
private Double? ___status;
/// <summary>
/// Callers see status as a plain Double, and the getter returns 0 while the backing field is null.
/// Assignments go through _status, so after status = 0 the JSON contains "status": 0 instead of
/// leaving the field out. Nothing in the class sets the field back to null.
/// </summary>
[JsonIgnore]
public Double  status
{
	get {
		return _status ?? default(Double);
	}
	set {
		_status = value;
	}
}

/// <summary>
/// Newtonsoft serializes this property despite it being private, because of JsonProperty. Its
/// setter raises PropertyChanged with the name "_status", not "status", and every nullable pair in
/// the class names its notification this way.
/// </summary>
[JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
private Double? _status
{
	get {
		return ___status;
	}
	set {
		___status = value;
		this.OnPropertyChanged("_status");
	}
}

private DateTime? ___createDate;
/// <summary>
/// An unset createDate reads as default(DateTime), which is DateTime.MinValue. From outside the
/// class, a date that is truly MinValue cannot be told apart from a missing one.
/// </summary>
[JsonIgnore]
public DateTime  createDate
{
	get {
		return _createDate ?? default(DateTime);
	}
	set {
		_createDate = value;
	}
}

[JsonProperty("createDate", NullValueHandling = NullValueHandling.Ignore)]
private DateTime? _createDate
{
	get {
		return ___createDate;
	}
	set {
		___createDate = value;
		this.OnPropertyChanged("_createDate");
	}
}

private DateTime? ___updateDate;
[JsonIgnore]
public DateTime  updateDate
{
	get {
		return _updateDate ?? default(DateTime);
	}
	set {
		_updateDate = value;
	}
}

[JsonProperty("updateDate", NullValueHandling = NullValueHandling.Ignore)]
private DateTime? _updateDate
{
	get {
		return ___updateDate;
	}
	set {
		___updateDate = value;
		this.OnPropertyChanged("_updateDate");
	}
}

private string __realm;
[JsonProperty("realm", NullValueHandling = NullValueHandling.Ignore)]
public String realm
{
	get {
		return __realm;
	}
	set {
		__realm = value;
		this.OnPropertyChanged("realm");
	}
}

private string __username;
[JsonProperty("username", NullValueHandling = NullValueHandling.Ignore)]
public String username
{
	get {
		return __username;
	}
	set {
		__username = value;
		this.OnPropertyChanged("username");
	}
}

private string __password;
[JsonProperty("password", NullValueHandling = NullValueHandling.Ignore)]
public String password
{
	get {
		return __password;
	}
	set {
		__password = value;
		this.OnPropertyChanged("password");
	}
}

/// <summary>
/// Declared as object, so Newtonsoft fills it with whatever JSON shape arrives: JObject or JArray
/// for objects and arrays, primitive values otherwise. challenges below behaves the same way.
/// </summary>
private object __credentials;
[JsonProperty("credentials", NullValueHandling = NullValueHandling.Ignore)]
public Object credentials
{
	get {
		return __credentials;
	}
	set {
		__credentials = value;
		this.OnPropertyChanged("credentials");
	}
}

private object __challenges;
[JsonProperty("challenges", NullValueHandling = NullValueHandling.Ignore)]
public Object challenges
{
	get {
		return __challenges;
	}
	set {
		__challenges = value;
		this.OnPropertyChanged("challenges");
	}
}

private string __email;
[JsonProperty("email", NullValueHandling = NullValueHandling.Ignore)]
public String email
{
	get {
		return __email;
	}
	set {
		__email = value;
		this.OnPropertyChanged("email");
	}
}

private string __cellPhoneNumber;
[JsonProperty("cellPhoneNumber", NullValueHandling = NullValueHandling.Ignore)]
public String cellPhoneNumber
{
	get {
		return __cellPhoneNumber;
	}
	set {
		__cellPhoneNumber = value;
		this.OnPropertyChanged("cellPhoneNumber");
	}
}

private Boolean? ___emailVerified;
/// <summary>
/// A missing emailVerified field reads as false, the same as an explicit false. Only the JSON
/// output differs, because an assigned false is written.
/// </summary>
[JsonIgnore]
public Boolean  emailVerified
{
	get {
		return _emailVerified ?? default(Boolean);
	}
	set {
		_emailVerified = value;
	}
}

[JsonProperty("emailVerified", NullValueHandling = NullValueHandling.Ignore)]
private Boolean? _emailVerified
{
	get {
		return ___emailVerified;
	}
	set {
		___emailVerified = value;
		this.OnPropertyChanged("_emailVerified");
	}
}

private string __verificationToken;
[JsonProperty("verificationToken", NullValueHandling = NullValueHandling.Ignore)]
public String verificationToken
{
	get {
		return __verificationToken;
	}
	set {
		__verificationToken = value;
		this.OnPropertyChanged("verificationToken");
	}
}

private DateTime? ___created;
[JsonIgnore]
public DateTime  created
{
	get {
		return _created ?? default(DateTime);
	}
	set {
		_created = value;
	}
}

[JsonProperty("created", NullValueHandling = NullValueHandling.Ignore)]
private DateTime? _created
{
	get {
		return ___created;
	}
	set {
		___created = value;
		this.OnPropertyChanged("_created");
	}
}

private DateTime? ___lastUpdated;
[JsonIgnore]
public DateTime  lastUpdated
{
	get {
		return _lastUpdated ?? default(DateTime);
	}
	set {
		_lastUpdated = value;
	}
}

[JsonProperty("lastUpdated", NullValueHandling = NullValueHandling.Ignore)]
private DateTime? _lastUpdated
{
	get {
		return ___lastUpdated;
	}
	set {
		___lastUpdated = value;
		this.OnPropertyChanged("_lastUpdated");
	}
}

private string __id;
[JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
public String id
{
	get {
		return __id;
	}
	set {
		__id = value;
		this.OnPropertyChanged("id");
	}
}

private string __createById;
[JsonProperty("createById", NullValueHandling = NullValueHandling.Ignore)]
public String createById
{
	get {
		return __createById;
	}
	set {
		__createById = value;
		this.OnPropertyChanged("createById");
	}
}

private string __updateById;
[JsonProperty("updateById", NullValueHandling = NullValueHandling.Ignore)]
public String updateById
{
	get {
		return __updateById;
	}
	set {
		__updateById = value;
		this.OnPropertyChanged("updateById");
	}
}

private string __companyOrgId;
[JsonProperty("companyOrgId", NullValueHandling = NullValueHandling.Ignore)]
public String companyOrgId
{
	get {
		return __companyOrgId;
	}
	set {
		__companyOrgId = value;
		this.OnPropertyChanged("companyOrgId");
	}
}

private string __companyInfoId;
[JsonProperty("companyInfoId", NullValueHandling = NullValueHandling.Ignore)]
public String companyInfoId
{
	get {
		return __companyInfoId;
	}
	set {
		__companyInfoId = value;
		this.OnPropertyChanged("companyInfoId");
	}
}
/// <summary>
/// Supplies the base model's identifier from id, which stays null until it is set or deserialized.
/// </summary>
public override string getID(){
	return this.id;
}
}
}
