// Stand-in for the phone's settings store (System.IO.IsolatedStorage.IsolatedStorageSettings, which
// only Silverlight for Windows Phone has), so that tests/ can compile ISettings: the members that
// ISettings calls, with the values kept in memory for the life of the process.
using System.Collections;
using System.Collections.Generic;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings
    {
        private static readonly IsolatedStorageSettings _applicationSettings = new IsolatedStorageSettings();
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public static IsolatedStorageSettings ApplicationSettings
        {
            get { return _applicationSettings; }
        }

        public ICollection Keys
        {
            get { return _values.Keys; }
        }

        public object this[string key]
        {
            set { _values[key] = value; }
        }

        public bool TryGetValue<T>(string key, out T value)
        {
            object stored;
            bool found = _values.TryGetValue(key, out stored);
            value = found ? (T)stored : default(T);
            return found;
        }

        public bool Remove(string key)
        {
            return _values.Remove(key);
        }

        public void Save()
        {
        }
    }
}
