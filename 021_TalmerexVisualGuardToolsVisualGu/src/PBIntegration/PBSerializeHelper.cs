using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PBIntegration
{
    /// <summary>
    /// Class used to serialize, deserialize data
    /// </summary>
    internal class PBSerializeHelper
    {
        /// <summary>
        /// BinaryFormatter object used to serilize, deserialize data
        /// </summary>
        private static IFormatter formatter;

        /// <summary>
        /// Static constructor of the class
        /// </summary>
        static PBSerializeHelper()
        {
            // One formatter instance is shared by every call through this class.
            formatter = new BinaryFormatter();
        }

        /// <summary>
        /// Serialize object into a file
        /// </summary>
        /// <param name="info">object that needs to be serilized</param>
        /// <param name="filename">file name</param>
        internal static void Serialize(object info, string filename)
        {
            //open the file for serialize, who will create the file
            using (Stream stream = File.Open(filename, FileMode.Create))
            {
                // FileMode.Create truncates an existing file, so an earlier action file is
                // overwritten rather than appended to.
                Serialize(stream, info);
                stream.Flush();
            }
        }

        /// <summary>
        /// Deserialize object from a file
        /// </summary>
        /// <param name="filename">file name </param>
        /// <returns>object deserilized</returns>
        internal static object Deserialize(string filename)
        {
            //open the file for deserialize
            using (Stream stream = File.Open(filename, FileMode.Open))
            {
                // FileMode.Open throws FileNotFoundException when the file is missing. The result
                // is an untyped object, and callers cast it to the type they expect.
                return Deserialize(stream);
            }
        }

        /// <summary>
        /// Serialize object into a byte[]
        /// </summary>
        /// <param name="info">object that needs to be serialized</param>
        /// <returns>serialized object</returns>
        internal static byte[] Serialize(object info)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                Serialize(stream, info);
                // ToArray copies the whole buffer regardless of the stream position, so no rewind
                // is needed after writing.
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Deserialize object from a byte[]
        /// </summary>
        /// <param name="info">serialized object</param>
        /// <returns>deserialized object</returns>
        internal static object Deserialize(byte[] info)
        {
            // A null array makes the MemoryStream constructor throw ArgumentNullException.
            using (MemoryStream stream = new MemoryStream(info))
            {

                return Deserialize(stream);
            }

        }

        /// <summary>
        /// Serialize object into a stream
        /// </summary>
        /// <param name="stream">stream</param>
        /// <param name="info">object</param>
        private static void Serialize(Stream stream, object info)
        {
            formatter.Serialize(stream, info);
        }

        /// <summary>
        /// Deserialize object from a stream
        /// </summary>
        /// <param name="stream">stream</param>
        /// <returns>object</returns>
        private static object Deserialize(Stream stream)
        {
            return formatter.Deserialize(stream);
        }
    }
}
