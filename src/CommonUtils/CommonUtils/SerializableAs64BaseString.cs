/*
 * Turns an object of any derived class into a Base64 string wrapped in @@@ markers, and rebuilds
 * an object from such a string with BinaryFormatter, whose binder limits which types it may
 * create.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text.RegularExpressions;

namespace Auction.CommonUtils
{
    [Serializable]
    public class SerializableAs64BaseString
    {

        public string GetAs64BaseString()
        {
            var ms = new MemoryStream();
            var bf = new BinaryFormatter();
            bf.Serialize(ms, this);
            // GetBuffer can return more bytes than were written, so only the first ms.Length bytes
            // are encoded.
            byte[] b = ms.GetBuffer();
            string s = "@@@";
            s += Convert.ToBase64String(b, 0, Convert.ToInt32(ms.Length), Base64FormattingOptions.InsertLineBreaks);
            s += "@@@";
            return s;
        }

        public static object CreateFrom64BaseString(string s)
        {
            // Takes the first run of characters without '@', which for GetAs64BaseString output is
            // the Base64 body; FromBase64String skips the inserted line breaks as whitespace.
            var re = new Regex(@"([^\@]+)", RegexOptions.Compiled);
            MemoryStream ms = new MemoryStream(Convert.FromBase64String(re.Match(s).ToString()));
            BinaryFormatter bf = new BinaryFormatter();
            bf.Binder = new AllowedTypesBinder();
            return bf.Deserialize(ms);
        }

        private sealed class AllowedTypesBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // A name that does not resolve gives null here and reaches the exception.
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type != null && (typeof(SerializableAs64BaseString).IsAssignableFrom(type) || type.IsPrimitive || type == typeof(string)))
                {
                    return type;
                }
                throw new SerializationException("Type is not allowed: " + typeName);
            }
        }
    }
}
