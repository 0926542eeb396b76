/*
 * Carries one company record for Json.NET serialization and for change-notifying binding. String
 * and object members map straight to their JSON keys. Each numeric or date member is split in two:
 * a public non-nullable property marked JsonIgnore, and a private nullable one that Json.NET
 * actually reads and writes. An absent value therefore reads as 0 or default(DateTime) and stays
 * out of the output. Every setter stores its value and then raises PropertyChanged, and for the
 * split members the event carries the private underscore-prefixed name.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;

namespace ObneTor
{
	public class PmCompany : SyvitixModel, INotifyPropertyChanged
	{
		/// <summary>
		/// Double-underscore fields hold the string and object values, and each one is read and
		/// written through the property of the same name.
		/// </summary>
		private string __name;
		private string __code;
		private string __corporation;
		private string __logo;
		private string __logo1;
		private string __logo2;
		private string __logoImg;
		private string __lisence;
		private string __taxCertificate;
		private string __institutionCode;
		private string __unifiedCertificate;
		private string __logoBrand;
		private string __typeId;
		private string __username;
		private string __password;
		/// <summary>
		/// Triple-underscore fields back the private nullable properties. Null here means no value
		/// has arrived yet: the public setters only pass non-null values, and Json.NET skips JSON
		/// nulls under NullValueHandling.Ignore.
		/// </summary>
		private double? ___status;
		private DateTime? ___createDate;
		private DateTime? ___updateDate;
		private double? ___fansCount;
		private string __nickName;
		private string __phoneNumber;
		private string __location;
		private string __registeredlocation;
		private string __districtCode;
		private string __jobTitle;
		private string __Tel;
		private string __fax;
		private string __postCode;
		private string __website;
		private string __field;
		private string __intro;
		private string __socialCreditCode;
		/// <summary>
		/// Typed as object, so it holds whatever Json.NET builds from the incoming token.
		/// </summary>
		private object __productList;
		private double? ___modelFileCount;
		private string __modelFileType;
		private double? ___verified;
		private string __source;
		private double? ___sampleSack;
		private DateTime? ___sampleSackDate;
		private string __reviewDes;
		private double? ___companyViewType;
		private double? ___enableTailor;
		private double? ___enablePubTailor;
		private string __tailorUrl;
		private string __tailorLogo;
		private string __tailorLoginLogo;
		private double? ___autoApprove;
		private double? ___hidden;
		private double? ___modelFileCode;
		private string __id;
		private string __createById;
		private string __updateById;
		private string __approvedById;
		private string __provinceId;
		private string __theme;
		private string __shortName;
		/// <summary>
		/// Raised after every assignment, even when the new value equals the old one, because no
		/// setter compares values.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Public, so outside code can raise a notification under any name. The null check skips
		/// the call when nothing has subscribed.
		/// </summary>
		public void OnPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		/// <summary>
		/// 公司名称
		/// </summary>
		[JsonProperty("name", NullValueHandling = NullValueHandling.Ignore)]
		public string name
		{
			get
			{
				return this.__name;
			}
			set
			{
				// Stored without validation or trimming; a null name is left out of serialized
				// JSON rather than written as null.
				this.__name = value;
				OnPropertyChanged("name");
			}
		}

		/// <summary>
		/// 注册码
		/// </summary>
		[JsonProperty("code", NullValueHandling = NullValueHandling.Ignore)]
		public string code
		{
			get
			{
				return this.__code;
			}
			set
			{
				this.__code = value;
				OnPropertyChanged("code");
			}
		}

		/// <summary>
		/// 法人代表
		/// </summary>
		[JsonProperty("corporation", NullValueHandling = NullValueHandling.Ignore)]
		public string corporation
		{
			get
			{
				return this.__corporation;
			}
			set
			{
				this.__corporation = value;
				OnPropertyChanged("corporation");
			}
		}

		/// <summary>
		/// logo
		/// </summary>
		[JsonProperty("logo", NullValueHandling = NullValueHandling.Ignore)]
		public string logo
		{
			get
			{
				return this.__logo;
			}
			set
			{
				this.__logo = value;
				OnPropertyChanged("logo");
			}
		}

		/// <summary>
		/// logo1
		/// </summary>
		[JsonProperty("logo1", NullValueHandling = NullValueHandling.Ignore)]
		public string logo1
		{
			get
			{
				return this.__logo1;
			}
			set
			{
				this.__logo1 = value;
				OnPropertyChanged("logo1");
			}
		}

		/// <summary>
		/// logo2
		/// </summary>
		[JsonProperty("logo2", NullValueHandling = NullValueHandling.Ignore)]
		public string logo2
		{
			get
			{
				return this.__logo2;
			}
			set
			{
				this.__logo2 = value;
				OnPropertyChanged("logo2");
			}
		}

		/// <summary>
		/// logoImg
		/// </summary>
		[JsonProperty("logoImg", NullValueHandling = NullValueHandling.Ignore)]
		public string logoImg
		{
			get
			{
				return this.__logoImg;
			}
			set
			{
				this.__logoImg = value;
				OnPropertyChanged("logoImg");
			}
		}

		/// <summary>
		/// 营业执照
		/// </summary>
		[JsonProperty("lisence", NullValueHandling = NullValueHandling.Ignore)]
		public string lisence
		{
			get
			{
				return this.__lisence;
			}
			set
			{
				// The JSON key uses the same spelling, lisence. Renaming the property alone keeps
				// the wire name, but editing the attribute string changes which key is read and
				// written.
				this.__lisence = value;
				OnPropertyChanged("lisence");
			}
		}

		/// <summary>
		/// 税务登记证
		/// </summary>
		[JsonProperty("taxCertificate", NullValueHandling = NullValueHandling.Ignore)]
		public string taxCertificate
		{
			get
			{
				return this.__taxCertificate;
			}
			set
			{
				this.__taxCertificate = value;
				OnPropertyChanged("taxCertificate");
			}
		}

		/// <summary>
		/// 组织机构代码证
		/// </summary>
		[JsonProperty("institutionCode", NullValueHandling = NullValueHandling.Ignore)]
		public string institutionCode
		{
			get
			{
				return this.__institutionCode;
			}
			set
			{
				this.__institutionCode = value;
				OnPropertyChanged("institutionCode");
			}
		}

		/// <summary>
		/// 统一社会信用代码证
		/// </summary>
		[JsonProperty("unifiedCertificate", NullValueHandling = NullValueHandling.Ignore)]
		public string unifiedCertificate
		{
			get
			{
				return this.__unifiedCertificate;
			}
			set
			{
				this.__unifiedCertificate = value;
				OnPropertyChanged("unifiedCertificate");
			}
		}

		/// <summary>
		/// 品牌商标
		/// </summary>
		[JsonProperty("logoBrand", NullValueHandling = NullValueHandling.Ignore)]
		public string logoBrand
		{
			get
			{
				return this.__logoBrand;
			}
			set
			{
				this.__logoBrand = value;
				OnPropertyChanged("logoBrand");
			}
		}

		/// <summary>
		/// 类型
		/// </summary>
		[JsonProperty("typeId", NullValueHandling = NullValueHandling.Ignore)]
		public string typeId
		{
			get
			{
				return this.__typeId;
			}
			set
			{
				this.__typeId = value;
				OnPropertyChanged("typeId");
			}
		}

		/// <summary>
		/// 登录名（后台管理员）(不能修改)
		/// </summary>
		[JsonProperty("username", NullValueHandling = NullValueHandling.Ignore)]
		public string username
		{
			get
			{
				return this.__username;
			}
			set
			{
				this.__username = value;
				OnPropertyChanged("username");
			}
		}

		/// <summary>
		/// 密码
		/// </summary>
		[JsonProperty("password", NullValueHandling = NullValueHandling.Ignore)]
		public string password
		{
			get
			{
				return this.__password;
			}
			set
			{
				this.__password = value;
				OnPropertyChanged("password");
			}
		}

		/// <summary>
		/// 状态 1:待审核 2:审核通过（正常） 3：审核失败
		/// </summary>
		[JsonIgnore]
		public double status
		{
			// An absent status reads as 0, which is none of the listed codes 1, 2 or 3. Through
			// this property, callers cannot tell a missing status from an explicit 0.
			get
			{
				return this._status ?? 0;
			}
			set
			{
				// Assigning here makes _status non-null, so from then on the value is serialized,
				// even when it is 0. The notification comes from the private setter, not from
				// here.
				this._status = value;
			}
		}

		/// <summary>
		/// 状态 1:待审核 2:审核通过（正常） 3：审核失败
		/// </summary>
		[JsonProperty("status", NullValueHandling = NullValueHandling.Ignore)]
		private double? _status
		{
			get
			{
				// JsonProperty on a private property is enough for Json.NET to read and write it,
				// which is how the ignored public status still round-trips.
				return this.___status;
			}
			set
			{
				this.___status = value;
				// The event names _status, not status, so a listener matching on the public name
				// sees no match for this change.
				OnPropertyChanged("_status");
			}
		}

		/// <summary>
		/// 创建时间
		/// </summary>
		[JsonIgnore]
		public DateTime createDate
		{
			get
			{
				// A missing date comes back as default(DateTime), which is DateTime.MinValue. That
				// is a real value that sorts before any assigned date, rather than an error.
				return this._createDate ?? default(DateTime);
			}
			set
			{
				// The value is wrapped into DateTime? unchanged; its Kind is not converted here.
				this._createDate = value;
			}
		}

		/// <summary>
		/// 创建时间
		/// </summary>
		[JsonProperty("createDate", NullValueHandling = NullValueHandling.Ignore)]
		private DateTime? _createDate
		{
			get
			{
				return this.___createDate;
			}
			set
			{
				this.___createDate = value;
				// Notifies under _createDate, matching the private property rather than
				// createDate.
				OnPropertyChanged("_createDate");
			}
		}

		/// <summary>
		/// 修改时间
		/// </summary>
		[JsonIgnore]
		public DateTime updateDate
		{
			get
			{
				// Same fallback as createDate: with nothing stored, this returns
				// default(DateTime).
				return this._updateDate ?? default(DateTime);
			}
			set
			{
				this._updateDate = value;
			}
		}

		/// <summary>
		/// 修改时间
		/// </summary>
		[JsonProperty("updateDate", NullValueHandling = NullValueHandling.Ignore)]
		private DateTime? _updateDate
		{
			get
			{
				return this.___updateDate;
			}
			set
			{
				this.___updateDate = value;
				OnPropertyChanged("_updateDate");
			}
		}

		/// <summary>
		/// 粉丝数
		/// </summary>
		[JsonIgnore]
		public double fansCount
		{
			get
			{
				// Kept as a double, so JSON integers and fractional numbers both deserialize; an
				// absent count reads as 0.
				return this._fansCount ?? 0;
			}
			set
			{
				this._fansCount = value;
			}
		}

		/// <summary>
		/// 粉丝数
		/// </summary>
		[JsonProperty("fansCount", NullValueHandling = NullValueHandling.Ignore)]
		private double? _fansCount
		{
			get
			{
				return this.___fansCount;
			}
			set
			{
				this.___fansCount = value;
				// As with the other split members, listeners see _fansCount rather than fansCount.
				OnPropertyChanged("_fansCount");
			}
		}

		/// <summary>
		/// 昵称
		/// </summary>
		[JsonProperty("nickName", NullValueHandling = NullValueHandling.Ignore)]
		public string nickName
		{
			get
			{
				return this.__nickName;
			}
			set
			{
				this.__nickName = value;
				OnPropertyChanged("nickName");
			}
		}

		/// <summary>
		/// 联系人电话
		/// </summary>
		[JsonProperty("phoneNumber", NullValueHandling = NullValueHandling.Ignore)]
		public string phoneNumber
		{
			get
			{
				return this.__phoneNumber;
			}
			set
			{
				this.__phoneNumber = value;
				OnPropertyChanged("phoneNumber");
			}
		}

		/// <summary>
		/// 公司所在地
		/// </summary>
		[JsonProperty("location", NullValueHandling = NullValueHandling.Ignore)]
		public string location
		{
			get
			{
				return this.__location;
			}
			set
			{
				this.__location = value;
				OnPropertyChanged("location");
			}
		}

		/// <summary>
		/// 公司登记地址
		/// </summary>
		[JsonProperty("registeredlocation", NullValueHandling = NullValueHandling.Ignore)]
		public string registeredlocation
		{
			get
			{
				return this.__registeredlocation;
			}
			set
			{
				this.__registeredlocation = value;
				OnPropertyChanged("registeredlocation");
			}
		}

		/// <summary>
		/// 所在区域id
		/// </summary>
		[JsonProperty("districtCode", NullValueHandling = NullValueHandling.Ignore)]
		public string districtCode
		{
			get
			{
				return this.__districtCode;
			}
			set
			{
				// Stored as a string, so codes with leading zeros are kept exactly as given.
				this.__districtCode = value;
				OnPropertyChanged("districtCode");
			}
		}

		/// <summary>
		/// 职务
		/// </summary>
		[JsonProperty("jobTitle", NullValueHandling = NullValueHandling.Ignore)]
		public string jobTitle
		{
			get
			{
				return this.__jobTitle;
			}
			set
			{
				this.__jobTitle = value;
				OnPropertyChanged("jobTitle");
			}
		}

		/// <summary>
		/// 企业电话
		/// </summary>
		[JsonProperty("Tel", NullValueHandling = NullValueHandling.Ignore)]
		public string Tel
		{
			get
			{
				return this.__Tel;
			}
			set
			{
				// Serialized under the capitalized key Tel. When reading, Json.NET also matches
				// other casings if no exact match exists.
				this.__Tel = value;
				OnPropertyChanged("Tel");
			}
		}

		/// <summary>
		/// 传真
		/// </summary>
		[JsonProperty("fax", NullValueHandling = NullValueHandling.Ignore)]
		public string fax
		{
			get
			{
				return this.__fax;
			}
			set
			{
				this.__fax = value;
				OnPropertyChanged("fax");
			}
		}

		/// <summary>
		/// 邮政编码
		/// </summary>
		[JsonProperty("postCode", NullValueHandling = NullValueHandling.Ignore)]
		public string postCode
		{
			get
			{
				return this.__postCode;
			}
			set
			{
				this.__postCode = value;
				OnPropertyChanged("postCode");
			}
		}

		/// <summary>
		/// 公司网址
		/// </summary>
		[JsonProperty("website", NullValueHandling = NullValueHandling.Ignore)]
		public string website
		{
			get
			{
				return this.__website;
			}
			set
			{
				this.__website = value;
				OnPropertyChanged("website");
			}
		}

		/// <summary>
		/// 擅长领域
		/// </summary>
		[JsonProperty("field", NullValueHandling = NullValueHandling.Ignore)]
		public string @field
		{
			get
			{
				return this.__field;
			}
			set
			{
				// The @ makes field usable as an identifier in the source; the JSON key and the
				// notification name are plain field.
				this.__field = value;
				OnPropertyChanged("field");
			}
		}

		/// <summary>
		/// 公司介绍
		/// </summary>
		[JsonProperty("intro", NullValueHandling = NullValueHandling.Ignore)]
		public string intro
		{
			get
			{
				return this.__intro;
			}
			set
			{
				this.__intro = value;
				OnPropertyChanged("intro");
			}
		}

		/// <summary>
		/// 证件代码
		/// </summary>
		[JsonProperty("socialCreditCode", NullValueHandling = NullValueHandling.Ignore)]
		public string socialCreditCode
		{
			get
			{
				return this.__socialCreditCode;
			}
			set
			{
				this.__socialCreditCode = value;
				OnPropertyChanged("socialCreditCode");
			}
		}

		/// <summary>
		/// 已认证品牌id列表
		/// </summary>
		[JsonProperty("productList", NullValueHandling = NullValueHandling.Ignore)]
		public object productList
		{
			get
			{
				// A JSON array arrives here as a JArray and an object as a JObject, so callers
				// must inspect or cast the value before use.
				return this.__productList;
			}
			set
			{
				this.__productList = value;
				OnPropertyChanged("productList");
			}
		}

		/// <summary>
		/// 公司模型数量
		/// </summary>
		[JsonIgnore]
		public double modelFileCount
		{
			get
			{
				// Returns 0 for both an absent count and an explicit zero; only _modelFileCount
				// shows the difference.
				return this._modelFileCount ?? 0;
			}
			set
			{
				this._modelFileCount = value;
			}
		}

		/// <summary>
		/// 公司模型数量
		/// </summary>
		[JsonProperty("modelFileCount", NullValueHandling = NullValueHandling.Ignore)]
		private double? _modelFileCount
		{
			get
			{
				return this.___modelFileCount;
			}
			set
			{
				this.___modelFileCount = value;
				OnPropertyChanged("_modelFileCount");
			}
		}

		/// <summary>
		/// 公司模型类型
		/// </summary>
		[JsonProperty("modelFileType", NullValueHandling = NullValueHandling.Ignore)]
		public string modelFileType
		{
			get
			{
				return this.__modelFileType;
			}
			set
			{
				this.__modelFileType = value;
				OnPropertyChanged("modelFileType");
			}
		}

		/// <summary>
		/// Follows the same split as status: an absent value reads as 0, and only the private
		/// _verified is serialized.
		/// </summary>
		[JsonIgnore]
		public double verified
		{
			get
			{
				return this._verified ?? 0;
			}
			set
			{
				this._verified = value;
			}
		}

		[JsonProperty("verified", NullValueHandling = NullValueHandling.Ignore)]
		private double? _verified
		{
			get
			{
				return this.___verified;
			}
			set
			{
				this.___verified = value;
				// Notifies under _verified, the private name.
				OnPropertyChanged("_verified");
			}
		}

		/// <summary>
		/// 来源站点码
		/// </summary>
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
				// Kept as a string with no check of its content.
				OnPropertyChanged("source");
			}
		}

		/// <summary>
		/// 是否申请过官方样片
		/// </summary>
		[JsonIgnore]
		public double sampleSack
		{
			get
			{
				// A flag held as a double, which reads as 0 when nothing has been received.
				return this._sampleSack ?? 0;
			}
			set
			{
				this._sampleSack = value;
			}
		}

		/// <summary>
		/// 是否申请过官方样片
		/// </summary>
		[JsonProperty("sampleSack", NullValueHandling = NullValueHandling.Ignore)]
		private double? _sampleSack
		{
			get
			{
				return this.___sampleSack;
			}
			set
			{
				this.___sampleSack = value;
				OnPropertyChanged("_sampleSack");
			}
		}

		/// <summary>
		/// 申请官方样片时间戳
		/// </summary>
		[JsonIgnore]
		public System.DateTime sampleSackDate
		{
			get
			{
				// Returns default(DateTime) when no timestamp has been stored, even if sampleSack
				// is non-zero; the two values are not checked against each other.
				return this._sampleSackDate ?? default(System.DateTime);
			}
			set
			{
				this._sampleSackDate = value;
			}
		}

		/// <summary>
		/// 申请官方样片时间戳
		/// </summary>
		[JsonProperty("sampleSackDate", NullValueHandling = NullValueHandling.Ignore)]
		private System.DateTime? _sampleSackDate
		{
			get
			{
				return this.___sampleSackDate;
			}
			set
			{
				this.___sampleSackDate = value;
				OnPropertyChanged("_sampleSackDate");
			}
		}

		/// <summary>
		/// 审核未通过原因
		/// </summary>
		[JsonProperty("reviewDes", NullValueHandling = NullValueHandling.Ignore)]
		public string reviewDes
		{
			get
			{
				return this.__reviewDes;
			}
			set
			{
				this.__reviewDes = value;
				OnPropertyChanged("reviewDes");
			}
		}

		/// <summary>
		/// 公司门户显示名称;0企业名称;1企业简称
		/// </summary>
		[JsonIgnore]
		public double companyViewType
		{
			get
			{
				// With nothing stored this returns 0, which the mapping above pairs with the full
				// company name rather than the short name.
				return this._companyViewType ?? 0;
			}
			set
			{
				this._companyViewType = value;
			}
		}

		/// <summary>
		/// 公司门户显示名称;0企业名称;1企业简称
		/// </summary>
		[JsonProperty("companyViewType", NullValueHandling = NullValueHandling.Ignore)]
		private double? _companyViewType
		{
			get
			{
				return this.___companyViewType;
			}
			set
			{
				this.___companyViewType = value;
				OnPropertyChanged("_companyViewType");
			}
		}

		/// <summary>
		/// 是否开启定制功能
		/// </summary>
		[JsonIgnore]
		public double enableTailor
		{
			get
			{
				// A double used as a switch; an absent value reads as 0.
				return this._enableTailor ?? 0;
			}
			set
			{
				this._enableTailor = value;
			}
		}

		/// <summary>
		/// 是否开启定制功能
		/// </summary>
		[JsonProperty("enableTailor", NullValueHandling = NullValueHandling.Ignore)]
		private double? _enableTailor
		{
			get
			{
				return this.___enableTailor;
			}
			set
			{
				this.___enableTailor = value;
				OnPropertyChanged("_enableTailor");
			}
		}

		/// <summary>
		/// 是否开启公共定制区
		/// </summary>
		[JsonIgnore]
		public double enablePubTailor
		{
			get
			{
				// Independent of enableTailor: each is stored and serialized on its own, with no
				// check between them.
				return this._enablePubTailor ?? 0;
			}
			set
			{
				this._enablePubTailor = value;
			}
		}

		/// <summary>
		/// 是否开启公共定制区
		/// </summary>
		[JsonProperty("enablePubTailor", NullValueHandling = NullValueHandling.Ignore)]
		private double? _enablePubTailor
		{
			get
			{
				return this.___enablePubTailor;
			}
			set
			{
				this.___enablePubTailor = value;
				OnPropertyChanged("_enablePubTailor");
			}
		}

		/// <summary>
		/// 定制页面首页
		/// </summary>
		[JsonProperty("tailorUrl", NullValueHandling = NullValueHandling.Ignore)]
		public string tailorUrl
		{
			get
			{
				return this.__tailorUrl;
			}
			set
			{
				this.__tailorUrl = value;
				// Stored as given, with no URL parsing or validation.
				OnPropertyChanged("tailorUrl");
			}
		}

		/// <summary>
		/// 定制页面logo
		/// </summary>
		[JsonProperty("tailorLogo", NullValueHandling = NullValueHandling.Ignore)]
		public string tailorLogo
		{
			get
			{
				return this.__tailorLogo;
			}
			set
			{
				this.__tailorLogo = value;
				OnPropertyChanged("tailorLogo");
			}
		}

		/// <summary>
		/// 定制页面登录页logo
		/// </summary>
		[JsonProperty("tailorLoginLogo", NullValueHandling = NullValueHandling.Ignore)]
		public string tailorLoginLogo
		{
			get
			{
				return this.__tailorLoginLogo;
			}
			set
			{
				this.__tailorLoginLogo = value;
				OnPropertyChanged("tailorLoginLogo");
			}
		}

		/// <summary>
		/// 自动审核
		/// </summary>
		[JsonIgnore]
		public double autoApprove
		{
			get
			{
				// Reads as 0 when the JSON carried no autoApprove key or carried null.
				return this._autoApprove ?? 0;
			}
			set
			{
				this._autoApprove = value;
			}
		}

		/// <summary>
		/// 自动审核
		/// </summary>
		[JsonProperty("autoApprove", NullValueHandling = NullValueHandling.Ignore)]
		private double? _autoApprove
		{
			get
			{
				return this.___autoApprove;
			}
			set
			{
				this.___autoApprove = value;
				OnPropertyChanged("_autoApprove");
			}
		}

		/// <summary>
		/// 是否隐藏公司
		/// </summary>
		[JsonIgnore]
		public double hidden
		{
			get
			{
				// An absent flag reads as 0, the same as an explicit 0.
				return this._hidden ?? 0;
			}
			set
			{
				this._hidden = value;
			}
		}

		/// <summary>
		/// 是否隐藏公司
		/// </summary>
		[JsonProperty("hidden", NullValueHandling = NullValueHandling.Ignore)]
		private double? _hidden
		{
			get
			{
				return this.___hidden;
			}
			set
			{
				this.___hidden = value;
				OnPropertyChanged("_hidden");
			}
		}

		/// <summary>
		/// 模型标识码
		/// </summary>
		[JsonIgnore]
		public double modelFileCode
		{
			get
			{
				// A double holds whole numbers exactly only up to 2^53, so a larger code would be
				// rounded when stored here.
				return this._modelFileCode ?? 0;
			}
			set
			{
				this._modelFileCode = value;
			}
		}

		/// <summary>
		/// 模型标识码
		/// </summary>
		[JsonProperty("modelFileCode", NullValueHandling = NullValueHandling.Ignore)]
		private double? _modelFileCode
		{
			get
			{
				return this.___modelFileCode;
			}
			set
			{
				this.___modelFileCode = value;
				OnPropertyChanged("_modelFileCode");
			}
		}

		/// <summary>
		/// 主键(业务表)
		/// </summary>
		[JsonProperty("id", NullValueHandling = NullValueHandling.Ignore)]
		public string id
		{
			get
			{
				return this.__id;
			}
			set
			{
				// Setting id changes what getID returns; a null id is left out of serialized JSON.
				this.__id = value;
				OnPropertyChanged("id");
			}
		}

		/// <summary>
		/// 创建人(业务表)
		/// </summary>
		[JsonProperty("createById", NullValueHandling = NullValueHandling.Ignore)]
		public string createById
		{
			get
			{
				return this.__createById;
			}
			set
			{
				this.__createById = value;
				// Stored as a plain id string; no lookup of the referenced record happens here.
				OnPropertyChanged("createById");
			}
		}

		/// <summary>
		/// 修改人(业务表)
		/// </summary>
		[JsonProperty("updateById", NullValueHandling = NullValueHandling.Ignore)]
		public string updateById
		{
			get
			{
				return this.__updateById;
			}
			set
			{
				this.__updateById = value;
				OnPropertyChanged("updateById");
			}
		}

		/// <summary>
		/// 审核人(业务表)
		/// </summary>
		[JsonProperty("approvedById", NullValueHandling = NullValueHandling.Ignore)]
		public string approvedById
		{
			get
			{
				return this.__approvedById;
			}
			set
			{
				this.__approvedById = value;
				OnPropertyChanged("approvedById");
			}
		}

		/// <summary>
		/// 省份id(业务表)
		/// </summary>
		[JsonProperty("provinceId", NullValueHandling = NullValueHandling.Ignore)]
		public string provinceId
		{
			get
			{
				return this.__provinceId;
			}
			set
			{
				this.__provinceId = value;
				OnPropertyChanged("provinceId");
			}
		}

		/// <summary>
		/// 皮肤主题(示例：dark)
		/// </summary>
		[JsonProperty("theme", NullValueHandling = NullValueHandling.Ignore)]
		public string theme
		{
			get
			{
				return this.__theme;
			}
			set
			{
				this.__theme = value;
				// Any string is accepted here; nothing checks it against a list of known themes.
				OnPropertyChanged("theme");
			}
		}

		/// <summary>
		/// 简称(业务表)
		/// </summary>
		[JsonProperty("shortName", NullValueHandling = NullValueHandling.Ignore)]
		public string shortName
		{
			get
			{
				return this.__shortName;
			}
			set
			{
				this.__shortName = value;
				// Kept separately from name; neither one is derived from the other.
				OnPropertyChanged("shortName");
			}
		}
		/// <summary>
		/// Returns id directly, so the result is null until an id is set or deserialized.
		/// </summary>
		public override string getID()
		{
			return id;
		}
	}
}
