/*
 * Adds typed readers for the get_users, add_mapping and get_mappings replies on top of the base
 * analyzer. Each reader calls Analyze first and only looks up its method's object when Success is
 * set, returning false, 0 or null otherwise.
 */
using CourseletEditor.WebService;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using WWUserSync.Model;

namespace WWUserSync.WebService {
    class SyncResponseAnalyzer : BaseResponseAnalyzer{

        public SyncResponseAnalyzer(string response) : base(response) {
        }

        public bool AnalyzeGetUsers() {
            Analyze();
            if (Success) {
                JObject jsonObj = ObjectForMethod("get_users");
                if (jsonObj != null) {
                    return true;
                }
            }
            return false;
        }

        public int AnalyzeAddMapping() {
            Analyze();
            if (Success) {
                JObject jsonObj = ObjectForMethod("add_mapping");
                // The type pattern also covers a null jsonObj or a missing or non-object
                // "mapping", so all such replies yield 0, the error id AddMapping returns.
                if (jsonObj?["mapping"] is JObject mapping) {
                    return (int)mapping["id"];
                }
            }
            return 0;
        }

        public List<UserMapping> AnalyzeGetMappings() {
            Analyze();
            if (Success) {
                JObject jsonObj = ObjectForMethod("get_mappings");
                if (jsonObj != null) {
                    List<UserMapping> mappings = new List<UserMapping>();
                    JArray mappingsJSON = (JArray)jsonObj["mappings"];
                    for (int i = 0; i < mappingsJSON.Count; i++) {
                        UserMapping userMapping = new UserMapping((JObject)mappingsJSON[i]);
                        mappings.Add(userMapping);
                    }

                    return mappings;
                }
                // A successful reply lacking the get_mappings object is turned into a failure, so
                // GetUserMappings tries session recovery instead of returning a null list as
                // success.
                Success = false;
            }
            return null;
        }

    }
}
