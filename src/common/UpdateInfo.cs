using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;

namespace App.Resources {
    /// <summary>
    /// Clone copies each field by hand, so any new property must also be added there.
    /// </summary>
    public class UpdateInfo {
        /// <summary>
        /// Fallback for unparseable versions, so GetParsedVersion never returns null. The default
        /// empty version string yields 0.0.0.0.
        /// </summary>
        private static readonly Version EmptyVersion= System.Version.Parse("0.0.0.0");
        private string id;
        private DateTime published;
        private string version;
        private string url;
        private Int32 size;
        private string fileName;
        private string notesUrl;

        public UpdateInfo() {
            this.Id= String.Empty;
            // An entry left at MinValue is never after any since, so GetNewestUpdate never returns
            // it.
            this.Published= DateTime.MinValue;
            this.Version= String.Empty;
            this.Url= String.Empty;
            this.Size= 0;
            this.FileName= String.Empty;
            this.NotesUrl= String.Empty;
        }

        public static UpdateInfo Load(String path) {
            FileStream stream= new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None);
            try {
                return Load(stream);
            } finally {
                stream.Close();
            }
        }

        /// <summary>
        /// A parse failure returns null. The stream is left open.
        /// </summary>
        public static UpdateInfo Load(Stream stream) {
            try {
                StreamReader reader= new StreamReader(stream, Encoding.UTF8, true);
                JsonTextReader jsonReader= new JsonTextReader(reader);
                JsonSerializer serializer= new JsonSerializer();
                UpdateInfo result= serializer.Deserialize<UpdateInfo>(jsonReader);
                return result;
            } catch { return null; }
        }

        public void Save(String path) {
            FileStream stream= new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.Write);
            try {
                Save(stream);
                stream.Flush();
            } finally {
                stream.Close();
            }
        }

        /// <summary>
        /// Written without indentation and not closed; the caller owns the stream.
        /// </summary>
        public void Save(Stream stream) {                            //    write serialized JSON to stream
            StreamWriter writer= new StreamWriter(stream, Encoding.UTF8);
            JsonTextWriter jsonWriter= new JsonTextWriter(writer);
            JsonSerializer serializer= new JsonSerializer();
            serializer.Serialize(jsonWriter, this);
            writer.Flush();
        }

        /// <summary>
        /// Strings are immutable, so copying the references gives a full copy.
        /// </summary>
        public UpdateInfo Clone() {
            UpdateInfo result= new UpdateInfo();
            result.Id= this.Id;
            result.Published= this.Published;
            result.Version= this.Version;
            result.Url= this.Url;
            result.Size= this.Size;
            result.FileName= this.FileName;
            result.NotesUrl= this.NotesUrl;
            return result;
        }

        public Version GetParsedVersion() {
            Version result;
            if (!System.Version.TryParse(this.version, out result)) result= EmptyVersion;
            return result;
        }

        [JsonProperty("id")]
        public string Id {
            get { return this.id; }
            set { this.id= value; }
        }

        [JsonProperty("published")]
        public DateTime Published {
            get { return this.published; }
            set { this.published= value; }
        }

        [JsonProperty("version")]
        public string Version {
            get { return this.version; }
            set { this.version= value; }
        }

        [JsonProperty("url")]
        public string Url {
            get { return this.url; }
            set { this.url= value; }
        }

        /// <summary>
        /// Int32 caps the size at int.MaxValue bytes, just under 2 GiB.
        /// </summary>
        [JsonProperty("size")]
        public Int32 Size {
            get { return this.size; }
            set { this.size= value; }
        }

        [JsonProperty("fileName")]
        public string FileName {
            get { return this.fileName; }
            set { this.fileName= value; }
        }

        [JsonProperty("notesUrl")]
        public string NotesUrl {
            get { return this.notesUrl; }
            set { this.notesUrl= value; }
        }
    }
}
