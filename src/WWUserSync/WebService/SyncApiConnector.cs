using CourseletEditor.Utils;
using CourseletEditor.WebService;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using WWUserSync.Model;

namespace WWUserSync.WebService {
    class SyncApiConnector : BaseApiConnector {
        /// <summary>
        /// Holds the message of the last unrecoverable failure. Successful calls leave it
        /// unchanged, and GetUsers and GetUserMappings never set it.
        /// </summary>
        public static string ErrorString = null;

        // stores list of user in class attribute during recursion
        public static JArray users = new JArray();

        /// <summary>
        /// Get users of the current school administration.
        /// </summary>
        /// <returns>Array of users, null on error</returns>
        public async static Task<JArray> GetUsers(string login, Action<int> progressAction, int offset = 0) {
            // users is static and collects pages across the recursive calls. Only a call with
            // offset 0 starts a fresh list, so callers must begin at 0, and two syncs running at
            // once would share one list.
            if (offset == 0) {
                users = new JArray();
            }

            // Create request to get users
            SyncRequestFactory factory = new SyncRequestFactory();
            factory.CreateGetUsersRequest(login, offset);

            // Post request and analyze response
            string response = await Post(factory.Request.ToString());
            SyncResponseAnalyzer analyzer = new SyncResponseAnalyzer(response);
            analyzer.AnalyzeGetUsers();

            // Check success
            var jsonObj = analyzer.ObjectForMethod("get_users");
            if (jsonObj != null) {
                // merge users to class attribute
                users.Merge(jsonObj["users"]);

                // check if max user is reached
                string returnValue = (string)jsonObj["return"];
                // "RESUME" means the server stopped before the end of the list. The returned
                // offset feeds both the progress callback and the next request; a reply with
                // offset 500 fetches the next page from 500.
                if ("RESUME".Equals(returnValue)) {
                    // get offset to resume later on
                    int offsetResult = (int)jsonObj["offset"];
                    progressAction(offsetResult);

                    // recall GetUsers
                    return await GetUsers(login, progressAction, offsetResult);
                }
            }
            // Reached only for the last page or for a failed one. After a recovered session the
            // same offset is requested again, and pages already merged are kept.
            if (!analyzer.Success) {
                if (await RecoverSession(analyzer)) {
                    return await GetUsers(login, progressAction, offset);
                }
            } else {
                return users;
            }

            // Null when the session cannot be recovered; any pages fetched so far stay in users.
            return null;
        }

        /// <summary>
        /// Get usermappings of current school administration.
        /// </summary>
        /// <returns>List of UserMapping elements, null on error</returns>
        public async static Task<List<UserMapping>> GetUserMappings(string login) {
            // Create request
            SyncRequestFactory factory = new SyncRequestFactory();
            factory.CreateGetMappingsRequest(login);

            // Post request and analyze response
            string response = await Post(factory.Request.ToString());
            SyncResponseAnalyzer analyzer = new SyncResponseAnalyzer(response);
            List<UserMapping> mappings = analyzer.AnalyzeGetMappings();

            // Check success
            if (!analyzer.Success) {
                // Every wrapper here retries itself with the same arguments after RecoverSession
                // succeeds. The retry repeats for as long as recovery keeps succeeding.
                if (await RecoverSession(analyzer)) {
                    return await GetUserMappings(login);
                }

            } else {
                // An empty mapping list counts as success and returns an empty list, not null.
                return mappings;
            }
            // Return result or error
            return null;
        }

        /// <summary>
        /// Add new usermapping with specified parameters.
        /// </summary>
        /// <param name="login">Login of school administration</param>
        /// <param name="mapping">Mapping holding name, type and subtype</param>
        /// <returns>Id of new mapping or 0 on error</returns>
        public async static Task<int> AddMapping(string login, UserMapping mapping) {
            // Create request
            SyncRequestFactory factory = new SyncRequestFactory();
            factory.CreateAddMappingsRequest(login, mapping.Name, mapping.GroupType, mapping.SubType);

            // Post request and analyze response
            string response = await Post(factory.Request.ToString());
            SyncResponseAnalyzer analyzer = new SyncResponseAnalyzer(response);
            // id is 0 whenever the reply fails, so callers can test for 0.
            int id = analyzer.AnalyzeAddMapping();

            if (!analyzer.Success) {
                if (await RecoverSession(analyzer)) {
                    return await AddMapping(login, mapping);
                }
                ErrorString = analyzer.errorMessage;
            }

            // Return new id or error
            return id;
        }

