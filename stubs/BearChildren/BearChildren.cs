// Stand-in for the BearChildren tool library, which no package registry serves. It holds only the
// members that AudioPlayWindows calls, written from those calls.
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace BearChildren.WinAPI
{
    public static class WinApiHepler
    {
        /// <summary>
        /// Writes the short form of a path into the buffer and returns its length. This machine has
        /// no 8.3 names, so a path is its own short form. As with the Windows call, a path that does
        /// not exist gives 0, and a buffer too small gives the length needed and writes nothing.
        /// </summary>
        public static int GetShortPathName(string longPath, StringBuilder shortPath, int bufferLength)
        {
            if (!File.Exists(longPath) && !Directory.Exists(longPath))
            {
                return 0;
            }
            if (longPath.Length >= bufferLength)
            {
                return longPath.Length + 1;
            }
            shortPath.Clear().Append(longPath);
            return longPath.Length;
        }
    }
}

namespace BearChildren.MyTools
{
    public static class SerializationHelper
    {
        /// <summary>
        /// The object's public fields and properties as XML text.
        /// </summary>
        public static string GetSerialization(object value)
        {
            using (StringWriter writer = new StringWriter())
            {
                new XmlSerializer(value.GetType()).Serialize(writer, value);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Reads back an object written by GetSerialization.
        /// </summary>
        public static T ScriptDeserialize<T>(string text)
        {
            using (StringReader reader = new StringReader(text))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
        }
    }
}
