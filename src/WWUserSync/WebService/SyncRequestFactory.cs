/*
 * Builds the request batches that SyncApiConnector posts to the user-sync web service. Each public
 * Create method appends four entries in a fixed order through the inherited Add. The first is a
 * set-session entry carrying LoginData.CurrentSession. The second is a set-focus entry of type
 * "administration" on the given login. The third is the one operation entry built by the matching
 * Add...Request helper, and the last is a get-information entry. SyncApiConnector makes a fresh
 * factory for every call and sends factory.Request as a string. The helpers leave optional values
 * out of the params object instead of sending them as null.
 */
using CourseletEditor.Utils;
using CourseletEditor.WebService;
using Newtonsoft.Json.Linq;

namespace WWUserSync.WebService {
    /// <summary>
    /// Each instance is filled by exactly one Create call in SyncApiConnector, so one request
    /// string holds one batch.
    /// </summary>
    class SyncRequestFactory : BaseRequestFactory {
        /// <summary>
        /// SyncApiConnector.GetUsers calls this with offset 0 first, then with the offset returned
        /// in each RESUME reply, building one page per factory.
        /// </summary>
        public void CreateGetUsersRequest(string login, int offset) {
            // Build request

            // Set session
            AddSetSessionRequest(LoginData.CurrentSession);
            // Set focus on current school
            AddSetFocusRequest("administration", login);
            // Get users
            AddGetUsersRequest(offset);
            // Get information
            AddGetInformationRequest();

        }

        /// <summary>
        /// Reads all mappings of the focused school administration.
        /// </summary>
        public void CreateGetMappingsRequest(string login) {
            // Build request

            // Set session
            AddSetSessionRequest(LoginData.CurrentSession);
            // Set focus on current school
            AddSetFocusRequest("administration", login);
            // Get user mappings
            AddGetMappingsRequest();
            // Get information
            AddGetInformationRequest();
        }

        /// <summary>
        /// The mapping argument is the numeric mapping id, taken from UserMapping.Id by
        /// DeleteMapping.
        /// </summary>
        public void CreateDeleteMappingsRequest(string login, int mapping) {
            // Build request
         
            // Set session
            AddSetSessionRequest(LoginData.CurrentSession);
            // Set focus on current school
            AddSetFocusRequest("administration", login);
            // Delete user mapping
            AddDeleteMappingRequest(mapping);
            // Get information
            AddGetInformationRequest();
        }

        /// <summary>
        /// Name, type and subType come from the UserMapping passed to SyncApiConnector.AddMapping.
        /// </summary>
        public void CreateAddMappingsRequest(string login, string name, string type, int subType) {
            // Build request

            // Set session
            AddSetSessionRequest(LoginData.CurrentSession);
            // Set focus on current school
            AddSetFocusRequest("administration", login);
            // Add user mapping
            AddAddMappingRequest(name, type, subType);
            // Get information
            AddGetInformationRequest();
        }

        /// <summary>
        /// The password and mapping are forwarded unchanged; AddAddUserRequest decides whether they
        /// appear in the JSON.
        /// </summary>
        public void CreateAddUserRequest(string login, string userLogin, string name, string uid, string type, string password, int mapping) {
            // Build request

            // Set session
            AddSetSessionRequest(LoginData.CurrentSession);
            // Set focus on current school
            AddSetFocusRequest("administration", login);
            // Add user
            AddAddUserRequest(userLogin, name, uid, type, password, mapping);
            // Get information
            AddGetInformationRequest();
        }

        /// <summary>
        /// Whether oldLogin is null changes which identifying fields AddSetUserRequest writes, so
        /// name and userLogin may not be sent at all.
        /// </summary>
        public void CreateChangeUserRequest(string login, string userLogin, string name, string uid, string password, string oldLogin, int mapping) {
            // Build request

            // Set session
            AddSetSessionRequest(LoginData.CurrentSession);
            // Set focus on current school
            AddSetFocusRequest("administration", login);
            // Change user
            AddSetUserRequest(userLogin, name, uid, password, oldLogin, mapping);
            // Get information
            AddGetInformationRequest();
        }

        /// <summary>
        /// Unlike the school-level builders, the focus target is the group login, still with the
        /// "administration" focus type; the operation carries only the user's UID.
        /// </summary>
        public void CreateJoinUserRequest(string userUid, string groupLogin) {
            // Build request

            // Set session
            AddSetSessionRequest(LoginData.CurrentSession);
            // Set focus on given group
            AddSetFocusRequest("administration", groupLogin);
            // Join user
            AddJoinUserRequest(userUid);
            // Get information
            AddGetInformationRequest();
        }

        /// <summary>
        /// Mirrors CreateJoinUserRequest with a leave_user operation on the same group focus.
        /// </summary>
        public void CreateLeaveUserRequest(string userUid, string groupLogin) {
            // Build request

            // Set session
            AddSetSessionRequest(LoginData.CurrentSession);
            // Set focus on given group
            AddSetFocusRequest("administration", groupLogin);
            // Leave user
            AddLeaveUserRequest(userUid);
            // Get information
            AddGetInformationRequest();
        }

        /// <summary>
        /// The arguments are passed to AddSetModeratorRequest in swapped order, (moderatorLogin,
        /// groupUid), matching that method's (login, groupUid) signature.
        /// </summary>
        public void CreateSetModeratorRequest(string groupUid, string moderatorLogin, string schoolLogin) {
            // Build request

            // Set session
            AddSetSessionRequest(LoginData.CurrentSession);
            // Set focus on current school
            AddSetFocusRequest("administration", schoolLogin);
            // Set moderator
            AddSetModeratorRequest(moderatorLogin, groupUid);
            // Get information
            AddGetInformationRequest();
        }