        /// <summary>
        /// Delte user mapping with specified id.
        /// </summary>
        /// <param name="mapping">User mapping to delete</param>
        /// <returns>True if operation was successful false otherwise</returns>
        public async static Task<bool> DeleteMapping(string login, UserMapping mapping) {
            // Create request
            SyncRequestFactory factory = new SyncRequestFactory();
            // Only mapping.Id is sent; the other fields of the mapping are not used.
            factory.CreateDeleteMappingsRequest(login, mapping.Id);

            // Post request and analyze response
            string response = await Post(factory.Request.ToString());
            SyncResponseAnalyzer analyzer = new SyncResponseAnalyzer(response);
            analyzer.Analyze();

            if (!analyzer.Success) {
                if (await RecoverSession(analyzer)) {
                    return await DeleteMapping(login, mapping);
                }
                ErrorString = analyzer.errorMessage;
            }

            return analyzer.Success;
        }

        /// <summary>
        /// Add user to current school administration using given parmeters.
        /// </summary>
        /// <param name="login">Login of school administration</param>
        /// <param name="userLogin">Login of user to create</param>
        /// <param name="name">Fullname of user to create</param>
        /// <param name="uid">UID of user to create</param>
        /// <param name="type">Type of user to create</param>
        /// <param name="password">Password of user to create</param>
        /// <returns>True if user was created false otherwise</returns>
        public static async Task<bool> AddRole(string login, string userLogin, string name, string uid, string type, string password, int mapping) {
            // Create request
            SyncRequestFactory factory = new SyncRequestFactory();
            // A null password is left out of the request, and mapping is sent only when it is
            // greater than 0.
            factory.CreateAddUserRequest(login, userLogin, name, uid, type, password, mapping);

            // Post request and analyze response
            string response = await Post(factory.Request.ToString());
            SyncResponseAnalyzer analyzer = new SyncResponseAnalyzer(response);
            analyzer.Analyze();

            if (!analyzer.Success) {
                if (await RecoverSession(analyzer)) {
                    return await AddRole(login, userLogin, name, uid, type, password, mapping);
                }
                ErrorString = analyzer.errorMessage;
            }

            // Return success
            return analyzer.Success;
        }

        /// <summary>
        /// Set user in current school administration using parameters.
        /// </summary>
        /// <param name="login">Login of school administration</param>
        /// <param name="userLogin">New login of user</param>
        /// <param name="name">New fullname of user</param>
        /// <param name="uid">New UID of user</param>
        /// <param name="password">New password of user</param>
        /// <param name="oldLogin">Old login of user to change</param>
        /// <returns>True if user was changed false otherwise</returns>
        public static async Task<bool> ChangeRole(string login, string userLogin, string name, string uid, string password, string oldLogin, int mapping) {
            // Create request
            SyncRequestFactory factory = new SyncRequestFactory();
            // A mapping greater than 0 sets it, -1 sends 0, and 0 sends nothing. When oldLogin is
            // set, the user is addressed by that login, and userLogin and name are not sent.
            factory.CreateChangeUserRequest(login, userLogin, name, uid, password, oldLogin, mapping);
            // Post request and analyze response
            string response = await Post(factory.Request.ToString());
            SyncResponseAnalyzer analyzer = new SyncResponseAnalyzer(response);
            analyzer.Analyze();
            if (!analyzer.Success) {
                if (await RecoverSession(analyzer)) {
                    return await ChangeRole(login, userLogin, name, uid, password, oldLogin, mapping);
                }
                ErrorString = analyzer.errorMessage;
            }
            // Return success
            return analyzer.Success;
        }

