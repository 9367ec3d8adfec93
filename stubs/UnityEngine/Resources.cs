// Stand-in for Unity's Resources: loads from the game's Resources folder copied beside the program (text as TextAsset; art as blank placeholders).
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class TextAsset : Object
    {
        public string text { get; set; } = "";
    }

    public static class Resources
    {
        /// <summary>The folder that holds the game's resources; the build copies src/Resources beside the program.</summary>
        public static string Folder { get; set; } = Path.Combine(System.AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }
        public static Object Load(string path, System.Type type)
        {
            string dosya = Directory.Exists(Path.GetDirectoryName(Path.Combine(Folder, path)))
                ? Directory.GetFiles(Path.GetDirectoryName(Path.Combine(Folder, path)), Path.GetFileName(path) + ".*").FirstOrDefault()
                : null;
            if (dosya == null) return null;
            if (type == typeof(TextAsset) || type == typeof(Object) && dosya.EndsWith(".txt"))
                return new TextAsset { name = Path.GetFileNameWithoutExtension(dosya), text = File.ReadAllText(dosya) };
            if (type == typeof(Sprite)) return new Sprite { name = Path.GetFileNameWithoutExtension(dosya), texture = new Texture2D() };
            if (typeof(Texture).IsAssignableFrom(type)) return new Texture2D { name = Path.GetFileNameWithoutExtension(dosya) };
            return null;
        }
    }
}
