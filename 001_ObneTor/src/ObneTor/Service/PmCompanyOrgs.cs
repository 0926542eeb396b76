/*
 * Wraps the REST endpoints for company organizations as static async methods. These cover the
 * parent and children tree, the linked company, the creating and updating employees, and custom
 * actions such as listing a company's organizations, an employee's roles and an organization's
 * members. Every method fills a relative path template, builds a query dictionary and a body
 * string, and hands them with an HTTP verb to Gateway.PerformRequest. Relation methods substitute
 * ":id" and ":fk" with string Replace, while the custom actions map a null key to an empty segment
 * and send booleans as lowercase literals. Count and updateOne responses are unwrapped by taking
 * the value of the first property of the returned JSON object.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObneTor.Service {
  /// <summary>
  /// Adds the organization endpoints as static methods, so callers use them without an instance. No
  /// state is shared between the methods.
  /// </summary>
  public class PmCompanyOrgs  : CRUDInterface <PmCompanyOrg>  {
    /// <summary>
    /// <br>Fetches belongsTo relation parent.</br> 
    /// </summary>
      public static async Task<PmCompanyOrg> getParent (string id,bool refresh = false) {
      // A null id removes the placeholder through Replace and gives "PmCompanyOrgs//parent".
      string path = @"PmCompanyOrgs/:id/parent";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           // A true refresh is sent as "True". A false refresh adds the key with a null value, and
           // Gateway decides what the request carries for it.
           query.Add("refresh",refresh? refresh.ToString() : null);
       // ConfigureAwait(false) means the continuation does not return to the caller's
       // synchronization context.
       return await Gateway.PerformRequest<PmCompanyOrg>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }


      /// <summary>
      /// <br>Find a related item by id for children.</br> 
      /// </summary>
      public static async Task<PmCompanyOrg> findByIdChildren (string id,  string fk) {
      string path = @"PmCompanyOrgs/:id/children/:fk";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          // With id "3" and fk "9" the path becomes "PmCompanyOrgs/3/children/9". An id containing
          // ":fk" would also be changed by the second Replace.
          path = path.Replace(":id", id).Replace(":fk", fk);
       return await Gateway.PerformRequest<PmCompanyOrg>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }



      /// <summary>
      /// <br>Delete a related item by id for children.</br> 
      /// </summary>
      public static async Task destroyByIdChildren (string id,  string fk) {
      string path = @"PmCompanyOrgs/:id/children/:fk";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id).Replace(":fk", fk);
       // The response is read as a string and discarded, so the Task only reports completion or
       // failure.
       await Gateway.PerformRequest<string>(path, postBody, "DELETE", query).ConfigureAwait(false);

         
         

      }



      /// <summary>
      /// <br>Update a related item by id for children.</br> 
      /// </summary>
      public static async Task<PmCompanyOrg> updateByIdChildren (PmCompanyOrg data,string id,  string fk) {
      string path = @"PmCompanyOrgs/:id/children/:fk";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id).Replace(":fk", fk);
           // The model is serialized with default Json.NET settings, so its null properties are
           // sent as JSON null.
           postBody = JsonConvert.SerializeObject(data);
       return await Gateway.PerformRequest<PmCompanyOrg>(path, postBody, "PUT", query).ConfigureAwait(false);

         

      }


      /// <summary>
      /// <br>Fetches hasOne relation companyInfo.</br> 
      /// </summary>
      public static async Task<PmCompany> getCompanyInfo (string id,bool refresh = false) {
      // Returns a PmCompany rather than a PmCompanyOrg, because the companyInfo relation resolves
      // to the company record linked to organization id.
      string path = @"PmCompanyOrgs/:id/companyInfo";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           query.Add("refresh",refresh? refresh.ToString() : null);
       return await Gateway.PerformRequest<PmCompany>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }




      /// <summary>
      /// <br>Fetches belongsTo relation createBy.</br> 
      /// </summary>
      public static async Task<PmCompanyEmployee> getCreateBy (string id,bool refresh = false) {
      // The result is typed as PmCompanyEmployee, the record behind the createBy relation of
      // organization id.
      string path = @"PmCompanyOrgs/:id/createBy";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           query.Add("refresh",refresh? refresh.ToString() : null);
       return await Gateway.PerformRequest<PmCompanyEmployee>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }




      /// <summary>
      /// <br>Fetches belongsTo relation updateBy.</br> 
      /// </summary>
      public static async Task<PmCompanyEmployee> getUpdateBy (string id,bool refresh = false) {
      // Same shape as getCreateBy, but it follows the updateBy relation instead.
      string path = @"PmCompanyOrgs/:id/updateBy";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           query.Add("refresh",refresh? refresh.ToString() : null);
       return await Gateway.PerformRequest<PmCompanyEmployee>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }


      /// <summary>
      /// <br>Queries children of PmCompanyOrg.</br> 
      /// </summary>
      public static async Task<IList<PmCompanyOrg>> getChildren (string id,string filter = null) {
      string path = @"PmCompanyOrgs/:id/children";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           query.Add("filter",filter==null? null : filter.ToString());
       // The array is returned as an IList, so it has a fixed size and Add or Remove on it throws
       // NotSupportedException.
       return await Gateway.PerformRequest<PmCompanyOrg[]>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }





      /// <summary>
      /// <br>Creates a new instance in children of this model.</br> 
      /// </summary>
      public static async Task<PmCompanyOrg> createChildren (PmCompanyOrg data,string id) {
      string path = @"PmCompanyOrgs/:id/children";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           postBody = JsonConvert.SerializeObject(data);
       // The POST to the collection path creates a child organization under parent id.
       return await Gateway.PerformRequest<PmCompanyOrg>(path, postBody, "POST", query).ConfigureAwait(false);

         

      }




      /// <summary>
      /// <br>Deletes all children of this model.</br> 
      /// </summary>
      public static async Task deleteChildren (string id) {
      string path = @"PmCompanyOrgs/:id/children";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
       // Without an ":fk" segment, this DELETE removes every child of id rather than a single one.
       await Gateway.PerformRequest<string>(path, postBody, "DELETE", query).ConfigureAwait(false);

         
         

      }



      /// <summary>
      /// <br>Counts children of PmCompanyOrg.</br> 
      /// </summary>
      public static async Task<double> countChildren (string id,string where = null) {
      string path = @"PmCompanyOrgs/:id/children/count";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           // A null where adds the key with a null value.
           query.Add("where",where==null? null : where.ToString());
         // The response text is parsed as a JSON object, and its first property's value is
         // converted to double. For {"count": 2}, First is the "count" property, its First is 2,
         // and the method returns 2.0. A non-object response makes JObject.Parse throw, and an
         // empty object makes the First chain throw.
         return JObject.Parse((await Gateway.PerformRequest<object>(path, postBody, "GET", query).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();  


         

      }





      /// <summary>
      /// <br>Fetches the organizations of the given company.</br> 
      /// </summary>
      public static async Task<IList<PmCompanyOrg>> getByCompanyId (string companyId, bool isIncludeCount, bool isIncludeChildren, string ctx) {
      // All three inputs go into path segments, so the query dictionary stays empty.
      string path = @"PmCompanyOrgs/getByCompanyId/:companyId/:isIncludeCount/:isIncludeChildren";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          // A null companyId becomes an empty segment, and the flags become lowercase "true" or
          // "false" rather than bool.ToString's "True" or "False". For companyId "c1", true and
          // false, the path is "PmCompanyOrgs/getByCompanyId/c1/true/false". The companyId is
          // substituted first, so a companyId containing ":isIncludeCount" or ":isIncludeChildren"
          // would be rewritten by the later Replace calls.
          path = path.Replace(":companyId",companyId==null? "":companyId).Replace(":isIncludeCount",isIncludeCount ? "true" : "false").Replace(":isIncludeChildren",isIncludeChildren ? "true" : "false");
       return await Gateway.PerformRequest<PmCompanyOrg[]>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }



      /// <summary>
      /// <br>Get all roles related to this employee</br> 
      /// </summary>
      public static async Task<JObject> getRolesByUserId (string employeeId, string ctx) {
      string path = @"PmCompanyOrgs/getRolesByUserId/:employeeId";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          // A null employeeId leaves "PmCompanyOrgs/getRolesByUserId/" with an empty final
          // segment.
          path = path.Replace(":employeeId",employeeId==null? "":employeeId);
       // The response is deserialized into a JObject with no fixed type, so the caller gets the
       // raw JSON object and reads its properties itself.
       return await Gateway.PerformRequest<JObject>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }




      /// <summary>
      /// <br>Fetches membership list related to current organization</br> 
      /// </summary>
      public static async Task getUserByOrgId (string companyOrgId = null, string filter = null, string ctx = null) {
      // This path has no placeholders, so both inputs travel as query parameters and the POST body
      // stays empty.
      string path = @"PmCompanyOrgs/getUserByOrgId";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
           // A null argument still adds its key, with a null value, like the other optional
           // parameters in this class.
           query.Add("companyOrgId",companyOrgId==null? null : companyOrgId.ToString());
           query.Add("filter",filter==null? null : filter.ToString());
       // The response is requested as a string and not returned, so this call gives the caller no
       // list. It only completes or fails.
       await Gateway.PerformRequest<string>(path, postBody, "POST", query).ConfigureAwait(false);
     
         
         

      }



      /// <summary>
      /// <br>Remove the sub-relationship between a company and an employee</br> 
      /// </summary>
      public static async Task removeUserById (string id, string ctx) {
      string path = @"PmCompanyOrgs/removeUserById/:id";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          // Sent as a GET with the id as the last path segment. A null id yields
          // "PmCompanyOrgs/removeUserById/".
          path = path.Replace(":id",id==null? "":id);
       await Gateway.PerformRequest<string>(path, postBody, "GET", query).ConfigureAwait(false);

         
         

      }




      /// <summary>
      /// <br>Fetches belongsTo relation companyOrg.</br> 
      /// </summary>
      public static async Task<PmCompanyOrg> getForPmModelFile (string id,bool refresh = false) {
      // Starts from a PmModelFiles path, so id is the model file's key and the result is the
      // organization that the file belongs to.
      string path = @"PmModelFiles/:id/companyOrg";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           // Unlike the other refresh parameters, this value is always added as text, either
           // "True" or "False", and is never null.
           query.Add("refresh",refresh.ToString());
       return await Gateway.PerformRequest<PmCompanyOrg>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }



      /// <summary>
      /// <br>Update one by id</br> 
      /// </summary>
      public static async Task<JObject> updateOne (string pmCompanyOrg = null) {
      string path = @"PmCompanyOrgs/updateOne";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
           // The pmCompanyOrg string goes into the query as given rather than into the body, so
           // the POST body stays empty.
           query.Add("pmCompanyOrg",pmCompanyOrg==null? null : pmCompanyOrg.ToString());
         // The response is parsed as a JSON object and the value of its first property is returned
         // as a JObject. For {"x": {"id": "5"}}, the result is {"id": "5"}. A non-object response
         // makes JObject.Parse throw, and an empty object makes the First chain throw.
         return JObject.Parse((await Gateway.PerformRequest<object>(path, postBody, "POST", query).ConfigureAwait(false)).ToString()).First.First.ToObject<JObject>(); 


         

      }




      /// <summary>
      /// <br>Fetches belongsTo relation parent.</br> 
      /// </summary>
      public static async Task<PmCompanyOrg> getForPmCompanyOrg (string id,bool refresh = false) {
      // Builds the same request as getParent, so both return the same parent for one id.
      string path = @"PmCompanyOrgs/:id/parent";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           query.Add("refresh",refresh? refresh.ToString() : null);
       return await Gateway.PerformRequest<PmCompanyOrg>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }





      /// <summary>
      /// <br>Find a related item by id for children.</br> 
      /// </summary>
      public static async Task<PmCompanyOrg> findByIdForPmCompanyOrg (string id,  string fk) {
      // Same path, verb and result type as findByIdChildren.
      string path = @"PmCompanyOrgs/:id/children/:fk";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id).Replace(":fk", fk);
       return await Gateway.PerformRequest<PmCompanyOrg>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }



      /// <summary>
      /// <br>Delete a related item by id for children.</br> 
      /// </summary>
      public static async Task destroyByIdForPmCompanyOrg (string id,  string fk) {
      // Sends the same DELETE as destroyByIdChildren and discards the response.
      string path = @"PmCompanyOrgs/:id/children/:fk";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id).Replace(":fk", fk);
       await Gateway.PerformRequest<string>(path, postBody, "DELETE", query).ConfigureAwait(false);

         
         

      }



      /// <summary>
      /// <br>Update a related item by id for children.</br> 
      /// </summary>
      public static async Task<PmCompanyOrg> updateByIdForPmCompanyOrg (PmCompanyOrg data,string id,  string fk) {
      // Same PUT as updateByIdChildren, with the serialized model as the body.
      string path = @"PmCompanyOrgs/:id/children/:fk";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id).Replace(":fk", fk);
           postBody = JsonConvert.SerializeObject(data);
       return await Gateway.PerformRequest<PmCompanyOrg>(path, postBody, "PUT", query).ConfigureAwait(false);

         

      }


      /// <summary>
      /// <br>Queries children of PmCompanyOrg.</br> 
      /// </summary>
      public static async Task<IList<PmCompanyOrg>> getForPmCompanyOrg1 (string id,string filter = null) {
      // Same request as getChildren, and the result is likewise a fixed-size array.
      string path = @"PmCompanyOrgs/:id/children";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           query.Add("filter",filter==null? null : filter.ToString());
       return await Gateway.PerformRequest<PmCompanyOrg[]>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }





      /// <summary>
      /// <br>Creates a new instance in children of this model.</br> 
      /// </summary>
      public static async Task<PmCompanyOrg> createForPmCompanyOrg (PmCompanyOrg data,string id) {
      // Same POST as createChildren, which creates a child under parent id.
      string path = @"PmCompanyOrgs/:id/children";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           postBody = JsonConvert.SerializeObject(data);
       return await Gateway.PerformRequest<PmCompanyOrg>(path, postBody, "POST", query).ConfigureAwait(false);

         

      }




      /// <summary>
      /// <br>Deletes all children of this model.</br> 
      /// </summary>
      public static async Task deleteForPmCompanyOrg (string id) {
      // Deletes every child of id, like deleteChildren.
      string path = @"PmCompanyOrgs/:id/children";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
       await Gateway.PerformRequest<string>(path, postBody, "DELETE", query).ConfigureAwait(false);

         
         

      }



      /// <summary>
      /// <br>Counts children of PmCompanyOrg.</br> 
      /// </summary>
      public static async Task<double> countForPmCompanyOrg (string id,string where = null) {
      // Same request and first-property unwrapping as countChildren.
      string path = @"PmCompanyOrgs/:id/children/count";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           query.Add("where",where==null? null : where.ToString());
         return JObject.Parse((await Gateway.PerformRequest<object>(path, postBody, "GET", query).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();  


         

      }




      /// <summary>
      /// <br>Fetches belongsTo relation companyOrg.</br> 
      /// </summary>
      public static async Task<PmCompanyOrg> getForPmCompanyEmployee (string id,bool refresh = false) {
      // Starts from a PmCompanyEmployees path, so id is the employee's key and the result is the
      // organization the employee is linked to.
      string path = @"PmCompanyEmployees/:id/companyOrg";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           query.Add("refresh",refresh? refresh.ToString() : null);
       return await Gateway.PerformRequest<PmCompanyOrg>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }






  }
}