        /// <summary>
        /// Join user to group with given login.
        /// </summary>
        /// <param name="userUid">UID of user</param>
        /// <param name="groupLogin">Login of group</param>
        /// <returns>True on success false otherwise</returns>
        public static async Task<bool> JoinUser(string userUid, string groupLogin) {
            // Create request
            SyncRequestFactory factory = new SyncRequestFactory();
            // The focus is set on groupLogin, so the join applies to that group rather than to the
            // school.
            factory.CreateJoinUserRequest(userUid, groupLogin);

            // Post request and analyze response
            string response = await Post(factory.Request.ToString());
            SyncResponseAnalyzer analyzer = new SyncResponseAnalyzer(response);
            analyzer.Analyze();

            if (!analyzer.Success) {
                if (await RecoverSession(analyzer)) {
                    return await JoinUser(userUid, groupLogin);
                }
                ErrorString = analyzer.errorMessage;
            }

            // Return success
            return analyzer.Success;
        }

        /// <summary>
        /// Let user leave group with given login.
        /// </summary>
        /// <param name="userUid">UID of user</param>
        /// <param name="groupLogin">Login of group</param>
        /// <returns>True on success false otherwise</returns>
        public static async Task<bool> LeaveUser(string userUid, string groupLogin) {
            // Create request
            SyncRequestFactory factory = new SyncRequestFactory();
            factory.CreateLeaveUserRequest(userUid, groupLogin);

            // Post request and analyze response
            string response = await Post(factory.Request.ToString());
            SyncResponseAnalyzer analyzer = new SyncResponseAnalyzer(response);
            analyzer.Analyze();

            if (!analyzer.Success) {
                if (await RecoverSession(analyzer)) {
                    return await LeaveUser(userUid, groupLogin);
                }
                ErrorString = analyzer.errorMessage;
            }

            // Return success
            return analyzer.Success;
        }

        /// <summary>
        /// Set Moderator of group.
        /// </summary>
        /// <param name="groupUid">UID of group</param>
        /// <param name="moderatorLogin">Login of moderator</param>
        /// <param name="schoolLogin">Login of school</param>
        /// <returns>True on success false otherwise</returns>
        public static async Task<bool> SetModerator(string groupUid, string moderatorLogin, string schoolLogin) {
            // Create request
            SyncRequestFactory factory = new SyncRequestFactory();
            // Sent as set_user on the group uid with a moderator field, with the focus on the
            // school.
            factory.CreateSetModeratorRequest(groupUid, moderatorLogin, schoolLogin);

            // Post request and analyze response
            string response = await Post(factory.Request.ToString());
            SyncResponseAnalyzer analyzer = new SyncResponseAnalyzer(response);
            analyzer.Analyze();

            if (!analyzer.Success) {
                if (await RecoverSession(analyzer)) {
                    return await SetModerator(groupUid, moderatorLogin, schoolLogin);
                }
                ErrorString = analyzer.errorMessage;
            }

            // Return success
            return analyzer.Success;
        }

        /// <summary>
        /// Delete user of current school administration.
        /// </summary>
        /// <param name="userLogin">Login of user to delete</param>
        /// <returns>True if user was deleted false otherwise</returns>
        public static async Task<bool> DeleteUser(string userLogin, string schoolLogin) {
            // Create request
            SyncRequestFactory factory = new SyncRequestFactory();
            factory.CreateDeleteUserRequest(userLogin, schoolLogin);

            // Post request and analyze response
            string response = await Post(factory.Request.ToString());
            SyncResponseAnalyzer analyzer = new SyncResponseAnalyzer(response);
            analyzer.Analyze();

            if (!analyzer.Success) {
                if (await RecoverSession(analyzer)) {
                    return await DeleteUser(userLogin, schoolLogin);
                }
                ErrorString = analyzer.errorMessage;
            }

            // Return success
            return analyzer.Success;
        }


    }
}
