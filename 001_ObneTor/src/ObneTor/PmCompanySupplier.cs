/*
 * Holds one company-supplier record for JSON exchange through Newtonsoft: a status, a sort value,
 * a creation date and several string ids. The public status, sort and createDate are non-nullable
 * views over private nullable properties that carry the JSON names. An unset value reads as 0 or
 * DateTime.MinValue and is left out of the JSON. Each setter raises PropertyChanged after storing.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;

namespace ObneTor
{
public class PmCompanySupplier: SyvitixModel, INotifyPropertyChanged
{
public event PropertyChangedEventHandler PropertyChanged;

public void OnPropertyChanged(string propertyName)
{
	if (PropertyChanged != null)
	{
		PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}
}
private Double? ___status;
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

private Double? ___sort;
/// <summary>
/// Backing field for sort. A record that never had a sort value and one set to 0 both read as 0
/// through the public property. Only their JSON differs, because the explicit 0 is written.
/// </summary>
[JsonIgnore]
public Double  sort
{
	get {
		return _sort ?? default(Double);
	}
	set {
		_sort = value;
	}
}

/// <summary>
/// Private yet serialized through JsonProperty. Its notification names "_sort", not "sort", and the
/// same holds for _status and _createDate.
/// </summary>
[JsonProperty("sort", NullValueHandling = NullValueHandling.Ignore)]
private Double? _sort
{
	get {
		return ___sort;
	}
	set {
		___sort = value;
		this.OnPropertyChanged("_sort");
	}
}

private DateTime? ___createDate;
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

/// <summary>
/// A createDate absent from the JSON stays null here and is omitted again when the record is
/// serialized.
/// </summary>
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

private string __approvedById;
[JsonProperty("approvedById", NullValueHandling = NullValueHandling.Ignore)]
public String approvedById
{
	get {
		return __approvedById;
	}
	set {
		__approvedById = value;
		this.OnPropertyChanged("approvedById");
	}
}

private string __companyId;
[JsonProperty("companyId", NullValueHandling = NullValueHandling.Ignore)]
public String companyId
{
	get {
		return __companyId;
	}
	set {
		__companyId = value;
		this.OnPropertyChanged("companyId");
	}
}

private string __supplierId;
[JsonProperty("supplierId", NullValueHandling = NullValueHandling.Ignore)]
public String supplierId
{
	get {
		return __supplierId;
	}
	set {
		__supplierId = value;
		this.OnPropertyChanged("supplierId");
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

private string __groupId;
[JsonProperty("groupId", NullValueHandling = NullValueHandling.Ignore)]
public String groupId
{
	get {
		return __groupId;
	}
	set {
		__groupId = value;
		this.OnPropertyChanged("groupId");
	}
}
/// <summary>
/// Returns id as the base model's identifier. It is null until id is assigned or deserialized.
/// </summary>
public override string getID(){
	return this.id;
}
}
}
