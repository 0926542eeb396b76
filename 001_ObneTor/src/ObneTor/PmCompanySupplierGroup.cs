/*
 * Holds one company supplier group record for JSON exchange through Newtonsoft: string ids, a
 * name, an optional count and a creation date. Unlike the other model classes here, it serializes
 * count and createDate directly as nullable values, without a public non-nullable wrapper. Each
 * setter raises PropertyChanged with the property's own name.
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;

namespace ObneTor
{
public class PmCompanySupplierGroup: SyvitixModel, INotifyPropertyChanged
{
public event PropertyChangedEventHandler PropertyChanged;

public void OnPropertyChanged(string propertyName)
{
	if (PropertyChanged != null)
	{
		PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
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

/// <summary>
/// count stays null until set, and while null it is omitted from the JSON. Callers must handle null
/// themselves, since no default is substituted.
/// </summary>
private Int32? __count;
[JsonProperty("count", NullValueHandling = NullValueHandling.Ignore)]
public Int32?  count
{
	get {
		return __count;
	}
	set {
		__count = value;
		this.OnPropertyChanged("count");
	}
}

/// <summary>
/// createDate is private and has no public wrapper, so outside code cannot read or set it.
/// Newtonsoft still reads and writes it through JsonProperty.
/// </summary>
private DateTime? __createDate;
[JsonProperty("createDate", NullValueHandling = NullValueHandling.Ignore)]
private DateTime?  createDate
{
	get {
		return __createDate;
	}
	set {
		__createDate = value;
		this.OnPropertyChanged("createDate");
	}
}
/// <summary>
/// Supplies id to the base model as this record's identifier.
/// </summary>
public override string getID(){
	return this.id;
}
}
}
