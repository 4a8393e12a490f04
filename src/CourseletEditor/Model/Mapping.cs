/*
 * Reads an id and a display name from a JSON object's id and name keys.
 */
using Newtonsoft.Json.Linq;

namespace CourseletEditor.Model
{
    public class Mapping
    {
        public int Id;
        public string Name;

        public Mapping() { }

        public Mapping(JObject json)
        {
            Id = (int)json["id"];
            Name = (string)json["name"];
        }
    }
    
}
