/*
 * Converts objects of type T to and from XML with XmlSerializer, either through a file or through
 * an in-memory string. Deserialize looks at its argument to choose between the two, so a path and
 * literal XML share one entry point. The file overload of Serialize and the file branch of
 * Deserialize both use Encoding.Default, so a file written by one reads back with the other.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace brivodex.br.ge06
{
    public class Serializer
    {
        public static void Serialize<T>(string fileName, T obj) where T : class, new()
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));

            TextWriter writer = null;
            try
            {
                // The false argument overwrites any existing file instead of appending to it.
                writer = new StreamWriter(fileName, false, Encoding.Default);
                ser.Serialize(writer, obj);
            }
            finally
            {
                if (writer != null) writer.Close();
            }
        }

        public static string Serialize<T>(T obj) where T : class, new()
        {
            StringWriter writer = new StringWriter();
            XmlSerializer ser = new XmlSerializer(typeof(T));
            try
            {
                ser.Serialize(writer, obj);
            }
            finally
            {
                if (writer != null) writer.Close();
            }
            // Reading the text after Close still works, because closing a StringWriter leaves its
            // buffer intact.
            return writer.ToString();
        }
         
        public static T Deserialize<T>(string fileNameEndingWithDotXmlOrContent) where T : class, new()
        {
            XmlSerializer ser = new XmlSerializer(typeof(T));

            // The test is case-sensitive, so "data.XML", or a path with any other extension, is
            // parsed as XML text instead of being opened as a file.
            if (fileNameEndingWithDotXmlOrContent.EndsWith(".xml"))
            {
                TextReader reader = null;
                try
                {
                    reader = new StreamReader(fileNameEndingWithDotXmlOrContent, Encoding.Default);
                    return (T)ser.Deserialize(reader);
                }
                finally
                {
                    if (reader != null) reader.Close();
                }
            }
            else
            {
                StringReader reader = null;
                try
                {
                    reader = new StringReader(fileNameEndingWithDotXmlOrContent);
                    return (T)ser.Deserialize(reader);
                }
                finally
                {
                    if (reader != null) reader.Close();
                }
            }
        }
    }
}
