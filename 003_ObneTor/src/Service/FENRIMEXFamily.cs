/*
 * Plain data holders with no logic form a tree: a root record with four text fields and one
 * Family, the Family holds a list of FamilyType, and each FamilyType holds a name and a list of
 * Parameter entries, each with a name, a group name, a display value and a flag. Each property
 * reads and writes its own backing field directly.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace ObneTor.Service
{
	#region Class FENRIMEXFamilyJsonModel
	public class FENRIMEXFamilyJsonModel
	{
		private string m_language = "";
		private string m_version = "";
		private string m_thumbnail = "";
		private string m_success = "";
		/// <summary>
		/// Starts null, unlike the string fields that start empty, so Family must be set before
		/// FamilyTypes is read through it.
		/// </summary>
		private Family m_family;

		public string Language
		{
			get { return m_language; }
			set { m_language = value; }
		}

		public string Version
		{
			get { return m_version; }
			set { m_version = value; }
		}

		public string Thumbnail
		{
			get { return m_thumbnail; }
			set { m_thumbnail = value; }
		}

		public string Success
		{
			get { return m_success; }
			set { m_success = value; }
		}

		public Family Family
		{
			get { return m_family; }
			set { m_family = value; }
		}
	} 
	#endregion
	#region Class Family
	public class Family
	{
		/// <summary>
		/// Starts as an empty list, so FamilyTypes can be enumerated on a new Family; the setter
		/// can still replace it with null.
		/// </summary>
		private List<FamilyType> m_familyTypes = new List<FamilyType>();
		
		public List<FamilyType> FamilyTypes
		{
			get { return m_familyTypes; }
			set { m_familyTypes = value; }
		}
	}
	#endregion
	#region Class FamilyType
	public class FamilyType
	{
		private string m_name = "";
		/// <summary>
		/// Starts null, unlike FamilyTypes, so Parameters stays null until it is assigned.
		/// </summary>
		private List<Parameter> m_Parameters;
		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public List<Parameter> Parameters
		{
			get { return m_Parameters; }
			set { m_Parameters = value; }
		}
	}
	#endregion
	#region Class Parameter
	public class Parameter
	{
		private string m_name;
		private string m_groupName;
		private string m_displayValue;
		private bool m_hasValue;

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		public string GroupName
		{
			get { return m_groupName; }
			set { m_groupName = value; }
		}

		public string DisplayValue
		{
			get { return m_displayValue; }
			set { m_displayValue = value; }
		}

		public bool HasValue
		{
			get { return m_hasValue; }
			set { m_hasValue = value; }
		}
	} 
	#endregion
}
