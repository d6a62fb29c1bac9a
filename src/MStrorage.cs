/*
 * Reads files packaged with the app. One method deserializes XML into a requested type, and the
 * other returns the raw text.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace M_ArabicMusnad_Dictionary
{
    public class MStrorage
    {
        /// <summary>
        /// Any failure, whether in opening the file or in parsing malformed XML, is shown in an
        /// alert through the current Shell and returns default(T). Callers must therefore handle
        /// null for reference types.
        /// </summary>
        public static async Task<T> GetEmbeddedXML<T>(string file)
        {
            string data = string.Empty;
            try
            {
                using (Stream stream = await FileSystem.Current.OpenAppPackageFileAsync(file))
                {
                    using (TextReader reader = new StreamReader(stream))
                    {
                        var serializer = new XmlSerializer(typeof(T));
                        return (T)serializer.Deserialize(reader);

                    };
                };
            }
            catch (Exception e)
            {
                await Shell.Current.DisplayAlert("Error", $"DATA: {data}\n{e}", "ok");
                return default;
            }
        }

        /// <summary>
        /// Unlike GetEmbeddedXML, this method lets exceptions reach the caller; it reads the whole
        /// file into one string.
        /// </summary>
        public static async Task<string> ReadEmbeddedFile(string file)
        {
            using var stream = await FileSystem.Current.OpenAppPackageFileAsync(file);
            if (stream is null)
            {
                return null;
            }

            return new StreamReader(stream).ReadToEnd();
        }
    }
}
