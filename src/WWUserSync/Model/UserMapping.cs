using Newtonsoft.Json.Linq;

namespace WWUserSync.Model {
    /// <summary>
    /// A mapping of the school administration, such as a class ("class") that users are mapped to.
    /// </summary>
    class UserMapping {
        public int Id;
        public string Name;
        public string GroupType;
        public int SubType;

        public UserMapping() {
        }

        public UserMapping(JObject json) {
            Id = (int)json["id"];
            Name = (string)json["name"];
            GroupType = (string)json["type"];
            SubType = (int)json["sub_type"];
        }
    }
}
