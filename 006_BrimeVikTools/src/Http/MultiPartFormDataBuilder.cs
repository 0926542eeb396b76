using System.Collections.Generic;
using System.IO;
using System.Text;

namespace BrimeVik.Tools.Http
{
    /// <summary>
    /// Builds a multipart/form-data body: form fields and files, in the order they were added.
    /// </summary>
    public class MultiPartFormDataBuilder
    {
        public string Boundary { get; }

        private IList<(string Name, string Value, string FilePath)> Parts { get; } = new List<(string, string, string)>();

        public MultiPartFormDataBuilder(string boundary)
        {
            Boundary = boundary;
        }

        public MultiPartFormDataBuilder AddForm(string name, string value)
        {
            Parts.Add((name, value, null));
            return this;
        }

        /// <summary>
        /// Adds the file's content as the part "file", with <paramref name="fileName"/> as its file name.
        /// </summary>
        public MultiPartFormDataBuilder AddFile(string fileName, string filePath)
        {
            Parts.Add(("file", fileName, filePath));
            return this;
        }

        /// <summary>
        /// The whole body in a stream positioned at its end.
        /// </summary>
        public Stream Build()
        {
            var stream = new MemoryStream();
            foreach (var part in Parts)
            {
                var header = part.FilePath == null
                    ? $"--{Boundary}\r\nContent-Disposition: form-data; name=\"{part.Name}\"\r\n\r\n{part.Value}\r\n"
                    : $"--{Boundary}\r\nContent-Disposition: form-data; name=\"{part.Name}\"; filename=\"{part.Value}\"\r\nContent-Type: application/octet-stream\r\n\r\n";
                Write(stream, header);
                if (part.FilePath == null)
                    continue;
                using (var file = File.OpenRead(part.FilePath))
                    file.CopyTo(stream);
                Write(stream, "\r\n");
            }
            Write(stream, $"--{Boundary}--\r\n");
            return stream;
        }

        private static void Write(Stream stream, string text)
        {
            var bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}
