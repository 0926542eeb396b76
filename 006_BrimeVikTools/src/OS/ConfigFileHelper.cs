/*
 * Saves an object as JSON text in a file and loads it back, in two forms: plain JSON, and JSON
 * whose UTF-16 bytes are each turned into one character by subtracting the byte from 255. The
 * write methods create the target directory when needed and replace the file's contents. The read
 * methods return the type's default when the file is missing or empty. Every public method catches
 * all exceptions, so a failed write leaves no sign and a failed read looks the same as a missing
 * file. A file from WriteFileEncrypt is not JSON text, so ReadFile gives default for it.
 */
using System;
using System.IO;
using Newtonsoft.Json;

namespace BrimeVik.Tools.OS
{
    public class ConfigFileHelper
    {
        public static void WriteFile<T>(T data, string fileName, bool append)
        {
            try
            {
                // A null object writes nothing and leaves any existing file as it was.
                if (data == null)
                    return;

                // A bare file name gives an empty directory, which needs no creating.
                var directory = Path.GetDirectoryName(fileName);

                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                    Directory.CreateDirectory(directory);

                var json = JsonConvert.SerializeObject(data);

                if (string.IsNullOrEmpty(json))
                    return;

                // StreamWriter opened on a path replaces the file's contents rather than adding to
                // them.
                using (var sw = new StreamWriter(fileName))
                    sw.Write(json);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        public static T ReadFile<T>(string fileName)
        {
            try
            {
                if (!File.Exists(fileName))
                    return default(T);

                string json;

                using (var sr = new StreamReader(fileName))
                    json = sr.ReadToEnd();

                // Empty text counts as no data and returns default without calling the
                // deserializer.
                return string.IsNullOrEmpty(json) ? default(T) : JsonConvert.DeserializeObject<T>(json);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        public static void WriteFileEncrypt<T>(T data, string fileName, bool append)
        {
            try
            {
                if (data == null)
                    return;

                var directory = Path.GetDirectoryName(fileName);

                if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
                    Directory.CreateDirectory(directory);

                var json = JsonConvert.SerializeObject(data);

                if (string.IsNullOrEmpty(json))
                    return;

                // Each UTF-16 character is two bytes and each byte becomes one character, so the
                // stored text is twice as long as the JSON.
                var encrypted = Encrypt(json);

                using (var sw = new StreamWriter(fileName))
                    sw.Write(encrypted);
            }
            catch (Exception)
            {
                // ignored
            }
        }

        public static T ReadFileEncrypt<T>(string fileName)
        {
            try
            {
                if (!File.Exists(fileName))
                    return default(T);

                string json;

                using (var sr = new StreamReader(fileName))
                    json = sr.ReadToEnd();

                if (string.IsNullOrEmpty(json))
                    return default(T);

                // Decrypt overflows if any character is above 255, and the catch below turns that
                // into default(T).
                var encrypted = Decrypt(json);

                return JsonConvert.DeserializeObject<T>(encrypted);
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        private static string Encrypt(string value)
        {
            // Example: "A" is the bytes 0x41, 0x00 in UTF-16 little endian, which become the
            // characters 190 and 255.
            var ret = new System.Text.StringBuilder();

            var b = System.Text.Encoding.Unicode.GetBytes(value);

            foreach (var item in b)
            {
                var c = ByteToChar(item);
                ret.Append(c);
            }
            return ret.ToString();
        }

        private static string Decrypt(string value)
        {
            // Reverses Encrypt: each character c gives back the byte 255 - c, and the bytes are
            // then read as UTF-16.
            var c = value.ToCharArray();
            var b = new byte[c.Length];

            for (var i = 0; i < c.Length; i++)
            {
                var item = c[i];
                var _b = CharToByte(item);
                b[i] = _b;
            }
            var ret = System.Text.Encoding.Unicode.GetString(b);
            return ret;
        }

        private static char ByteToChar(byte item) 
        {
            // 255 - item lies in 0..255, so every byte maps to a character and back without loss.
            var ret = Convert.ToChar(255 - item);
            return ret;
        }

        private static byte CharToByte(char item) 
        {
            // Convert.ToByte throws OverflowException when item is above 255, since 255 - item is
            // then negative.
            var ret = Convert.ToByte(255 - item);
            return ret;
        }
    }
}
