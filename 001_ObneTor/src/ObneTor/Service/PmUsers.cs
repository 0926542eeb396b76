using System.Threading.Tasks;
using ObneTor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
namespace ObneTor.Service
{
    /// <summary>
    /// A hierarchy of classes containing services.
    /// </summary>
    public class PmUsers : CRUDInterface<PmUser>
    {
        /// <summary>
        /// Find a related item by id for accessTokens
        ///
        /// Returns a <see cref="AccessToken"/>
        /// <summary>
        /// <param name="id">
        /// User id
        /// </param>
        /// <param name="fk">
        /// Foreign key for accessTokens
        /// </param>
        public static async Task<AccessToken> findByIdAccessTokens(string id, string fk)
        {
            // The ":id" and ":fk" placeholders are filled by plain string replacement, so the
            // values are inserted into the path exactly as given and are not escaped here.
            string  _url = "PmUsers/:id/accessTokens/:fk";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            // Replacing ":id" first matters only if an id itself contains ":fk"; in that case the
            // second Replace would also rewrite text inside the id.
            return await Gateway.PerformRequest<AccessToken>(_url.Replace(":id", id).Replace(":fk", fk), _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Delete a related item by id for accessTokens
        /// <summary>
        /// <param name="id">
        /// User id
        /// </param>
        /// <param name="fk">
        /// Foreign key for accessTokens
        /// </param>
        public static async Task destroyByIdAccessTokens(string id,string fk)
        {
            // DELETE is sent with an empty body; the response is read as a string and then
            // discarded, so a success is reported only by the call not throwing.
            string  _url = "PmUsers/:id/accessTokens/:fk";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            await Gateway.PerformRequest<string>(_url.Replace(":id", id).Replace(":fk", fk), _body, "DELETE", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Update a related item by id for accessTokens
        ///
        /// Returns a <see cref="AccessToken"/>
        /// <summary>
        /// <param name="id">
        /// User id
        /// </param>
        /// <param name="fk">
        /// Foreign key for accessTokens
        /// </param>
        /// <param name="data">
        /// An object of model property name/value pairs
        /// </param>
        public static async Task<AccessToken> updateByIdAccessTokens(AccessToken data,string id,string fk)
        {
            // The whole AccessToken is serialized as the PUT body, so every property that the
            // serializer writes replaces the stored value on the server.
            string  _url = "PmUsers/:id/accessTokens/:fk";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _body = JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<AccessToken>(_url.Replace(":id", id).Replace(":fk", fk), _body, "PUT", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches belongsTo relation company.
        ///
        /// Returns a <see cref="PmCompany"/>
        /// <summary>
        /// <param name="id">
        /// PmUser id
        /// </param>
        /// <param name="refresh">
        /// 
        /// </param>
        public static async Task<PmCompany> getCompany(string id, bool refresh = false)
        {
            string  _url = "PmUsers/:id/company";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            // Here refresh is always sent, as "True" or "False", because bool.ToString()
            // capitalizes; the getFor* lookups further down send it only when it is true.
            _queryStrings.Add("refresh", refresh.ToString());
            return await Gateway.PerformRequest<PmCompany>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Find a related item by id for containers
        ///
        /// Returns a <see cref="Container"/>
        /// <summary>
        /// <param name="id">
        /// User id
        /// </param>
        /// <param name="fk">
        /// Foreign key for containers
        /// </param>
        public static async Task<Container> findByIdContainers(string id, string fk)
        {
            string  _url = "PmUsers/:id/containers/:fk";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            return await Gateway.PerformRequest<Container>(_url.Replace(":id", id).Replace(":fk", fk), _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Delete a related item by id for containers
        /// <summary>
        /// <param name="id">
        /// User id
        /// </param>
        /// <param name="fk">
        /// Foreign key for containers
        /// </param>
        public static async Task destroyByIdContainers(string id,string fk)
        {
            string  _url = "PmUsers/:id/containers/:fk";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            await Gateway.PerformRequest<string>(_url.Replace(":id", id).Replace(":fk", fk), _body, "DELETE", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Update a related item by id for containers
        ///
        /// Returns a <see cref="Container"/>
        /// <summary>
        /// <param name="id">
        /// User id
        /// </param>
        /// <param name="fk">
        /// Foreign key for containers
        /// </param>
        /// <param name="data">
        /// An object of model property name/value pairs
        /// </param>
        public static async Task<Container> updateByIdContainers(Container data,string id,string fk)
        {
            string  _url = "PmUsers/:id/containers/:fk";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _body = JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<Container>(_url.Replace(":id", id).Replace(":fk", fk), _body, "PUT", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Find a related item by id for folders
        ///
        /// Returns a <see cref="PmUserFolder"/>
        /// <summary>
        /// <param name="id">
        /// User id
        /// </param>
        /// <param name="fk">
        /// Foreign key for folders
        /// </param>
        public static async Task<PmUserFolder> findByIdFolders(string id, string fk)
        {
            string  _url = "PmUsers/:id/folders/:fk";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            return await Gateway.PerformRequest<PmUserFolder>(_url.Replace(":id", id).Replace(":fk", fk), _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Delete a related item by id for folders
        /// <summary>
        /// <param name="id">
        /// User id
        /// </param>
        /// <param name="fk">
        /// Foreign key for folders
        /// </param>
        public static async Task destroyByIdFolders(string id,string fk)
        {
            string  _url = "PmUsers/:id/folders/:fk";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            await Gateway.PerformRequest<string>(_url.Replace(":id", id).Replace(":fk", fk), _body, "DELETE", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Update a related item by id for folders
        ///
        /// Returns a <see cref="PmUserFolder"/>
        /// <summary>
        /// <param name="id">
        /// User id
        /// </param>
        /// <param name="fk">
        /// Foreign key for folders
        /// </param>
        /// <param name="data">
        /// An object of model property name/value pairs
        /// </param>
        public static async Task<PmUserFolder> updateByIdFolders(PmUserFolder data,string id,string fk)
        {
            string  _url = "PmUsers/:id/folders/:fk";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _body = JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmUserFolder>(_url.Replace(":id", id).Replace(":fk", fk), _body, "PUT", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Queries accessTokens of PmUser.
        ///
        /// Returns a collection of <code>AccessToken</code>
        /// <summary>
        /// <param name="id">
        /// PmUser id
        /// </param>
        /// <param name="filter">
        /// 
        /// </param>
        public static async Task<IList<AccessToken>> getAccessTokens(string id, string filter = null)
        {
            // Query parameters such as filter travel in the headers dictionary rather than in the
            // URL; Gateway decides how they reach the server.
            string  _url = "PmUsers/:id/accessTokens";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            // A null filter is still added as a key with a null value; Gateway must cope with null
            // entries.
            _queryStrings.Add("filter", filter == null ? null : filter.ToString());
            // The array that comes back is returned directly as IList<AccessToken>, so callers get
            // a fixed-size list that they cannot add to.
            return await Gateway.PerformRequest<AccessToken[]>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Creates a new instance in accessTokens of this model.
        ///
        /// Returns a <see cref="AccessToken"/>
        /// <summary>
        /// <param name="id">
        /// PmUser id
        /// </param>
        /// <param name="data">
        /// An object of model property name/value pairs
        /// </param>
        public static async Task<AccessToken> createAccessTokens(AccessToken data, string id)
        {
            string  _url = "PmUsers/:id/accessTokens";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _body = JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<AccessToken>(_url.Replace(":id", id), _body, "POST", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Deletes all accessTokens of this model.
        /// <summary>
        /// <param name="id">
        /// PmUser id
        /// </param>
        public static async Task deleteAccessTokens(string id)
        {
            string  _url = "PmUsers/:id/accessTokens";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            await Gateway.PerformRequest<string>(_url.Replace(":id", id), _body, "DELETE", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Counts accessTokens of PmUser.
        ///
        /// Returns a <see cref="double"/>
        /// <summary>
        /// <param name="id">
        /// PmUser id
        /// </param>
        /// <param name="where">
        /// Criteria to match model instances
        /// </param>
        public static async Task<double> countAccessTokens(string id, string where = null)
        {
            // The literal "/count" segment follows ":id", so an id that ends in a partial
            // placeholder cannot merge with it; the id is only substituted into ":id".
            string  _url = "PmUsers/:id/accessTokens/count";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            _queryStrings.Add("where", where == null ? null : where.ToString());
            // The count reply is expected to be an object whose first property holds the number,
            // e.g. {"count": 3} gives 3.0. An empty object makes First null and throws a
            // NullReferenceException.
            return JObject.Parse((await Gateway.PerformRequest<object>(_url, _body, "GET", _queryStrings).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
        }
        /// <summary>
        /// Queries containers of PmUser.
        ///
        /// Returns a collection of <code>Container</code>
        /// <summary>
        /// <param name="id">
        /// PmUser id
        /// </param>
        /// <param name="filter">
        /// 
        /// </param>
        public static async Task<IList<Container>> getContainers(string id, string filter = null)
        {
            string  _url = "PmUsers/:id/containers";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            _queryStrings.Add("filter", filter == null ? null : filter.ToString());
            return await Gateway.PerformRequest<Container[]>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Creates a new instance in containers of this model.
        ///
        /// Returns a <see cref="Container"/>
        /// <summary>
        /// <param name="id">
        /// PmUser id
        /// </param>
        /// <param name="data">
        /// An object of model property name/value pairs
        /// </param>
        public static async Task<Container> createContainers(Container data, string id)
        {
            string  _url = "PmUsers/:id/containers";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _body = JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<Container>(_url.Replace(":id", id), _body, "POST", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Deletes all containers of this model.
        /// <summary>
        /// <param name="id">
        /// PmUser id
        /// </param>
        public static async Task deleteContainers(string id)
        {
            string  _url = "PmUsers/:id/containers";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            await Gateway.PerformRequest<string>(_url.Replace(":id", id), _body, "DELETE", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Counts containers of PmUser.
        ///
        /// Returns a <see cref="double"/>
        /// <summary>
        /// <param name="id">
        /// PmUser id
        /// </param>
        /// <param name="where">
        /// Criteria to match model instances
        /// </param>
        public static async Task<double> countContainers(string id, string where = null)
        {
            string  _url = "PmUsers/:id/containers/count";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            _queryStrings.Add("where", where == null ? null : where.ToString());
            // This parses the same single-property count object as countAccessTokens.
            return JObject.Parse((await Gateway.PerformRequest<object>(_url, _body, "GET", _queryStrings).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
        }
        /// <summary>
        /// Queries folders of PmUser.
        ///
        /// Returns a collection of <code>PmUserFolder</code>
        /// <summary>
        /// <param name="id">
        /// PmUser id
        /// </param>
        /// <param name="filter">
        /// 
        /// </param>
        public static async Task<IList<PmUserFolder>> getFolders(string id, string filter = null)
        {
            // The catch only rethrows, so exceptions pass to the caller with their stack trace
            // intact; the behaviour matches the sibling methods that have no try block.
            try
            {
                string  _url = "PmUsers/:id/folders";
                IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
                string _body = "";
                _url = _url.Replace(":id", id);
                _queryStrings.Add("filter", filter == null ? null : filter.ToString());
                return await Gateway.PerformRequest<PmUserFolder[]>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
            }
            catch (System.Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Creates a new instance in folders of this model.
        ///
        /// Returns a <see cref="PmUserFolder"/>
        /// <summary>
        /// <param name="id">
        /// PmUser id
        /// </param>
        /// <param name="data">
        /// An object of model property name/value pairs
        /// </param>
        public static async Task<PmUserFolder> createFolders(PmUserFolder data, string id)
        {
            string  _url = "PmUsers/:id/folders";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _body = JsonConvert.SerializeObject(data);
            return await Gateway.PerformRequest<PmUserFolder>(_url.Replace(":id", id), _body, "POST", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Deletes all folders of this model.
        /// <summary>
        /// <param name="id">
        /// PmUser id
        /// </param>
        public static async Task deleteFolders(string id)
        {
            string  _url = "PmUsers/:id/folders";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            await Gateway.PerformRequest<string>(_url.Replace(":id", id), _body, "DELETE", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Counts folders of PmUser.
        ///
        /// Returns a <see cref="double"/>
        /// <summary>
        /// <param name="id">
        /// PmUser id
        /// </param>
        /// <param name="where">
        /// Criteria to match model instances
        /// </param>
        public static async Task<double> countFolders(string id, string where = null)
        {
            string  _url = "PmUsers/:id/folders/count";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            _queryStrings.Add("where", where == null ? null : where.ToString());
            // This parses the same single-property count object as countAccessTokens.
            return JObject.Parse((await Gateway.PerformRequest<object>(_url, _body, "GET", _queryStrings).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();
        }
        /// <summary>
        /// Login a user with username/email and password.
        ///
        /// Returns a <see cref="JObject"/>
        /// <summary>
        /// <param name="credentials">
        /// username/password or email/password
        /// </param>
        /// <param name="include">
        /// Related objects to include in the response. See the description of return value for more details.
        /// </param>
        public static async Task<JObject> login(object credentials, string include = null)
        {
            // include=User is fixed in the URL, and the include argument is also sent through
            // headers, so the server sees both.
            string  _url = "PmUsers/login?include=User";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            // Credentials may be any object; it is serialized as given, so its property names must
            // match what the server expects, such as email or username plus password.
            _body = JsonConvert.SerializeObject(credentials);
            _queryStrings.Add("include", include == null ? null : include.ToString());
            return await Gateway.PerformRequest<JObject>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Logout a user with access token.
        /// <summary>
        public static async Task logout()
        {
            // No token is passed here, so which session ends depends on the credentials Gateway
            // attaches.
            string  _url = "PmUsers/logout";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            await Gateway.PerformRequest<string>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Confirm the user's identity.
        /// <summary>
        /// <param name="uid">
        /// User id
        /// </param>
        /// <param name="token">
        /// Confirmation token
        /// </param>
        /// <param name="redirect">
        /// Redirect url
        /// </param>
        public static async Task confirm(string uid = null, string token = null, string redirect = null)
        {
            string  _url = "PmUsers/confirm";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            // Each optional value is added even when null, so all three keys are always present.
            _queryStrings.Add("uid", uid == null ? null : uid.ToString());
            _queryStrings.Add("token", token == null ? null : token.ToString());
            _queryStrings.Add("redirect", redirect == null ? null : redirect.ToString());
            await Gateway.PerformRequest<string>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Create a short lived acess token for temporary login. Allows users
        /// to change passwords if forgotten.
        /// <summary>
        /// <param name="options">
        /// 
        /// </param>
        public static async Task resetPassword(PmUser options)
        {
            string  _url = "PmUsers/reset";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            // Only the fields that the serializer writes from the PmUser are posted; unset fields
            // still appear unless PmUser's own settings drop them.
            _body = JsonConvert.SerializeObject(options);
            await Gateway.PerformRequest<string>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// 
        ///
        /// Returns a <see cref="JObject"/>
        /// <summary>
        /// <param name="ctx">
        /// request context object
        /// </param>
        public static async Task<JObject> getAccountInfo(string ctx)
        {
            // The ctx argument is never sent; the account comes from whatever identity Gateway
            // attaches.
            string  _url = "PmUsers/getAccountInfo";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            return await Gateway.PerformRequest<JObject>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// 
        ///
        /// Returns a <see cref="System.String"/>
        /// <summary>
        /// <param name="old">
        /// 
        /// </param>
        /// <param name="new1">
        /// 
        /// </param>
        /// <param name="userId">
        /// 
        /// </param>
        public static async Task<string> updatePassword(string old = null, string new1 = null, string userId = null)
        {
            string  _url = "PmUsers/updatePassword";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            // The old and new passwords are carried through the headers dictionary, not the body.
            _queryStrings.Add("old", old == null ? null : old.ToString());
            _queryStrings.Add("new1", new1 == null ? null : new1.ToString());
            _queryStrings.Add("userId", userId == null ? null : userId.ToString());
            // The result is the first property of the reply object read as a string; a non-object
            // reply makes JObject.Parse throw.
            return JObject.Parse((await Gateway.PerformRequest<object>(_url, _body, "POST", _queryStrings).ConfigureAwait(false)).ToString()).First.First.ToObject<System.String>();
        }
        /// <summary>
        /// 
        ///
        /// Returns a <see cref="JObject"/>
        /// <summary>
        /// <param name="options">
        /// 
        /// </param>
        public static async Task<JObject> updateIcon(string options = null)
        {
            string  _url = "PmUsers/updateIcon";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _queryStrings.Add("options", options == null ? null : options.ToString());
            // The first property of the reply must itself be an object, or ToObject<JObject>
            // throws.
            return JObject.Parse((await Gateway.PerformRequest<object>(_url, _body, "POST", _queryStrings).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
        }
        /// <summary>
        /// 
        ///
        /// Returns a <see cref="JObject"/>
        /// <summary>
        /// <param name="options">
        /// 
        /// </param>
        public static async Task<JObject> updateUserInfo(string options = null)
        {
            string  _url = "PmUsers/updateUserInfo";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _queryStrings.Add("options", options == null ? null : options.ToString());
            // This has the same reply shape as updateIcon: the first property must be an object.
            return JObject.Parse((await Gateway.PerformRequest<object>(_url, _body, "POST", _queryStrings).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
        }
        /// <summary>
        /// 
        ///
        /// Returns a <see cref="System.String"/>
        /// <summary>
        /// <param name="access_token">
        /// 
        /// </param>
        public static async Task<string> resetPasswordPage(string access_token = null)
        {
            // This GET and resetPasswordF's POST share one path and are told apart only by the
            // HTTP verb.
            string  _url = "PmUsers/reset-password";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _queryStrings.Add("access_token", access_token == null ? null : access_token.ToString());
            // The first property of the reply is read as a string.
            return JObject.Parse((await Gateway.PerformRequest<object>(_url, _body, "GET", _queryStrings).ConfigureAwait(false)).ToString()).First.First.ToObject<System.String>();
        }
        /// <summary>
        /// 
        ///
        /// Returns a <see cref="System.String"/>
        /// <summary>
        /// <param name="password">
        /// 
        /// </param>
        public static async Task<string> resetPasswordF(string password = null)
        {
            string  _url = "PmUsers/reset-password";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _queryStrings.Add("password", password == null ? null : password.ToString());
            // Only the new password is sent; which user it applies to comes from the token Gateway
            // attaches.
            return JObject.Parse((await Gateway.PerformRequest<object>(_url, _body, "POST", _queryStrings).ConfigureAwait(false)).ToString()).First.First.ToObject<System.String>();
        }
        /// <summary>
        /// 
        ///
        /// Returns a <see cref="JObject"/>
        /// <summary>
        /// <param name="userId">
        /// 
        /// </param>
        public static async Task<JObject> getIngegral(string userId = null)
        {
            string  _url = "PmUsers/getIngegral";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _queryStrings.Add("userId", userId == null ? null : userId.ToString());
            // The first property of the reply must be an object.
            return JObject.Parse((await Gateway.PerformRequest<object>(_url, _body, "POST", _queryStrings).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
        }
        /// <summary>
        /// 
        ///
        /// Returns a <see cref="JObject"/>
        /// <summary>
        /// <param name="userId">
        /// 
        /// </param>
        public static async Task<JObject> getUserInfoById(string userId = null)
        {
            string  _url = "PmUsers/getUserInfoById";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _queryStrings.Add("userId", userId == null ? null : userId.ToString());
            return JObject.Parse((await Gateway.PerformRequest<object>(_url, _body, "POST", _queryStrings).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>();
        }
        /// <summary>
        /// 
        ///
        /// Returns a collection of <code>string</code>
        /// <summary>
        /// <param name="roles">
        /// 
        /// </param>
        public static async Task<IList<string>> getUsersByRoles(string roles = null)
        {
            string  _url = "PmUsers/getUsersByRoles";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _queryStrings.Add("roles", roles == null ? null : roles.ToString());
            return await Gateway.PerformRequest<System.String[]>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// 
        ///
        /// Returns a collection of <code>string</code>
        /// <summary>
        /// <param name="ids">
        /// 
        /// </param>
        public static async Task<IList<string>> getByOrgIds(System.Array ids = null)
        {
            string  _url = "PmUsers/getByOrgIds";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            // The array is sent as JSON text, so its elements reach the server. For example, a
            // string[] becomes ["a","b"].
            _queryStrings.Add("ids", ids == null ? null : JsonConvert.SerializeObject(ids));
            return await Gateway.PerformRequest<System.String[]>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches belongsTo relation uploadedBy.
        ///
        /// Returns a <see cref="PmUser"/>
        /// <summary>
        /// <param name="id">
        /// 
        /// </param>
        /// <param name="refresh">
        /// 
        /// </param>
        public static async Task<PmUser> getForPmModelFile(string id, bool refresh = false)
        {
            string  _url = "PmModelFiles/:id/uploadedBy";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            // Unlike getCompany, refresh is sent only when true; a false value adds the key with a
            // null value.
            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches belongsTo relation approvedBy.
        ///
        /// Returns a <see cref="PmUser"/>
        /// <summary>
        /// <param name="id">
        /// 
        /// </param>
        /// <param name="refresh">
        /// 
        /// </param>
        public static async Task<PmUser> getForPmModelFile1(string id, bool refresh = false)
        {
            string  _url = "PmModelFiles/:id/approvedBy";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches belongsTo relation createBy.
        ///
        /// Returns a <see cref="PmUser"/>
        /// <summary>
        /// <param name="id">
        /// 
        /// </param>
        /// <param name="refresh">
        /// 
        /// </param>
        public static async Task<PmUser> getForPmCompany(string id, bool refresh = false)
        {
            string  _url = "PmCompanies/:id/createBy";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches belongsTo relation updateBy.
        ///
        /// Returns a <see cref="PmUser"/>
        /// <summary>
        /// <param name="id">
        /// 
        /// </param>
        /// <param name="refresh">
        /// 
        /// </param>
        public static async Task<PmUser> getForPmCompany1(string id, bool refresh = false)
        {
            string  _url = "PmCompanies/:id/updateBy";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches belongsTo relation createBy.
        ///
        /// Returns a <see cref="PmUser"/>
        /// <summary>
        /// <param name="id">
        /// 
        /// </param>
        /// <param name="refresh">
        /// 
        /// </param>
        public static async Task<PmUser> getForpmUserFolder(string id, bool refresh = false)
        {
            // The resource path here starts with a lowercase "pmUserFolders", unlike the other
            // capitalized collection paths.
            string  _url = "pmUserFolders/:id/createBy";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches belongsTo relation user.
        ///
        /// Returns a <see cref="PmUser"/>
        /// <summary>
        /// <param name="id">
        /// 
        /// </param>
        /// <param name="refresh">
        /// 
        /// </param>
        public static async Task<PmUser> getForPmIntegralBill(string id, bool refresh = false)
        {
            string  _url = "PmIntegralBills/:id/user";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches belongsTo relation commentBy.
        ///
        /// Returns a <see cref="PmUser"/>
        /// <summary>
        /// <param name="id">
        /// 
        /// </param>
        /// <param name="refresh">
        /// 
        /// </param>
        public static async Task<PmUser> getForPmModelComment(string id, bool refresh = false)
        {
            string  _url = "PmModelComments/:id/commentBy";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches belongsTo relation user.
        ///
        /// Returns a <see cref="PmUser"/>
        /// <summary>
        /// <param name="id">
        /// 
        /// </param>
        /// <param name="refresh">
        /// 
        /// </param>
        public static async Task<PmUser> getForPmScores(string id, bool refresh = false)
        {
            string  _url = "PmScores/:id/user";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches belongsTo relation createBy.
        ///
        /// Returns a <see cref="PmUser"/>
        /// <summary>
        /// <param name="id">
        /// 
        /// </param>
        /// <param name="refresh">
        /// 
        /// </param>
        public static async Task<PmUser> getForPmArticle(string id, bool refresh = false)
        {
            string  _url = "PmArticles/:id/createBy";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
        /// <summary>
        /// Fetches belongsTo relation createBy.
        ///
        /// Returns a <see cref="PmUser"/>
        /// <summary>
        /// <param name="id">
        /// 
        /// </param>
        /// <param name="refresh">
        /// 
        /// </param>
        public static async Task<PmUser> getForPmCompanyOrg(string id, bool refresh = false)
        {
            string  _url = "PmCompanyOrgs/:id/createBy";
            IDictionary<string,string> _queryStrings = new Dictionary<string,string>();
            string _body = "";
            _url = _url.Replace(":id", id);
            // This one always sends refresh, as "True" or "False", unlike the other getFor*
            // methods.
            _queryStrings.Add("refresh", refresh.ToString());
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
        }
    }
}
