// Stand-in for the learning platform, which can't be had here: it keeps accounts, groups,
// mappings, sessions and tokens in memory, seeded from seed.json, and answers the JSON-RPC calls
// that WebWeaverConnect sends.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    public class Account
    {
        public string Login, Name, Uid, Password, Moderator;
        public int Type, Mapping;
        public JArray BaseRights = new JArray(), MemberRights = new JArray();
        public List<string> Members = new List<string>();
    }

    public class Platform
    {
        public readonly Dictionary<string, Account> Accounts = new Dictionary<string, Account>(StringComparer.OrdinalIgnoreCase);
        public readonly Dictionary<int, JObject> Mappings = new Dictionary<int, JObject>();
        public readonly Dictionary<string, string> Sessions = new Dictionary<string, string>();
        public readonly Dictionary<string, string> Tokens = new Dictionary<string, string>();
        public readonly Account School;
        private readonly int pageSize;
        private int nextMapping = 1;

        public Platform(string seedFile, int pageSize)
        {
            this.pageSize = pageSize;
            JObject seed = JObject.Parse(File.ReadAllText(seedFile));
            foreach (JObject a in seed["accounts"])
            {
                Accounts[(string)a["login"]] = new Account
                {
                    Login = (string)a["login"], Name = (string)a["name"], Type = (int)a["type"], Uid = (string)a["uid"],
                    Password = (string)a["password"], Mapping = (int?)a["mapping"] ?? 0,
                    BaseRights = (JArray)a["base_rights"] ?? new JArray(), MemberRights = (JArray)a["member_rights"] ?? new JArray(),
                    Members = a["members"]?.ToObject<List<string>>() ?? new List<string>()
                };
            }
            foreach (JObject m in seed["mappings"])
            {
                Mappings[(int)m["id"]] = m;
                nextMapping = Math.Max(nextMapping, (int)m["id"] + 1);
            }
            School = Accounts.Values.First(a => a.Type == 16);
        }

        /// <summary>The school's people (groups and organisations aside), by login.</summary>
        public List<Account> People => Accounts.Values.Where(a => a.Type < 16).OrderBy(a => a.Login, StringComparer.Ordinal).ToList();

        /// <summary>Answers one batch; its calls share the session that login or set_session set.</summary>
        public string Handle(string body)
        {
            lock (this)
            {
                var answers = new JArray();
                string session = null, focus = null;
                foreach (JObject request in JArray.Parse(body))
                {
                    string method = (string)request["method"];
                    JObject p = (JObject)request["params"] ?? new JObject();
                    var result = new JObject { ["method"] = method, ["return"] = "OK" };
                    string error;
                    try
                    {
                        error = Call(method, p, result, ref session, ref focus);
                    }
                    catch (Exception e) when (e is FormatException || e is InvalidCastException || e is ArgumentException)
                    {
                        error = "Ungültige Parameter: " + e.Message;
                    }
                    if (error != null)
                    {
                        result["return"] = "ERROR";
                        result["error"] = error;
                    }
                    Console.WriteLine(method + " " + p.ToString(Newtonsoft.Json.Formatting.None) + " -> " + result["return"] + (error != null ? ": " + error : ""));
                    answers.Add(new JObject { ["jsonrpc"] = "2.0", ["id"] = request["id"], ["result"] = result });
                }
                return answers.ToString();
            }
        }

        private string Call(string method, JObject p, JObject result, ref string session, ref string focus)
        {
            if (method == "login")
            {
                Account account = Find((string)p["login"]);
                bool known = account != null && (p["token"] != null
                    ? Tokens.TryGetValue((string)p["token"], out string owner) && owner.Equals(account.Login, StringComparison.OrdinalIgnoreCase)
                    : account.Password != null && account.Password == (string)p["password"]);
                if (!known) return "Login oder Passwort ist falsch.";
                session = Guid.NewGuid().ToString("N");
                Sessions[session] = account.Login;
                focus = null;
                Describe(account, result);
                result["member"] = new JArray(Accounts.Values.Where(g => g.Members.Contains(account.Login, StringComparer.OrdinalIgnoreCase)).Select(g =>
                    Describe(g, new JObject { ["member_rights"] = g.MemberRights })));
                return null;
            }
            if (method == "set_session")
            {
                if (!Sessions.ContainsKey((string)p["session_id"] ?? "")) return "Die Session ist abgelaufen.";
                session = (string)p["session_id"];
                return null;
            }
            if (session == null) return "Nicht angemeldet.";
            string me = Sessions[session];

            switch (method)
            {
                case "get_information":
                    result["session_id"] = session;
                    result["login"] = me;
                    return null;
                case "logout":
                    Sessions.Remove(session);
                    session = null;
                    return null;
                case "set_focus":
                    return SetFocus((string)p["object"], Find((string)p["login"]), me, ref focus);
                case "register_master":
                    if (focus != "trusts") return "Kein Fokus auf trusts.";
                    string token = Guid.NewGuid().ToString("N");
                    Tokens[token] = me;
                    result["token"] = token;
                    return null;
            }

            if (focus != School.Login && !(focus != null && focus != "trusts" && (method == "join_user" || method == "leave_user")))
                return "Kein Fokus auf der Schulverwaltung.";
            Account target;
            switch (method)
            {
                case "get_users":
                    int offset = (int?)p["offset"] ?? 0;
                    List<Account> people = People;
                    result["users"] = new JArray(people.Skip(offset).Take(pageSize).Select(a => new JObject
                    {
                        ["login"] = a.Login, ["fullname"] = a.Name, ["type"] = a.Type, ["uid"] = a.Uid, ["mapping1"] = a.Mapping
                    }));
                    result["offset"] = offset + pageSize;
                    if (offset + pageSize < people.Count) result["return"] = "RESUME";
                    return null;
                case "get_mappings":
                    result["mappings"] = new JArray(Mappings.Values);
                    return null;
                case "add_mapping":
                    var mapping = new JObject { ["id"] = nextMapping++, ["name"] = (string)p["name"], ["type"] = (string)p["type"], ["sub_type"] = (int?)p["sub_type"] ?? 0 };
                    Mappings[(int)mapping["id"]] = mapping;
                    result["mapping"] = mapping;
                    return null;
                case "delete_mapping":
                    if (!Mappings.Remove((int)p["id"])) return "Unbekannte Zuordnung " + p["id"] + ".";
                    foreach (Account a in Accounts.Values.Where(a => a.Mapping == (int)p["id"])) a.Mapping = 0;
                    return null;
                case "add_user":
                    string login = (string)p["user_name"];
                    if (string.IsNullOrEmpty(login) || Accounts.ContainsKey(login)) return "Der Login " + login + " ist schon vergeben.";
                    if (!MappingKnown(p)) return "Unbekannte Zuordnung " + p["mapping1"] + ".";
                    if (Accounts.Values.Any(a => a.Uid != null && a.Uid == (string)p["uid"])) return "Die ID " + p["uid"] + " ist schon vergeben.";
                    Accounts[login] = new Account
                    {
                        Login = login, Name = (string)p["fullname"], Uid = (string)p["uid"], Type = (int)p["type"],
                        Password = (string)p["password"], Mapping = (int?)p["mapping1"] ?? 0
                    };
                    return null;
                case "set_user":
                    if (p["moderator"] != null)
                    {
                        target = Accounts.Values.FirstOrDefault(a => a.Type == 18 && a.Uid == (string)p["uid"]);
                        if (target == null || Find((string)p["moderator"]) == null) return "Unbekannte Gruppe oder unbekannter Moderator.";
                        target.Moderator = Find((string)p["moderator"]).Login;
                        return null;
                    }
                    target = p["login"] != null ? Find((string)p["login"]) : People.FirstOrDefault(a => a.Uid != null && a.Uid == (string)p["uid"]);
                    if (target == null) return "Unbekannter Benutzer " + (p["login"] ?? p["uid"]) + ".";
                    string newLogin = (string)p["user_name"];
                    if (newLogin != null && !newLogin.Equals(target.Login, StringComparison.OrdinalIgnoreCase))
                    {
                        if (Accounts.ContainsKey(newLogin)) return "Der Login " + newLogin + " ist schon vergeben.";
                        Accounts.Remove(target.Login);
                        target.Login = newLogin;
                        Accounts[newLogin] = target;
                    }
                    if (!MappingKnown(p)) return "Unbekannte Zuordnung " + p["mapping1"] + ".";
                    target.Name = (string)p["fullname"] ?? target.Name;
                    target.Uid = (string)p["uid"] ?? target.Uid;
                    target.Password = (string)p["password"] ?? target.Password;
                    target.Mapping = (int?)p["mapping1"] ?? target.Mapping;
                    return null;
                case "delete_user":
                    target = Find((string)p["login"]);
                    if (target == null || target.Type >= 16) return "Unbekannter Benutzer " + p["login"] + ".";
                    Accounts.Remove(target.Login);
                    foreach (Account group in Accounts.Values) group.Members.Remove(target.Login);
                    return null;
                case "join_user":
                case "leave_user":
                    Account joined = Accounts[focus];
                    target = People.FirstOrDefault(a => a.Uid != null && a.Uid == (string)p["uid"]);
                    if (target == null) return "Unbekannter Benutzer " + p["uid"] + ".";
                    if (method == "join_user")
                    {
                        if (!joined.Members.Contains(target.Login)) joined.Members.Add(target.Login);
                        return null;
                    }
                    return joined.Members.Remove(target.Login) ? null : target.Login + " ist kein Mitglied von " + joined.Login + ".";
            }
            return "Unbekannte Methode " + method + ".";
        }

        /// <summary>
        /// An account acts on its own trusts; a member of the school administers the school and
        /// its groups.
        /// </summary>
        private string SetFocus(string focusObject, Account target, string me, ref string focus)
        {
            bool allowed = target != null && (focusObject == "trusts"
                ? target.Login.Equals(me, StringComparison.OrdinalIgnoreCase)
                : focusObject == "administration" && School.Members.Contains(me, StringComparer.OrdinalIgnoreCase)
                    && (target == School || (target.Type == 18 && target.Login.EndsWith(School.Login.Substring(School.Login.IndexOf('@'))))));
            if (!allowed) return "Keine Berechtigung für " + focusObject + " von " + target?.Login + ".";
            focus = focusObject == "trusts" ? "trusts" : target.Login;
            return null;
        }

        private bool MappingKnown(JObject p)
        {
            int mapping = (int?)p["mapping1"] ?? 0;
            return mapping == 0 || Mappings.ContainsKey(mapping);
        }

        private Account Find(string login)
        {
            return login != null && Accounts.TryGetValue(login, out Account account) ? account : null;
        }

        private static JObject Describe(Account a, JObject into)
        {
            into["login"] = a.Login;
            into["name_hr"] = a.Name;
            into["type"] = a.Type;
            into["base_rights"] = a.BaseRights;
            return into;
        }
    }
}
