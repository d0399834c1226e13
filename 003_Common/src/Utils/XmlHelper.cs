using System.IO;
using System.Xml.Serialization;

namespace Common.Utils
{
    /// <summary>
    /// Saves and loads objects as XML with XmlSerializer.
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// The object stored in the file, or a new, empty one when there is no file yet (the
        /// custom watermark list iterates what it loads).
        /// </summary>
        public static T Load<T>(string path) where T : new()
        {
            if (!File.Exists(path))
            {
                return new T();
            }
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        /// <summary>
        /// Writes the object over the file, creating its folder when needed.
        /// </summary>
        public static void Save<T>(string path, T obj)
        {
            string folder = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            using (FileStream stream = File.Create(path))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, obj);
            }
        }
    }
}
