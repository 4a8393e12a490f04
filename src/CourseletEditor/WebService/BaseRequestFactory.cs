using Newtonsoft.Json.Linq;

namespace CourseletEditor.WebService
{
    /// <summary>
    /// Collects the JSON-RPC 2.0 requests of one batch. Each request gets a running id, starting
    /// at 1 for every new factory.
    /// </summary>
    class BaseRequestFactory
    {
        public JArray Request = new JArray();
        private int id = 0;

        public void Add(JObject request)
        {
            request.AddFirst(new JProperty("id", ++id));
            request.AddFirst(new JProperty("jsonrpc", "2.0"));
            Request.Add(request);
        }

        private void AddMethod(string method, JObject parameter)
        {
            JObject request = new JObject();
            request.Add("method", method);
            request.Add("params", parameter);
            Add(request);
        }

        public void AddSetSessionRequest(string session_id)
        {
            AddMethod("set_session", new JObject { { "session_id", session_id } });
        }

        public void AddSetFocusRequest(string focusObject, string login)
        {
            AddMethod("set_focus", new JObject { { "object", focusObject }, { "login", login } });
        }

        public void AddGetInformationRequest()
        {
            AddMethod("get_information", new JObject());
        }

        public void AddLoginRequest(string login, string password)
        {
            AddMethod("login", new JObject { { "login", login }, { "password", password } });
        }

        public void AddLoginTokenRequest(string login, string token)
        {
            AddMethod("login", new JObject { { "login", login }, { "token", token } });
        }

        /// <summary>
        /// Asks for a token that logs the account in again; the focus must be on "trusts".
        /// </summary>
        public void AddRegisterMasterRequest(string application, string title)
        {
            AddMethod("register_master", new JObject { { "remote_application", application }, { "remote_title", title } });
        }

        public void AddLogoutRequest()
        {
            AddMethod("logout", new JObject());
        }
    }
}
