/*
 * Wraps the REST endpoints for article types, their parent and their children as static async
 * methods. Each method fills a relative path template by replacing ":id" and ":fk" with the given
 * keys. It then builds a query dictionary and a body string and passes them, with an HTTP verb, to
 * Gateway.PerformRequest, which returns the typed result. Writes serialize the model into the body
 * with Json.NET, while reads and deletes send an empty body. The class keeps no state between
 * calls, and the ForPmArticleType methods send the same requests as their Children counterparts.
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
  /// Adds relation endpoints as static methods, so callers use them without creating an instance of
  /// the class.
  /// </summary>
  public class PmArticleTypes  : CRUDInterface <PmArticleType>  {
    /// <summary>
    /// <br>Fetches belongsTo relation parent.</br> 
    /// </summary>
      public static async Task<PmArticleType> getParent (string id,bool refresh = false) {
      // The ":id" placeholder is filled with the plain string Replace, so a null id removes it and
      // yields "PmArticleTypes//parent".
      string path = @"PmArticleTypes/:id/parent";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           // When refresh is true the value is bool.ToString(), which is "True" with a capital T.
           // When refresh is false the key is still added, but with a null value, and Gateway
           // decides what the request carries for it.
           query.Add("refresh",refresh? refresh.ToString() : null);
       // ConfigureAwait(false) lets the continuation run on any thread instead of the caller's
       // synchronization context. The typed result from Gateway is returned as is.
       return await Gateway.PerformRequest<PmArticleType>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }


      /// <summary>
      /// <br>Find a related item by id for children.</br> 
      /// </summary>
      public static async Task<PmArticleType> findByIdChildren (string id,  string fk) {
      string path = @"PmArticleTypes/:id/children/:fk";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          // The placeholders are replaced in sequence: id "7" and fk "12" give
          // "PmArticleTypes/7/children/12". An id that contains the text ":fk" would also be
          // rewritten by the second Replace.
          path = path.Replace(":id", id).Replace(":fk", fk);
       return await Gateway.PerformRequest<PmArticleType>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }



      /// <summary>
      /// <br>Delete a related item by id for children.</br> 
      /// </summary>
      public static async Task destroyByIdChildren (string id,  string fk) {
      string path = @"PmArticleTypes/:id/children/:fk";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id).Replace(":fk", fk);
       // The response is requested as a string and then dropped, so the returned Task only signals
       // that the request finished or failed.
       await Gateway.PerformRequest<string>(path, postBody, "DELETE", query).ConfigureAwait(false);

         
         

      }



      /// <summary>
      /// <br>Update a related item by id for children.</br> 
      /// </summary>
      public static async Task<PmArticleType> updateByIdChildren (PmArticleType data,string id,  string fk) {
      string path = @"PmArticleTypes/:id/children/:fk";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id).Replace(":fk", fk);
           // The whole model is serialized with default Json.NET settings, so null properties are
           // written as JSON null and sent with the PUT.
           postBody = JsonConvert.SerializeObject(data);
       return await Gateway.PerformRequest<PmArticleType>(path, postBody, "PUT", query).ConfigureAwait(false);

         

      }


      /// <summary>
      /// <br>Queries children of PmArticleType.</br> 
      /// </summary>
      public static async Task<IList<PmArticleType>> getChildren (string id,string filter = null) {
      string path = @"PmArticleTypes/:id/children";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           // A null filter gives a null query value. Any other string passes through unchanged,
           // because string.ToString returns the same text.
           query.Add("filter",filter==null? null : filter.ToString());
       // The array from the gateway is returned as an IList, so it has a fixed size and calls such
       // as Add on it throw NotSupportedException.
       return await Gateway.PerformRequest<PmArticleType[]>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }





      /// <summary>
      /// <br>Creates a new instance in children of this model.</br> 
      /// </summary>
      public static async Task<PmArticleType> createChildren (PmArticleType data,string id) {
      string path = @"PmArticleTypes/:id/children";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           // The POST goes to the collection path, so the new child is created under parent id,
           // with the serialized model as the body.
           postBody = JsonConvert.SerializeObject(data);
       return await Gateway.PerformRequest<PmArticleType>(path, postBody, "POST", query).ConfigureAwait(false);

         

      }




      /// <summary>
      /// <br>Deletes all children of this model.</br> 
      /// </summary>
      public static async Task deleteChildren (string id) {
      string path = @"PmArticleTypes/:id/children";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
       // Unlike destroyByIdChildren, this path has no ":fk" segment, so the DELETE targets the
       // whole children collection of id.
       await Gateway.PerformRequest<string>(path, postBody, "DELETE", query).ConfigureAwait(false);

         
         

      }



      /// <summary>
      /// <br>Counts children of PmArticleType.</br> 
      /// </summary>
      public static async Task<double> countChildren (string id,string where = null) {
      string path = @"PmArticleTypes/:id/children/count";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           // A null where adds a null query value, the same way filter does in getChildren.
           query.Add("where",where==null? null : where.ToString());
         // The raw response is turned into text, parsed as a JSON object, and the value of its
         // first property is converted to double. For {"count": 4}, First is the "count" property,
         // its First is 4, and 4.0 is returned. A response that is not a JSON object makes
         // JObject.Parse throw, and an empty object leaves First null, so the chained access
         // throws.
         return JObject.Parse((await Gateway.PerformRequest<object>(path, postBody, "GET", query).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();  


         

      }



      /// <summary>
      /// <br>Fetches belongsTo relation articleType.</br> 
      /// </summary>
      public static async Task<PmArticleType> getForPmArticle (string id,bool refresh = false) {
      // Starts from a PmArticles path, so id here is the article's key and the result is the
      // article type that the article points to.
      string path = @"PmArticles/:id/articleType";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           query.Add("refresh",refresh? refresh.ToString() : null);
       return await Gateway.PerformRequest<PmArticleType>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }




      /// <summary>
      /// <br>Fetches belongsTo relation parent.</br> 
      /// </summary>
      public static async Task<PmArticleType> getForPmArticleType (string id,bool refresh = false) {
      // Builds exactly the same request as getParent, so both methods return the same parent for a
      // given id.
      string path = @"PmArticleTypes/:id/parent";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           query.Add("refresh",refresh? refresh.ToString() : null);
       return await Gateway.PerformRequest<PmArticleType>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }





      /// <summary>
      /// <br>Find a related item by id for children.</br> 
      /// </summary>
      public static async Task<PmArticleType> findByIdForPmArticleType (string id,  string fk) {
      // Same path, verb and result type as findByIdChildren.
      string path = @"PmArticleTypes/:id/children/:fk";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id).Replace(":fk", fk);
       return await Gateway.PerformRequest<PmArticleType>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }



      /// <summary>
      /// <br>Delete a related item by id for children.</br> 
      /// </summary>
      public static async Task destroyByIdForPmArticleType (string id,  string fk) {
      // Sends the same DELETE as destroyByIdChildren and likewise discards the response.
      string path = @"PmArticleTypes/:id/children/:fk";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id).Replace(":fk", fk);
       await Gateway.PerformRequest<string>(path, postBody, "DELETE", query).ConfigureAwait(false);

         
         

      }



      /// <summary>
      /// <br>Update a related item by id for children.</br> 
      /// </summary>
      public static async Task<PmArticleType> updateByIdForPmArticleType (PmArticleType data,string id,  string fk) {
      // Sends the same PUT as updateByIdChildren, with the model serialized into the body.
      string path = @"PmArticleTypes/:id/children/:fk";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id).Replace(":fk", fk);
           postBody = JsonConvert.SerializeObject(data);
       return await Gateway.PerformRequest<PmArticleType>(path, postBody, "PUT", query).ConfigureAwait(false);

         

      }


      /// <summary>
      /// <br>Queries children of PmArticleType.</br> 
      /// </summary>
      public static async Task<IList<PmArticleType>> getForPmArticleType1 (string id,string filter = null) {
      // Same request as getChildren, and the result is also a fixed-size array.
      string path = @"PmArticleTypes/:id/children";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           query.Add("filter",filter==null? null : filter.ToString());
       return await Gateway.PerformRequest<PmArticleType[]>(path, postBody, "GET", query).ConfigureAwait(false);

         

      }





      /// <summary>
      /// <br>Creates a new instance in children of this model.</br> 
      /// </summary>
      public static async Task<PmArticleType> createForPmArticleType (PmArticleType data,string id) {
      // Same POST as createChildren, which creates a child under parent id.
      string path = @"PmArticleTypes/:id/children";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           postBody = JsonConvert.SerializeObject(data);
       return await Gateway.PerformRequest<PmArticleType>(path, postBody, "POST", query).ConfigureAwait(false);

         

      }




      /// <summary>
      /// <br>Deletes all children of this model.</br> 
      /// </summary>
      public static async Task deleteForPmArticleType (string id) {
      // Removes the whole children collection of id, like deleteChildren.
      string path = @"PmArticleTypes/:id/children";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
       await Gateway.PerformRequest<string>(path, postBody, "DELETE", query).ConfigureAwait(false);

         
         

      }



      /// <summary>
      /// <br>Counts children of PmArticleType.</br> 
      /// </summary>
      public static async Task<double> countForPmArticleType (string id,string where = null) {
      // Same request as countChildren. The first property of the returned object is read as the
      // count.
      string path = @"PmArticleTypes/:id/children/count";
       IDictionary<string, string> query = new Dictionary<string, string>();
       string postBody = "";
          path = path.Replace(":id", id);
           query.Add("where",where==null? null : where.ToString());
         return JObject.Parse((await Gateway.PerformRequest<object>(path, postBody, "GET", query).ConfigureAwait(false)).ToString()).First.First.ToObject<double>();  


         

      }




  }
}
