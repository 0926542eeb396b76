/*
 * Holds a record that ties a company to a model file and a company type, for JSON exchange through
 * Newtonsoft. All six properties are plain strings. Each setter stores the value and raises
 * PropertyChanged with the property's own name, and null values are left out of the serialized
 * JSON.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;

namespace ObneTor
{
public class PmCompanyModelFile: SyvitixModel, INotifyPropertyChanged
{
public event PropertyChangedEventHandler PropertyChanged;

/// <summary>
/// Raises PropertyChanged only when a handler is attached. It fires on every assignment, including
/// one that repeats the current value.
/// </summary>
public void OnPropertyChanged(string propertyName)
{
	if (PropertyChanged != null)
	{
		PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	}
}
private string __companyTypeId;
[JsonProperty("companyTypeId", NullValueHandling = NullValueHandling.Ignore)]
public String companyTypeId
{
	get {
		return __companyTypeId;
	}
	set {
		__companyTypeId = value;
		this.OnPropertyChanged("companyTypeId");
	}
}

private string __companyTypeCode;
[JsonProperty("companyTypeCode", NullValueHandling = NullValueHandling.Ignore)]
public String companyTypeCode
{
	get {
		return __companyTypeCode;
	}
	set {
		__companyTypeCode = value;
		this.OnPropertyChanged("companyTypeCode");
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

private string __modelFileId;
[JsonProperty("modelFileId", NullValueHandling = NullValueHandling.Ignore)]
public String modelFileId
{
	get {
		return __modelFileId;
	}
	set {
		__modelFileId = value;
		this.OnPropertyChanged("modelFileId");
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
/// Returns id as the identifier the base model asks for. It is null on a fresh instance until id is
/// set or read from JSON.
/// </summary>
public override string getID(){
	return this.id;
}
}
}
