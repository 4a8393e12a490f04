/*
 * Holds a file's id, name, size and upload and download URLs, read from a JSON object in the REST
 * format for file uploads.
 */
using Newtonsoft.Json.Linq;

namespace CourseletEditor.Model
{
    /**
     *  For internal use only. Used to mimic the REST-API
     *  format for file uploads.
     */
    class ModelFile
    {
        public string Id;
        public string Name;
        public long Filesize = 0;
        public string DownloadUrl;
        public string UploadUrl;

        public ModelFile(JObject json)
        {
            Id = (string)json["id"];
            Name = (string)json["name"];
            // Optional keys are read only when present: without size the value stays 0, and
            // missing URLs stay null.
            if (json["size"] != null)
            {
                Filesize = (long)json["size"];
            }
            if (json["upload_url"] != null)
            {
                UploadUrl = (string)json["upload_url"];
            }
            if (json["download_url"] != null)
            {
                DownloadUrl = (string)json["download_url"];
            }
        }
    }
}
