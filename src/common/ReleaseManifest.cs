using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json;

namespace App.Resources {
    public class ReleaseManifest {
        private String header;		//	header
        private String version;		//	version

        /// <summary>
        /// Deserialization starts from these empty values, so fields missing from the JSON stay
        /// empty rather than null.
        /// </summary>
        public ReleaseManifest() {
            Header= String.Empty;
            Version= String.Empty;
        }

        public static ReleaseManifest Load(String path) {
            FileStream stream= new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
            try {
                return Load(stream);
            } finally {
                stream.Close();
            }
        }

        /// <summary>
        /// Parse errors propagate, and JSON null yields null. The stream is left open for the
        /// caller.
        /// </summary>
        public static ReleaseManifest Load(Stream stream) {
            StreamReader reader= new StreamReader(stream, Encoding.UTF8, true);
            JsonTextReader jsonReader= new JsonTextReader(reader);
            JsonSerializer serializer= new JsonSerializer();
            ReleaseManifest result= serializer.Deserialize<ReleaseManifest>(jsonReader);
            return result;
        }

        public void Save(String path) {
            // Create truncates an existing file.
            FileStream stream= new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
            try {
                Save(stream);
                stream.Flush();
            } finally {
                stream.Close();
            }
        }

        /// <summary>
        /// Flushes but does not close, so the caller still owns the stream.
        /// </summary>
        public void Save(Stream stream) {                            //    write serialized JSON to stream
            StreamWriter writer= new StreamWriter(stream, Encoding.UTF8);
            JsonTextWriter jsonWriter= new JsonTextWriter(writer);
            JsonSerializer serializer= new JsonSerializer();
            jsonWriter.Formatting= Formatting.Indented;
            serializer.Serialize(jsonWriter, this);
            writer.Flush();
        }

        /// <summary>
        /// The pattern is an unanchored regex, so "1" matches "10.0". A null Header read from JSON
        /// throws.
        /// </summary>
        public bool MatchesHeader(string pattern) {
            return Regex.IsMatch(Header, pattern);
        }

        public bool MatchesVersion(string pattern) {
            return Regex.IsMatch(this.Version, pattern);
        }


        [JsonProperty("header")]
        public string Header {
            get { return this.header; }
            set { this.header= value; }
        }

        [JsonProperty("version")]
        public string Version {
            get { return this.version; }
            set { this.version= value; }
        }
    }
}
