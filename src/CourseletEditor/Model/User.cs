using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using CourseletEditor.Utils;

namespace CourseletEditor.Model
{
    /// <summary>
    /// Represents a WebWeaver-User with all the metadata gathered when "login" was called.
    /// </summary>
    public class User : Role
    {
        public User BaseUser;
        public List<Group> Groups = new List<Group>();
        public List<User> Sorgeberechtigte = new List<User>();

        // For local storage, to be able to re-authenticate user
        public string Token;

        public bool isModerator = false;

        public User() { }
        public User(string login, string token)
        {
            Login = login;
            Token = token;
        }
        public JObject ToJObject()
        {
            JObject obj = new JObject();
            obj["login"] = Login;
            obj["token"] = Token;
            return obj;
        }


        /// <summary>
        /// Parsed groups, when present, get the user itself added as the first entry.
        /// </summary>
        public User(JObject json) : base(json)
        {
            if (json["base_user"] != null)
            {
                BaseUser = new User((JObject)json["base_user"]);
            }

            Groups = new List<Group>();
            if (json["member"] != null)
            {
                LoadGroups((JArray)json["member"]);
            }
        }

        /// <summary>
        /// The entry built for the user itself is inserted at index 0 after sorting by name, so it
        /// stays first.
        /// </summary>
        public void LoadGroups(JArray groups)
        {
            Groups = new List<Group>();
            Group me = new Group();
            me.Login = Login;
            me.Name = Name;

            if (groups != null)
            {
                for (int i = 0; i < groups.Count(); i++)
                {
                    Groups.Add(new Group((JObject)groups[i]));
                }
            }
            Groups = Groups.OrderBy(o => o.Name).ToList();
            Groups.Insert(0, me);
        }
        /// <summary>
        /// Checks if the user has the requested right (as listed in RightDefinition.R_TYPE) in the given context.
        /// The "special" group is permitted that represents the user himself. Note, there is no complicated policy 
        /// evaluation. We simply check if the user has the right "from everywhere".
        /// </summary>
        public bool HasRightInGroup(string group, string module, string right)
        {
            if (group.Equals(Login)) return HasRight(module, right);
            else
            {
                foreach (Group g in Groups)
                {
                    if (group.Equals(g.Login))
                    {
                        return g.HasRight(module, right);
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Returns a login for which the user has the given right.
        /// The "special" group is permitted that represents the user himself. Note, there is no complicated policy 
        /// evaluation. We simply check if the user has the right "from everywhere".
        /// </summary>
        public string GetLoginForRight(string module, string right)
        {
            foreach (Group g in Groups)
            {
                if (!g.Login.Equals(Login) && g.HasRight(module, right))
                {
                    return g.Login;
                }
            }
            return null;
        }
    }
}
