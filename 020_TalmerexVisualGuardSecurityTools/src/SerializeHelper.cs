/*
 * Converts objects to and from binary form using one BinaryFormatter, created once by the static
 * constructor and shared by all calls. The file and byte-array overloads only open a stream and
 * pass it to the private stream overloads, so both routes produce the same format.
 */
using System.IO;
using System.Runtime.Serialization;
using Talmerex.VisualGuard.Security.Permission;

namespace Talmerex.VisualGuard.Security.Tools.PBEditorCaller
{
    internal class SerializeHelper
    {

        static IFormatter formatter;

        static SerializeHelper()
        {
            formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
        }

        internal static void Serialize( object info ,string filename )
        {
            // FileMode.Create replaces any existing file.
            using( Stream to = File.Open( filename ,FileMode.Create ) )
            {
                SerializeHelper.Serialize( to, info );
                to.Flush();
            }
        }

        internal static object Deserialize( string filename )
        {
            // FileMode.Open throws if the file does not exist; the caller casts the returned
            // object.
            using( Stream from = File.Open( filename ,FileMode.Open ) )
            {
                return Deserialize( from );
            }
        }

        internal static byte[] Serialize( object info)
        {
            using( MemoryStream to = new MemoryStream() )
            {
                Serialize( to, info );
                // ToArray copies all written bytes regardless of the stream position.
                return to.ToArray();
            }
        }

        internal static object Deserialize( byte[] info)
        {
            using( MemoryStream from = new MemoryStream( info ) )
            {
                return Deserialize( from );
            }
        }

        private static void Serialize( System.IO.Stream stream, object info )
        {
            formatter.Serialize( stream, info );
        }

        private static object Deserialize( System.IO.Stream stream )
        {
            return formatter.Deserialize( stream );
        }
    }
}
