/*
 * Holds one company model type record for JSON exchange through Newtonsoft: a code, a name,
 * status, level, two dates and several string ids. String properties are serialized directly.
 * status, level and the two dates each pair a public non-nullable property with a private nullable
 * one that carries the JSON name. A field absent from the JSON therefore stays null underneath,
 * while callers read a default. Every setter raises PropertyChanged after storing.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;

namespace ObneTor
{
public class PmCompanyModelType: SyvitixModel, INotifyPropertyChanged
{
public event PropertyChangedEventHandler PropertyChanged;

public void OnPropertyChanged(string propertyName)
{
	if (PropertyChanged != null)
	{
		PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}
}
private string __code;
[JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
public String code
{
	get {
		return __code;
	}
	set {
		__code = value;
		this.OnPropertyChanged("code");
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

private Double? ___status;
/// <summary>
/// Reads 0 while unset. Assigning any value, 0 included, makes _status non-null, so the field is
/// then always written to the JSON.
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

private Double? ___level;
/// <summary>
/// level follows the same rule as status: it reads 0 until assigned, and once assigned it is always
/// serialized.
/// </summary>
[JsonIgnore]
public Double  level
{
	get {
		return _level ?? default(Double);
	}
	set {
		_level = value;
	}
}

/// <summary>
/// Serialized despite being private, because of JsonProperty. Its change notification uses the name
/// "_level", so a listener watching "level" receives nothing when the public property is assigned.
/// </summary>
[JsonProperty("level", NullValueHandling = NullValueHandling.Ignore)]
private Double? _level
{
	get {
		return ___level;
	}
	set {
		___level = value;
		this.OnPropertyChanged("_level");
	}
}

private DateTime? ___createDate;
/// <summary>
/// A missing createDate reads as DateTime.MinValue, the default of DateTime. updateDate below works
/// the same way.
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

private string __parentId;
[JsonProperty("parentId", NullValueHandling = NullValueHandling.Ignore)]
public String parentId
{
	get {
		return __parentId;
	}
	set {
		__parentId = value;
		this.OnPropertyChanged("parentId");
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
/// Hands the base model the id string as it stands, with no fallback when it is null.
/// </summary>
public override string getID(){
	return this.id;
}
}
}
