using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Xml.Serialization;

namespace Yahtzee7
{
    /// <summary>
    /// Lists kept with XmlSerializer in files of the application's isolated storage.
    /// </summary>
    public static class XmlStore
    {
        /// <summary>
        /// An empty list while the file does not exist yet.
        /// </summary>
        public static List<T> Load<T>(string file)
        {
            using (var userStore = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (!userStore.FileExists(file))
                    return new List<T>();

                using (var fileStream = userStore.OpenFile(file, FileMode.Open))
                    return (List<T>)new XmlSerializer(typeof(List<T>)).Deserialize(fileStream);
            }
        }

        public static void Save<T>(string file, List<T> items)
        {
            using (var userStore = IsolatedStorageFile.GetUserStoreForApplication())
            using (var fileStream = userStore.OpenFile(file, FileMode.Create))
                new XmlSerializer(typeof(List<T>)).Serialize(fileStream, items);
        }
    }
}
