/*
 * Builds a group from the login JSON and answers permission questions for it by combining up to
 * three right lists. The base Role constructor fills the global rights, and this constructor adds
 * the moderator, the member rights and, only when the JSON has them, the reduced rights. HasRight
 * grants a module right only when the global and member lists allow it and, if reduced rights
 * exist, that list allows it too.
 */
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace CourseletEditor.Model
{
    /// <summary>
    /// Represents a WebWeaver-Group with all the metadata gathered when "login" was called. 
    /// </summary>
    public class Group : Role
    {
        public List<User> Members = new List<User>();
        public List<string> MemberRights;
        public List<string> ReducedRights;
        public List<Mapping> Mappings;
        public User Moderator;
        /// <summary>
        /// Leaves BaseRights and MemberRights null, so HasRight would fail on a group built this
        /// way; only the JSON constructor prepares those lists.
        /// </summary>
        public Group() { }

        public Group(JObject json) : base(json)
        {
            JObject m = (JObject)json["moderator"];
            Moderator = null;
            // A moderator object without a login key counts as no moderator, and Moderator stays
            // null.
            if (m != null && m["login"] != null)
            {
                Moderator = new User(m);
            }
            JArray memberrights = (JArray)json["member_rights"];
            MemberRights = new List<string>();
            if (memberrights != null)
            {
                for (int i = 0; i < memberrights.Count(); i++)
                {
                    MemberRights.Add((string)memberrights[i]);
                }
            }
            // ReducedRights stays null when the key is absent and becomes a possibly empty list
            // when present. HasRight treats the two differently: null means no reduction, while an
            // empty list denies every module.
            JArray reducedrights = (JArray)json["reduced_rights"];
            if (reducedrights != null)
            {
                ReducedRights = new List<string>();
                for (int i = 0; i < reducedrights.Count(); i++)
                {
                    ReducedRights.Add((string)reducedrights[i]);
                }
            }
        }
        /// <summary>
        /// Check if the group has the requested right (as listed in RightDefinition.R_TYPE). Considers
        /// all three "roles"/rights-sets (global, member-right of user in group, reduced right of group for user)
        /// </summary>
        public new bool HasRight(string module, string right)
        {
            // The global rights must grant it first. The method hides Role.HasRight rather than
            // overriding it, so a call through a Role-typed variable runs only the base check.
            if (!base.HasRight(module, right)) return false;
            string memberRight = null;
            // As in the base check, the first entry starting with the module name decides; for
            // module files, the entry files_write leaves _write, which RightContainsRight strips
            // to write.
            foreach (string r in MemberRights)
            {
                if (r.StartsWith(module))
                {
                    memberRight = r.Substring(module.Length);
                    break;
                }
            }
            // A missing member entry for the module denies the right.
            if (!(Utils.Utilities.RightContainsRight(memberRight, right))) { return false; }

            string reducedRight = null;
            if (ReducedRights != null)
            {
                foreach (string r in ReducedRights)
                {
                    if (r.StartsWith(module))
                    {
                        reducedRight = r.Substring(module.Length);
                        break;
                    }
                }
                // When reduced rights exist, the module must also appear there with a sufficient
                // right.
                return Utils.Utilities.RightContainsRight(reducedRight, right);
            }
            else
            {
                return true;
            }
        }
    }
}
