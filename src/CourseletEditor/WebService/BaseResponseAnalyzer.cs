using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CourseletEditor.WebService
{
    /// <summary>
    /// Reads the answer to a batch: an array of JSON-RPC results, each carrying "method" and
    /// "return". The batch succeeded when every result returned "OK" or "RESUME".
    /// </summary>
    class BaseResponseAnalyzer
    {
        private readonly string response;
        private JArray results = new JArray();

        public bool Success = false;
        public string errorMessage = null;

        public BaseResponseAnalyzer(string response)
        {
            this.response = response;
        }

        /// <summary>
        /// An answer that is no JSON array fails with the answer itself as message, so the text
        /// of a failed connection reaches the user. The first failed result gives the message.
        /// </summary>
        public void Analyze()
        {
            Success = false;
            errorMessage = null;
            try
            {
                results = JArray.Parse(response ?? "");
            }
            catch (JsonReaderException)
            {
                errorMessage = string.IsNullOrWhiteSpace(response) ? "Keine Antwort vom Server." : response;
                return;
            }

            foreach (JToken entry in results)
            {
                JObject result = entry["result"] as JObject;
                string returnValue = (string)result?["return"];
                if (!"OK".Equals(returnValue) && !"RESUME".Equals(returnValue))
                {
                    errorMessage = (string)result?["error"] ?? (string)entry["error"]?["message"] ?? "Unbekannter Fehler.";
                    return;
                }
            }
            Success = true;
        }

        public JObject ObjectForMethod(string name)
        {
            foreach (JToken entry in results)
            {
                if (entry["result"] is JObject result && name.Equals((string)result["method"]))
                {
                    return result;
                }
            }
            return null;
        }
    }
}
