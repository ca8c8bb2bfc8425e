using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace XPSKnowledgeViewer
{
    static class Utils
    {
        public static Uri MakeUriToChm(string Filename)
        {
            var file = Filename;
            // The comparison is case-sensitive, so ".DOCX" is not mapped. Replace changes every
            // ".docx" in the name: "Guide.docx" becomes "Guide.htm".
            if (Path.GetExtension(file) == ".docx")
            {
                file = file.Replace(".docx", ".htm");
            }
            return new Uri( String.Format("ms-its:{0}::{1}",KnowledgeBaseConfiguration.Configuration.HelpFile,file));
        }

        // Method to copy one stream to another
        public static void CopyStream(Stream Input, Stream Output)
        {
            // Copies in 8192-byte blocks until Read returns 0. Neither stream is rewound, flushed
            // or closed.
            var buffer = new byte[0x2000];
            int count;
            while ((count = Input.Read(buffer, 0, buffer.Length)) > 0)
            {
                Output.Write(buffer, 0, count);
            }
        }

        // Object serialisation to byte array
        // Work-around because the String cannot hold embedded nulls as the memory is created through the Avantage.exe
        // not the VisualStudio-compiled code. As such a call to the constructor results in a 'null' as not required in the payload of the
        // correct call to the New operator. 'Corrected' to allow Byte arrays to be used rather than strings

        private static byte[] ObjectToByteArray(object Obj)
        {
            if (Obj == null)
            {
                return null;
            }
            // Obj must be serializable, or Serialize throws.
            var bf = new BinaryFormatter();
            var ms = new MemoryStream();
            bf.Serialize(ms, Obj);
            return ms.ToArray();

        }
    }
}
