using ObneTor.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ObneTor.Service
{
    /* <summary>
       Email Service API
         * </summary> */

    public class Emails : CRUDInterface<Email>
    {





    }
}
