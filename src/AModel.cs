/*
 * Gives models a ToJson method that uses Json.NET to serialize the instance's runtime type, so
 * subclass properties are included.
 */
using Newtonsoft.Json;

namespace MaterialButton
{
    public class AModel
    {
        public string ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
