using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using CourseletEditor.Utils;

namespace CourseletEditor.Model
{
    /// <summary>
    /// Represents a date (possibly timstamp) with the optional info who performed the associated action.
    /// </summary>
    public class ObjectDate
    {
        public long Timestamp;
        public User User;

        public ObjectDate(JObject json)
        {
            // date is required and must be numeric, otherwise the cast throws.
            Timestamp = (long)json["date"];
            if (json["user"] != null) { User = new User((JObject)json["user"]); }
        }
    }

    /// <summary>
    /// Base type for all designs of user, group enrollments.
    /// </summary>
    public class Role
    {
        public string Login;
        public string Name;
        public int Type;
        public List<string> BaseRights;
        public string ForeignId;
        public int Flag;
        public string Password;
        public int Mapping = 0;
        public bool LoginUnchanged;

        //helper Property for UI display. Do NOT serialize!
        public string MappingString = "";
        public Role() { }
        /// <summary>
        /// A null json leaves every field at its default, with BaseRights null. "fullname" takes
        /// precedence over "name_hr", and "mapping1" over "mapping".
        /// </summary>
        public Role(JObject json)
        {
            if (json == null) return;
            Login = (string)json["login"];
            Name = (string)json["name_hr"];
            if (json["fullname"] != null) { Name = (string)json["fullname"]; }

            // type is required; a missing value makes the cast throw.
            Type = (int)json["type"];
            if (json["uid"] != null) { ForeignId = (string)json["uid"]; }
            if (json["mapping"] != null) { Mapping = (int)json["mapping"]; }
            if (json["mapping1"] != null) { Mapping = (int)json["mapping1"]; }

            var rights = (JArray)json["base_rights"];

            BaseRights = new List<string>();

            if (rights != null)
            {

                for (int i = 0; i < rights.Count(); i++)
                {
                    BaseRights.Add((string)rights[i]);
                }
            }
        }
        /// <summary>
        /// Unknown type codes fall back to "Rolle".
        /// </summary>
        public string TypeString()
        {

            switch (Type)
            {
                case 0:
                    return "Lehrer";
                case 1:
                    return "Schüler";
                case 2:
                    return "Partner";
                case 3:
                    return "Eltern";
                case 18:
                    return "Gruppe";
                case 19:
                    return "Klasse";
                default:
                    return "Rolle";
            }
        }
        /// <summary>
        /// Checks if the user has the requested right (as listed in RightDefinition.R_TYPE).. Performss
        /// a suffix comparison for the module and content-rights. For horizontal modules this worked only by accident...
        /// <param name="right">RightsDefinition.get().getRight(...)</param>
        /// </summary>
        public bool HasRight(string module, string right)
        {
            string baseRight = null;
            foreach (string r in BaseRights)
            {
                if (r.StartsWith(module))
                {
                    // With module "files_" and base right "files_write" the remainder is "write".
                    baseRight = r.Substring(module.Length);
                    break;
                }
            }

            return Utilities.RightContainsRight(baseRight, right);
        }
    }
}
