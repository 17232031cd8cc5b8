using System;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;

namespace App.Resources {
    public class UpdateCatalog {
        private bool enabled;
        private UpdateInfo[] availableUpdates;

        public UpdateCatalog() {
            this.Enabled= true;
            this.AvailableUpdates= new UpdateInfo[0];
        }

        public static UpdateCatalog Load(String path) {
            FileStream stream= new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None);
            try {
                return Load(stream);
            } finally {
                stream.Close();
            }
        }

        /// <summary>
        /// Any read or parse failure returns null instead of throwing. The path overload still
        /// throws if the file cannot be opened, and FileShare.None fails while another handle has
        /// the file open.
        /// </summary>
        public static UpdateCatalog Load(Stream stream) {
            try {
                StreamReader reader= new StreamReader(stream, Encoding.UTF8, true);
                JsonTextReader jsonReader= new JsonTextReader(reader);
                JsonSerializer serializer= new JsonSerializer();
                UpdateCatalog result= serializer.Deserialize<UpdateCatalog>(jsonReader);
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

        public void Save(Stream stream) {                            //    write serialized JSON to stream
            StreamWriter writer= new StreamWriter(stream, Encoding.UTF8);
            JsonTextWriter jsonWriter= new JsonTextWriter(writer);
            JsonSerializer serializer= new JsonSerializer();
            serializer.Serialize(jsonWriter, this);
            writer.Flush();
        }

        /// <summary>
        /// Deep copy: each UpdateInfo is cloned. A null AvailableUpdates read from JSON throws
        /// here.
        /// </summary>
        public UpdateCatalog Clone() {
            UpdateCatalog result= new UpdateCatalog();
            result.Enabled= this.Enabled;
            result.AvailableUpdates= this.AvailableUpdates.Select(update => update.Clone()).ToArray();
            return result;
        }

        public UpdateInfo GetNewestUpdate(DateTime since) {
            // Only entries strictly after since count. Ties keep array order because
            // OrderByDescending is stable.
            var ordered= this.AvailableUpdates.Where(update => update.Published > since).OrderByDescending(update => update.Published);
            if (ordered.Count() == 0) return null;
            var result= ordered.First();
            return result;
        }

        public UpdateInfo GetNewerUpdate(Version currentVersion) {
            // Version.Parse throws on any entry whose version is empty or invalid, which fails the
            // whole call. Only the highest entry is compared.
            var ordered= this.AvailableUpdates.OrderByDescending(update => Version.Parse(update.Version));
            if (ordered.Count() == 0) return null;
            var result= ordered.First();
            if (result == null) return null;
            if (Version.Parse(result.Version) <= currentVersion) return null;
            return result;
        }

        [JsonProperty("enabled")]
        public bool Enabled {
            get { return this.enabled; }
            set { this.enabled= value; }
        }

        [JsonProperty("availableUpdates")]
        public UpdateInfo[] AvailableUpdates {
            get { return this.availableUpdates; }
            set { this.availableUpdates= value; }
        }
    }
}
