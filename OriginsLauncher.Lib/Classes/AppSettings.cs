using System.IO;
using System.Web.Script.Serialization;

namespace OriginsLauncher.Lib.Classes
{
    /// <summary>
    /// Base of a class kept as a JSON file: settings.jsn, or a language's lang\[code].jsn.
    /// </summary>
    public class AppSettings<T> where T : new()
    {
        /// <summary>
        /// Saves every public member to the file, creating its folder when missing.
        /// </summary>
        public void Save(string fileName)
        {
            string folder = Path.GetDirectoryName(fileName);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            File.WriteAllText(fileName, (new JavaScriptSerializer()).Serialize(this));
        }

        /// <summary>
        /// Loads the file, or gives the defaults when it is missing.
        /// </summary>
        public static T Load(string fileName)
        {
            T obj = new T();
            if (File.Exists(fileName))
            {
                obj = (new JavaScriptSerializer()).Deserialize<T>(File.ReadAllText(fileName));
            }
            return obj;
        }
    }
}
