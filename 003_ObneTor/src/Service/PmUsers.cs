using ObneTor.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace ObneTor.Service
{
    /* <summary>
       PmUser Service API
         * </summary> */

    public class PmUsers : CRUDInterface<PmUser>
    {
        /**
         * Find a related item by id for accessTokens.
         * @param {*|string} id PmUser id
         * @param {*|string} fk Foreign key for accessTokens
         */
        public static async Task<AccessToken> findByIdAccessTokens(string id, string fk)
        {
            // The id and fk placeholders are filled by plain text replacement, so ":id" is
            // replaced first; an id value that itself contains ":fk" would be rewritten by the
            // second Replace.
            var _url = @"PmUsers/:id/accessTokens/:fk";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            // A null id or fk makes string.Replace throw ArgumentNullException before any request
            // is sent.
            _url = _url.Replace(":id", id).Replace(":fk", fk).ToString();

            return await Gateway.PerformRequest<AccessToken>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Delete a related item by id for accessTokens.
         * @param {*|string} id PmUser id
         * @param {*|string} fk Foreign key for accessTokens
         */
        public static async Task destroyByIdAccessTokens(string id, string fk)
        {
            var _url = @"PmUsers/:id/accessTokens/:fk";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();


            var _body = "";
            _url = _url.Replace(":id", id).Replace(":fk", fk).ToString();

            // The response is read as a string and discarded; only a thrown error signals that the
            // delete failed.
            await Gateway.PerformRequest<string>(_url, _body, "DELETE", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Update a related item by id for accessTokens.
         * @param {*|string} id PmUser id
         * @param {*|string} fk Foreign key for accessTokens
         * @param {object} data An object of model property name/value pairs
         */
        public static async Task<AccessToken> updateByIdAccessTokens(AccessToken data, string id, string fk)
        {
            var _url = @"PmUsers/:id/accessTokens/:fk";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            // The whole AccessToken is serialized, so every property Newtonsoft writes goes to the
            // server in the PUT body.
            _body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            _url = _url.Replace(":id", id).Replace(":fk", fk).ToString();
            return await Gateway.PerformRequest<AccessToken>(_url, _body, "PUT", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Fetches belongsTo relation company.
         * @param {*} id PmUser id
         * @param {boolean=} refresh
         */
        public static async Task<PmCompany> getCompany(string id, bool refresh = false)
        {
            String _url = @"PmUsers/:id/company";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            // The flag always goes out, as "True" or "False" from bool.ToString(), unlike the
            // other relation fetchers that send null when refresh is false.
            _queryStrings.Add("refresh", refresh.ToString());
            return await Gateway.PerformRequest<PmCompany>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }




        /**
         * Find a related item by id for containers.
         * @param {*|string} id PmUser id
         * @param {*|string} fk Foreign key for containers
         */
        public static async Task<Container> findByIdContainers(string id, string fk)
        {
            var _url = @"PmUsers/:id/containers/:fk";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).Replace(":fk", fk).ToString();

            // A GET sends an empty body; all extra inputs travel in the header dictionary.
            return await Gateway.PerformRequest<Container>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Delete a related item by id for containers.
         * @param {*|string} id PmUser id
         * @param {*|string} fk Foreign key for containers
         */
        public static async Task destroyByIdContainers(string id, string fk)
        {
            var _url = @"PmUsers/:id/containers/:fk";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();


            var _body = "";
            _url = _url.Replace(":id", id).Replace(":fk", fk).ToString();

            await Gateway.PerformRequest<string>(_url, _body, "DELETE", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Update a related item by id for containers.
         * @param {*|string} id PmUser id
         * @param {*|string} fk Foreign key for containers
         * @param {object} data An object of model property name/value pairs
         */
        public static async Task<Container> updateByIdContainers(Container data, string id, string fk)
        {
            var _url = @"PmUsers/:id/containers/:fk";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            _body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            _url = _url.Replace(":id", id).Replace(":fk", fk).ToString();
            return await Gateway.PerformRequest<Container>(_url, _body, "PUT", _queryStrings).ConfigureAwait(false);

        }



        /**
         * Find a related item by id for folders.
         * @param {*|string} id PmUser id
         * @param {*|string} fk Foreign key for folders
         */
        public static async Task<PmUserFolder> findByIdFolders(string id, string fk)
        {
            var _url = @"PmUsers/:id/folders/:fk";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).Replace(":fk", fk).ToString();

            return await Gateway.PerformRequest<PmUserFolder>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Delete a related item by id for folders.
         * @param {*|string} id PmUser id
         * @param {*|string} fk Foreign key for folders
         */
        public static async Task destroyByIdFolders(string id, string fk)
        {
            var _url = @"PmUsers/:id/folders/:fk";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();


            var _body = "";
            _url = _url.Replace(":id", id).Replace(":fk", fk).ToString();

            await Gateway.PerformRequest<string>(_url, _body, "DELETE", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Update a related item by id for folders.
         * @param {*|string} id PmUser id
         * @param {*|string} fk Foreign key for folders
         * @param {object} data An object of model property name/value pairs
         */
        public static async Task<PmUserFolder> updateByIdFolders(PmUserFolder data, string id, string fk)
        {
            var _url = @"PmUsers/:id/folders/:fk";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            _body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            _url = _url.Replace(":id", id).Replace(":fk", fk).ToString();
            return await Gateway.PerformRequest<PmUserFolder>(_url, _body, "PUT", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Queries accessTokens of PmUser.
         * @param {*} id PmUser id
         * @param {object} filter
         */
        public static async Task<IList<AccessToken>> getAccessTokens(string id, string filter = null)
        {
            var _url = @"PmUsers/:id/accessTokens";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();



            // The filter key is always added, with a null value when no filter is given, so the
            // gateway receives the key either way.
            _queryStrings.Add("filter", filter == null ? null : filter.ToString());
            // The server array is returned as IList through the array's own implementation, so
            // callers get a fixed-size list whose Add throws.
            return await Gateway.PerformRequest<AccessToken[]>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Creates a new instance in accessTokens of this model.
         * @param {*} id PmUser id
         * @param {object} data An object of model property name/value pairs
         */
        public static async Task<AccessToken> createAccessTokens(AccessToken data, string id)
        {
            var _url = @"PmUsers/:id/accessTokens";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            _body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            _url = _url.Replace(":id", id).ToString();
            return await Gateway.PerformRequest<AccessToken>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Deletes all accessTokens of this model.
         * @param {*} id PmUser id
         */
        public static async Task deleteAccessTokens(string id)
        {
            var _url = @"PmUsers/:id/accessTokens";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();

            // This removes every access token of the user, not just one.
            await Gateway.PerformRequest<string>(_url, _body, "DELETE", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Counts accessTokens of PmUser.
         * @param {*} id PmUser id
         * @param {object} where Criteria to match model instances
         */
        public static async Task<double> countAccessTokens(string id, string where = null)
        {
            var _url = @"PmUsers/:id/accessTokens/count";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            // The where key is always present, null when no criteria are given.
            _queryStrings.Add("where", where == null ? null : where.ToString());
            var result = await Gateway.PerformRequest<object>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
            // The count response is expected to be a JSON object whose first property holds the
            // number, such as {"count": 3} giving 3.0; an empty object makes First null and the
            // next line throws NullReferenceException.
            var jObject = JObject.Parse(result.ToString());
            var jtoken = jObject.First.First;
            // The count comes back as double even though it is a whole number, since
            // ToObject<double> accepts both integer and decimal JSON.
            return jtoken.ToObject<double>();
        }


        /**
         * Queries containers of PmUser.
         * @param {*} id PmUser id
         * @param {object} filter
         */
        public static async Task<IList<Container>> getContainers(string id, string filter = null)
        {
            var _url = @"PmUsers/:id/containers";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();



            _queryStrings.Add("filter", filter == null ? null : filter.ToString());
            return await Gateway.PerformRequest<Container[]>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Creates a new instance in containers of this model.
         * @param {*} id PmUser id
         * @param {object} data An object of model property name/value pairs
         */
        public static async Task<Container> createContainers(Container data, string id)
        {
            var _url = @"PmUsers/:id/containers";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            _body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            _url = _url.Replace(":id", id).ToString();
            return await Gateway.PerformRequest<Container>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Deletes all containers of this model.
         * @param {*} id PmUser id
         */
        public static async Task deleteContainers(string id)
        {
            var _url = @"PmUsers/:id/containers";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();

            // This removes every container of the user in one call.
            await Gateway.PerformRequest<string>(_url, _body, "DELETE", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Counts containers of PmUser.
         * @param {*} id PmUser id
         * @param {object} where Criteria to match model instances
         */
        public static async Task<double> countContainers(string id, string where = null)
        {
            var _url = @"PmUsers/:id/containers/count";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            _queryStrings.Add("where", where == null ? null : where.ToString());
            var result = await Gateway.PerformRequest<object>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
            var jObject = JObject.Parse(result.ToString());
            var jtoken = jObject.First.First;
            return jtoken.ToObject<double>();
        }


        /**
         * Queries folders of PmUser.
         * @param {*} id PmUser id
         * @param {object} filter
         */
        public static async Task<IList<PmUserFolder>> getFolders(string id, string filter = null)
        {
            // The catch rethrows with the stack intact, so this method fails exactly like the ones
            // without a try block.
            try
            {
                var _url = @"PmUsers/:id/folders";
                IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

                var _body = "";
                _url = _url.Replace(":id", id).ToString();



                _queryStrings.Add("filter", filter == null ? null : filter.ToString());
                return await Gateway.PerformRequest<PmUserFolder[]>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /**
         * Creates a new instance in folders of this model.
         * @param {*} id PmUser id
         * @param {object} data An object of model property name/value pairs
         */
        public static async Task<PmUserFolder> createFolders(PmUserFolder data, string id)
        {
            var _url = @"PmUsers/:id/folders";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            _body = Newtonsoft.Json.JsonConvert.SerializeObject(data);
            _url = _url.Replace(":id", id).ToString();
            return await Gateway.PerformRequest<PmUserFolder>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Deletes all folders of this model.
         * @param {*} id PmUser id
         */
        public static async Task deleteFolders(string id)
        {
            var _url = @"PmUsers/:id/folders";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();

            // This removes every folder of the user in one call.
            await Gateway.PerformRequest<string>(_url, _body, "DELETE", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Counts folders of PmUser.
         * @param {*} id PmUser id
         * @param {object} where Criteria to match model instances
         */
        public static async Task<double> countFolders(string id, string where = null)
        {
            var _url = @"PmUsers/:id/folders/count";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            _queryStrings.Add("where", where == null ? null : where.ToString());
            var result = await Gateway.PerformRequest<object>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
            var jObject = JObject.Parse(result.ToString());
            var jtoken = jObject.First.First;
            return jtoken.ToObject<double>();
        }


        /**
         * Login a user with username/email and password.
         * @param {object} credentials
         *  - `username` - `{string}` - Username
         *  - `email` - `{string}` - Email
         *  - `password` - `{string}` - Password
         * @param {string=} include Related objects to include in the response.
         */
        public static async Task<JObject> login(Object credentials, string include = null)
        {
            // The query string already asks for include=User; the include argument is sent
            // separately as a header parameter and does not change this URL.
            var _url = @"PmUsers/login?include=User";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            // Credentials are serialized as given, so the object's property names must match what
            // the server expects, such as username or email plus password.
            _body = Newtonsoft.Json.JsonConvert.SerializeObject(credentials);
            _queryStrings.Add("include", include == null ? null : include.ToString());
            // The raw JSON object is returned so the caller can read the token and the included
            // user without a typed model.
            return await Gateway.PerformRequest<JObject>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Logout a user with access token.
         */
        public static async Task logout()
        {
            var _url = @"PmUsers/logout";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            // No token is passed here; the request depends on whatever the gateway attaches to
            // identify the session.
            await Gateway.PerformRequest<string>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Confirm the user's identity.
         * @param {string} uid
         * @param {string} token
         * @param {string=} redirect
         */
        public static async Task confirm(string uid = null, string token = null, string redirect = null)
        {
            var _url = @"PmUsers/confirm";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            // All three keys are always added, null when the argument is omitted.
            _queryStrings.Add("uid", uid == null ? null : uid.ToString());
            _queryStrings.Add("token", token == null ? null : token.ToString());
            _queryStrings.Add("redirect", redirect == null ? null : redirect.ToString());
            await Gateway.PerformRequest<string>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Reset password for a user with email.
         * @param {object} options
         */
        public static async Task resetPassword(PmUser options)
        {
            var _url = @"PmUsers/reset";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            // Only the PmUser's serialized properties are sent, so the email the reset targets
            // must be set on it.
            _body = Newtonsoft.Json.JsonConvert.SerializeObject(options);
            await Gateway.PerformRequest<string>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Logged in user  info
         */
        public static async Task<JObject> getAccountInfo(string ctx)
        {
            var _url = @"PmUsers/getAccountInfo";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            // The ctx argument is never sent; the account is identified by the session the gateway
            // carries.
            return await Gateway.PerformRequest<JObject>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }


        /**
         * update password of logged user
         * @param {string} old
         * @param {string} new1
         * @param {string} userId
         */
        public static async Task<string> updatePassword(string old = null, string new1 = null, string userId = null)
        {
            var _url = @"PmUsers/updatePassword";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            // Old and new passwords travel as header parameters, not in the body.
            _queryStrings.Add("old", old == null ? null : old.ToString());
            _queryStrings.Add("new1", new1 == null ? null : new1.ToString());
            _queryStrings.Add("userId", userId == null ? null : userId.ToString());
            var result = await Gateway.PerformRequest<object>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);
            // The result is taken from the first property of the response object; an empty object
            // throws here.
            var jObject = JObject.Parse(result.ToString());
            var jtoken = jObject.First.First;
            return jtoken.ToObject<string>();
        }


        /**
         * @param {string} options
         */
        public static async Task<JObject> updateIcon(string options = null)
        {
            var _url = @"PmUsers/updateIcon";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            // The options string is passed through as is; any JSON it holds must already be
            // serialized by the caller.
            _queryStrings.Add("options", options == null ? null : options.ToString());
            var result = await Gateway.PerformRequest<object>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);
            var jObject = JObject.Parse(result.ToString());
            var jtoken = jObject.First.First;
            // ToObject<JObject> requires the first property's value to be a JSON object; a string
            // or number there throws.
            return jtoken.ToObject<JObject>();
        }


        /**
         * @param {string} options
         */
        public static async Task<JObject> updateUserInfo(string options = null)
        {
            var _url = @"PmUsers/updateUserInfo";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            _queryStrings.Add("options", options == null ? null : options.ToString());
            var result = await Gateway.PerformRequest<object>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);
            var jObject = JObject.Parse(result.ToString());
            var jtoken = jObject.First.First;
            return jtoken.ToObject<JObject>();
        }


        /**
         * change password
         * @param {string} access_token
         */
        public static async Task<string> resetPasswordPage(string access_token = null)
        {
            // This shares the reset-password path with resetPasswordF and differs only by GET
            // versus POST.
            var _url = @"PmUsers/reset-password";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            // The access_token value here is an argument sent as a header parameter, separate from
            // any token the gateway adds.
            _queryStrings.Add("access_token", access_token == null ? null : access_token.ToString());
            var result = await Gateway.PerformRequest<object>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);
            var jObject = JObject.Parse(result.ToString());
            var jtoken = jObject.First.First;
            return jtoken.ToObject<string>();
        }

        /**
         * update password
         * @param {string} password
         */
        public static async Task<string> resetPasswordF(string password = null)
        {
            var _url = @"PmUsers/reset-password";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            // The new password is sent as a header parameter with an empty body.
            _queryStrings.Add("password", password == null ? null : password.ToString());
            var result = await Gateway.PerformRequest<object>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);
            var jObject = JObject.Parse(result.ToString());
            var jtoken = jObject.First.First;
            return jtoken.ToObject<string>();
        }

        /**
         * Get Integral
         * @param {string} userId
         */
        public static async Task<JObject> getIngegral(string userId = null)
        {
            // The endpoint name is spelled as the server route; renaming it here would change the
            // URL.
            var _url = @"PmUsers/getIngegral";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            _queryStrings.Add("userId", userId == null ? null : userId.ToString());
            var result = await Gateway.PerformRequest<object>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);
            var jObject = JObject.Parse(result.ToString());
            var jtoken = jObject.First.First;
            return jtoken.ToObject<JObject>();
        }

        /**
         * Get User Info by userId
         * @param {string} userId
         */
        public static async Task<JObject> getUserInfoById(string userId = null)
        {
            var _url = @"PmUsers/getUserInfoById";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            _queryStrings.Add("userId", userId == null ? null : userId.ToString());
            var result = await Gateway.PerformRequest<object>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);
            var jObject = JObject.Parse(result.ToString());
            var jtoken = jObject.First.First;
            return jtoken.ToObject<JObject>();
        }

        /**
         * @param {string} roles
         */
        public static async Task<IList<string>> getUsersByRoles(string roles = null)
        {
            var _url = @"PmUsers/getUsersByRoles";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            _queryStrings.Add("roles", roles == null ? null : roles.ToString());
            // The response must be a JSON array of strings; any other element type fails
            // deserialization.
            return await Gateway.PerformRequest<String[]>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);

        }

        /**
         * @param {Array} ids
         */
        public static async Task<IList<string>> getByOrgIds(Array ids = null)
        {
            var _url = @"PmUsers/getByOrgIds";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";

            // The elements are serialized as a JSON array, so the value sent carries the given
            // ids.
            _queryStrings.Add("ids", ids == null ? null : Newtonsoft.Json.JsonConvert.SerializeObject(ids));
            return await Gateway.PerformRequest<String[]>(_url, _body, "POST", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Fetches belongsTo relation uploadedBy.
         * @param {*} id PmModelFile id
         * @param {boolean=} refresh
         */
        public static async Task<PmUser> getForPmModelFile(string id, bool refresh = false)
        {
            var _url = @"PmModelFiles/:id/uploadedBy";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            // Here refresh is sent only when true; false becomes a null value instead of "False".
            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Fetches belongsTo relation approvedBy.
         * @param {*} id PmModelFile id
         * @param {boolean=} refresh
         */
        public static async Task<PmUser> getForPmModelFile1(string id, bool refresh = false)
        {
            // Same request shape as getForPmModelFile but for the approvedBy relation.
            var _url = @"PmModelFiles/:id/approvedBy";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }


        /**
         * Fetches belongsTo relation createBy.
         * @param {*} id PmCompany id
         * @param {boolean=} refresh
         */
        public static async Task<PmUser> getForPmCompany(string id, bool refresh = false)
        {
            var _url = @"PmCompanies/:id/createBy";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }

        /**
         * Fetches belongsTo relation updateBy.
         * @param {*} id PmCompany id
         * @param {boolean=} refresh
         */
        public static async Task<PmUser> getForPmCompany1(string id, bool refresh = false)
        {
            // Same request shape as getForPmCompany but for the updateBy relation.
            var _url = @"PmCompanies/:id/updateBy";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }


        /**
         * Fetches belongsTo relation createBy.
         * @param {*} id PmUserFolder id
         * @param {boolean=} refresh
         */
        public static async Task<PmUser> getForpmUserFolder(string id, bool refresh = false)
        {
            // The route starts with a lower-case collection name, unlike the other relation paths;
            // it is sent exactly as written.
            var _url = @"pmUserFolders/:id/createBy";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }


        /**
         * Fetches belongsTo relation user.
         * @param {*} id PmIntegralBill id
         * @param {boolean=} refresh
         */
        public static async Task<PmUser> getForPmIntegralBill(string id, bool refresh = false)
        {
            var _url = @"PmIntegralBills/:id/user";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }


        /**
         * Fetches belongsTo relation commentBy.
         * @param {*} id PmModelComment id
         * @param {boolean=} refresh
         */
        public static async Task<PmUser> getForPmModelComment(string id, bool refresh = false)
        {
            var _url = @"PmModelComments/:id/commentBy";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }


        /**
         * Fetches belongsTo relation user.
         * @param {*} id PmScore id
         * @param {boolean=} refresh
         */
        public static async Task<PmUser> getForPmScores(string id, bool refresh = false)
        {
            var _url = @"PmScores/:id/user";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }


        /**
         * Fetches belongsTo relation createBy.
         * @param {*} id PmArticle id
         * @param {boolean=} refresh
         */
        public static async Task<PmUser> getForPmArticle(string id, bool refresh = false)
        {
            var _url = @"PmArticles/:id/createBy";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            _queryStrings.Add("refresh", refresh ? refresh.ToString() : null);
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }


        /**
         * Fetches belongsTo relation createBy.
         * @param {*} id PmCompanyOrg id
         * @param {boolean=} refresh
         */
        public static async Task<PmUser> getForPmCompanyOrg(string id, bool refresh = false)
        {
            var _url = @"PmCompanyOrgs/:id/createBy";
            IDictionary<string, string> _queryStrings = new Dictionary<string, string>();

            var _body = "";
            _url = _url.Replace(":id", id).ToString();


            // Unlike the other relation fetchers above, this one always sends refresh, as "True"
            // or "False".
            _queryStrings.Add("refresh", refresh.ToString());
            return await Gateway.PerformRequest<PmUser>(_url, _body, "GET", _queryStrings).ConfigureAwait(false);

        }





    }
}
