using CourseletEditor.Model;
using CourseletEditor.Utils;
using Newtonsoft.Json.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;

namespace CourseletEditor.WebService
{
    /// <summary>
    /// Speaks to the platform's JSON-RPC address (setting ServerUrl) and keeps the login state in
    /// LoginData.
    /// </summary>
    class BaseApiConnector
    {
        /// <summary>
        /// The message of the last failed Login or LoginToken.
        /// </summary>
        public static string LoginError = null;

        /// <summary>
        /// Posts one batch. A failed connection returns its message instead of throwing; the
        /// response analyzer then reports it as a failed call.
        /// </summary>
        public static async Task<string> Post(string request)
        {
            using (WebClient client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                try
                {
                    return await client.UploadStringTaskAsync(PropertiesHelper.getSettings().ServerUrl, request);
                }
                catch (WebException e)
                {
                    return e.Message;
                }
            }
        }

        /// <summary>
        /// Logs in with password. With keep, a token is registered that logs the account in again
        /// later; it is left in LoginData.CurrentToken.
        /// </summary>
        public static async Task<bool> Login(string login, string password, bool keep)
        {
            BaseRequestFactory factory = new BaseRequestFactory();
            factory.AddLoginRequest(login, password);
            if (keep)
            {
                factory.AddSetFocusRequest("trusts", login);
                factory.AddRegisterMasterRequest("WebWeaverConnect", "WebWeaverConnect");
            }
            factory.AddGetInformationRequest();

            BaseResponseAnalyzer analyzer = await PostLogin(factory);
            if (!analyzer.Success)
            {
                return false;
            }
            LoginData.CurrentPassword = password;
            LoginData.CurrentToken = keep ? (string)analyzer.ObjectForMethod("register_master")["token"] : null;
            return true;
        }

        /// <summary>
        /// Logs in again with a token that an earlier Login with keep registered.
        /// </summary>
        public static async Task<bool> LoginToken(string login, string token)
        {
            BaseRequestFactory factory = new BaseRequestFactory();
            factory.AddLoginTokenRequest(login, token);
            factory.AddGetInformationRequest();

            BaseResponseAnalyzer analyzer = await PostLogin(factory);
            if (!analyzer.Success)
            {
                return false;
            }
            LoginData.CurrentPassword = "";
            LoginData.CurrentToken = token;
            return true;
        }

        private static async Task<BaseResponseAnalyzer> PostLogin(BaseRequestFactory factory)
        {
            BaseResponseAnalyzer analyzer = new BaseResponseAnalyzer(await Post(factory.Request.ToString()));
            analyzer.Analyze();
            if (analyzer.Success)
            {
                JObject account = analyzer.ObjectForMethod("login");
                LoginData.CurrentLoginUser = new User(account);
                LoginData.CurrentUser = (string)account["login"];
                LoginData.CurrentSession = (string)analyzer.ObjectForMethod("get_information")["session_id"];
            }
            else
            {
                LoginError = analyzer.errorMessage;
            }
            return analyzer;
        }

        /// <summary>
        /// Ends the session on the platform and forgets the login state.
        /// </summary>
        public static async Task Logout()
        {
            BaseRequestFactory factory = new BaseRequestFactory();
            factory.AddSetSessionRequest(LoginData.CurrentSession);
            factory.AddLogoutRequest();
            await Post(factory.Request.ToString());

            LoginData.CurrentUser = "";
            LoginData.CurrentSession = "";
            LoginData.CurrentPassword = "";
            LoginData.CurrentToken = null;
            LoginData.CurrentLoginUser = null;
        }

        /// <summary>
        /// True only where the batch failed at set_session and a new login, with the token where
        /// there is one, else with the password, succeeded; the caller then repeats its call.
        /// </summary>
        public static async Task<bool> RecoverSession(BaseResponseAnalyzer analyzer)
        {
            JObject setSession = analyzer.ObjectForMethod("set_session");
            if (setSession == null || "OK".Equals((string)setSession["return"]))
            {
                return false;
            }
            if (!string.IsNullOrEmpty(LoginData.CurrentToken))
            {
                return await LoginToken(LoginData.CurrentUser, LoginData.CurrentToken);
            }
            return await Login(LoginData.CurrentUser, LoginData.CurrentPassword, false);
        }
    }
}
