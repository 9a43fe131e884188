using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SelreLix.Core.Configuration
{
    /// <summary>
    /// Keeps the settings as one JSON object in a file; every Set rewrites the file, so a new
    /// instance on the same file (after a restart) reads the values back.
    /// </summary>
    public class FileConfigurationManager : IConfigurationManager
    {
        private readonly object _locker = new object();
        private readonly string _filePath;
        private readonly JObject _values;

        public FileConfigurationManager(string filePath)
        {
            _filePath = filePath;
            _values = File.Exists(filePath) ? JObject.Parse(File.ReadAllText(filePath)) : new JObject();
        }

        public T Get<T>(string key, T defaultValue)
        {
            lock (_locker)
            {
                var token = _values[key];
                return token == null ? defaultValue : token.ToObject<T>();
            }
        }

        public void Set<T>(string key, T value)
        {
            lock (_locker)
            {
                _values[key] = value == null ? JValue.CreateNull() : JToken.FromObject(value);
                var directory = Path.GetDirectoryName(_filePath);
                if (!string.IsNullOrEmpty(directory)) Directory.CreateDirectory(directory);
                File.WriteAllText(_filePath, _values.ToString(Formatting.None));
            }
        }
    }
}
