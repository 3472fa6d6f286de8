/*
 * Wraps the application settings store in static helpers: reads fall back to a caller's default,
 * and every write or removal is followed by Save, so each change is persisted at once.
 */
using System.Collections;
using System.IO.IsolatedStorage;

namespace MelriVo.IsolatedStorage
{
    /// <summary>
    /// The application's settings in the phone's isolated storage; each change is saved at once.
    /// </summary>
    public static class ISettings
    {
        private static IsolatedStorageSettings Store
        {
            get { return IsolatedStorageSettings.ApplicationSettings; }
        }

        public static ICollection Keys
        {
            get { return Store.Keys; }
        }

        public static bool GetBoolean(string key, bool defaultValue)
        {
            bool value;
            // TryGetValue returns false when the key has never been set, so a missing key yields
            // defaultValue.
            return Store.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void Set(string key, object value)
        {
            Store[key] = value;
            Store.Save();
        }

        public static void Remove(string key)
        {
            Store.Remove(key);
            Store.Save();
        }
    }
}
