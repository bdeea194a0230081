// Stand-in for the bidding platform's web server: its storage, one JSON array file per collection.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json.Linq;

namespace PlatformServer
{
    /// <summary>
    /// Collections are JSON arrays of objects in &lt;folder&gt;/&lt;name&gt;.json; files in &lt;folder&gt;/files.
    /// A missing collection file reads as an empty array.
    /// </summary>
    public class DataStore
    {
        private readonly object _lock = new object();

        public DataStore(string folder)
        {
            Folder = folder;
            Directory.CreateDirectory(FilesFolder);
        }

        public string Folder { get; private set; }

        public string FilesFolder
        {
            get { return Path.Combine(Folder, "files"); }
        }

        public JArray Load(string collection)
        {
            lock (_lock)
            {
                string path = PathOf(collection);
                return File.Exists(path) ? JArray.Parse(File.ReadAllText(path, Encoding.UTF8)) : new JArray();
            }
        }

        public void Save(string collection, JArray items)
        {
            lock (_lock)
            {
                File.WriteAllText(PathOf(collection), items.ToString(), Encoding.UTF8);
            }
        }

        /// <summary>
        /// Loads, changes and saves a collection in one step.
        /// </summary>
        public void Update(string collection, Action<JArray> change)
        {
            lock (_lock)
            {
                JArray items = Load(collection);
                change(items);
                Save(collection, items);
            }
        }

        public void Add(string collection, JObject item)
        {
            Update(collection, items => items.Add(item));
        }

        /// <summary>
        /// First object whose field equals the value (compared as text), or null.
        /// </summary>
        public JObject Find(string collection, string field, string value)
        {
            return Load(collection).OfType<JObject>().FirstOrDefault(o => Text(o, field) == value);
        }

        /// <summary>
        /// A field as text: strings as they are, other values as JSON, missing as null.
        /// </summary>
        public static string Text(JObject item, string field)
        {
            JToken token = item[field];
            if (token == null || token.Type == JTokenType.Null) return null;
            return token.Type == JTokenType.String ? (string)token : token.ToString(Newtonsoft.Json.Formatting.None);
        }

        private string PathOf(string collection)
        {
            return Path.Combine(Folder, collection + ".json");
        }
    }
}
