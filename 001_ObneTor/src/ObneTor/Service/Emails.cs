using ObneTor;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace ObneTor.Service
{
    /// <summary>
    /// A hierarchy of classes containing services.
    /// </summary>
    public class Emails : CRUDInterface<Email>
    {
    }
}