        /// <summary>
        /// The focus is on the school given by schoolLogin; the user to delete is named only by
        /// login.
        /// </summary>
        public void CreateDeleteUserRequest(string userLogin, string schoolLogin) {
            // Build request

            // Set session
            AddSetSessionRequest(LoginData.CurrentSession);
            // Set focus on current school
            AddSetFocusRequest("administration", schoolLogin);
            // Delete user
            AddDeleteUserRequest(userLogin);
            // Get information
            AddGetInformationRequest();
        }

        /// <summary>
        /// "member" is always true, and the offset is only written when positive, e.g. offset 0
        /// gives {"member":true} and offset 250 gives {"member":true,"offset":250}.
        /// </summary>
        public void AddGetUsersRequest(int offset) {
            JObject request = new JObject();
            request.Add("method", "get_users");
            JObject parameter = new JObject();
            parameter.Add("member", true);
            if (offset > 0) {
                parameter.Add("offset", offset);
            }
            request.Add("params", parameter);
            Add(request);
        }

        /// <summary>
        /// An empty params object is still attached, so the entry has the same shape as the others.
        /// </summary>
        public void AddGetMappingsRequest() {
            JObject request = new JObject();
            request.Add("method", "get_mappings");
            JObject parameter = new JObject();
            request.Add("params", parameter);
            Add(request);
        }

        /// <summary>
        /// The subtype is written under the snake-case key "sub_type".
        /// </summary>
        public void AddAddMappingRequest(string name, string type, int subType) {
            JObject request = new JObject();
            request.Add("method", "add_mapping");
            JObject parameter = new JObject();
            parameter.Add("name", name);
            parameter.Add("type", type);
            parameter.Add("sub_type", subType);
            request.Add("params", parameter);
            Add(request);
        }

        public void AddDeleteMappingRequest (int id) {
            JObject request = new JObject();
            request.Add("method", "delete_mapping");
            JObject parameter = new JObject();
            parameter.Add("id", id);
            request.Add("params", parameter);
            Add(request);
        }

        /// <summary>
        /// Here login is the new user's login, sent as "user_name". A null password leaves the key
        /// out. The mapping is only sent as "mapping1" when it is positive, so 0 or -1 add the user
        /// without one.
        /// </summary>
        public void AddAddUserRequest(string login, string name, string uid, string type, string password, int mapping) {
            JObject request = new JObject();
            request.Add("method", "add_user");
            JObject parameter = new JObject();
            parameter.Add("fullname", name);
            parameter.Add("user_name", login);
            parameter.Add("uid", uid);
            parameter.Add("type", type);
            if (password != null) {
                parameter.Add("password", password);
            }
            if (mapping > 0) {
                parameter.Add("mapping1", mapping);
            }
            request.Add("params", parameter);
            Add(request);
        }

        /// <summary>
        /// Builds a set_user entry whose fields depend on oldLogin and on the mapping code.
        /// </summary>
        public void AddSetUserRequest(string login, string name, string uid, string password, string oldLogin, int mapping) {
            JObject request = new JObject();
            request.Add("method", "set_user");
            JObject parameter = new JObject();
            // With oldLogin set, the user is identified by "login" and neither fullname nor
            // user_name is written, so the name and login arguments are ignored; without it both
            // are written.
            if (oldLogin != null) {
                parameter.Add("login", oldLogin);
            } else {
                parameter.Add("fullname", name);
                parameter.Add("user_name", login);
            }
            parameter.Add("uid", uid);
            if (password != null) {
                parameter.Add("password", password);
            }
            // Three mapping cases: a positive id such as 5 sends "mapping1":5, -1 sends
            // "mapping1":0, and 0 or any other negative leaves the key out.
            if (mapping > 0) {
                parameter.Add("mapping1", mapping);
            } else if (mapping == -1) {
                parameter.Add("mapping1", 0);
            }
            request.Add("params", parameter);
            Add(request);
        }

        /// <summary>
        /// The group comes from the preceding focus entry; only the user UID is sent here.
        /// </summary>
        public void AddJoinUserRequest(string uid) {
            JObject request = new JObject();
            request.Add("method", "join_user");
            JObject parameter = new JObject();
            parameter.Add("uid", uid);
            request.Add("params", parameter);
            Add(request);
        }

        /// <summary>
        /// Same shape as the join entry, with method leave_user.
        /// </summary>
        public void AddLeaveUserRequest(string uid) {
            JObject request = new JObject();
            request.Add("method", "leave_user");
            JObject parameter = new JObject();
            parameter.Add("uid", uid);
            request.Add("params", parameter);
            Add(request);
        }

        /// <summary>
        /// Setting a moderator reuses the set_user method, with the group's UID as "uid" and the
        /// moderator's login under "moderator".
        /// </summary>
        public void AddSetModeratorRequest(string login, string groupUid) {
            JObject request = new JObject();
            request.Add("method", "set_user");
            JObject parameter = new JObject();
            parameter.Add("moderator", login);
            parameter.Add("uid", groupUid);
            request.Add("params", parameter);
            Add(request);
        }

        /// <summary>
        /// The user is identified by login under the key "login".
        /// </summary>
        public void AddDeleteUserRequest(string login) {
            JObject request = new JObject();
            request.Add("method", "delete_user");
            JObject parameter = new JObject();
            parameter.Add("login", login);
            request.Add("params", parameter);
            Add(request);
        }
    }
}
