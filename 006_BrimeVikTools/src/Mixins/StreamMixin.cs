/*
 * Stream extensions that read in fixed-size chunks until Read returns 0, so each consumes the
 * stream from its current position to its end; text helpers default to UTF-8.
 */
using System;
using System.IO;
using System.Text;

namespace BrimeVik.Tools.Mixins
{
	/// <summary>
	///  Extension of stream object;
	/// </summary>
	public static class StreamMixin
	{

		public static string AsString(this Stream stream, Encoding encoding = null)
		{
			if (encoding == null)
				encoding = Encoding.UTF8;

			var bytes = stream.ToByteArray();
			return encoding.GetString(bytes);
		}

		public static void Convert(this Stream stream, Action<byte[], int> contentHandler, Action<int> progressHandler)
		{
			var buffer = new byte[1024];
			var byteWritten = 0;
			int rCount;
			// contentHandler gets the shared buffer and the count valid in it; the next read
			// overwrites it, so a handler must use the bytes before returning.
			while ((rCount = stream.Read(buffer, 0, buffer.Length)) > 0)
			{
				byteWritten += rCount;
				contentHandler?.Invoke(buffer, rCount);
				// Reports the running total, for example reads of 1024, 1024 and 452 bytes report
				// 1024, 2048 and 2500.
				progressHandler?.Invoke(byteWritten);
			}
		}

		/// <summary>
		/// Stream's own CopyTo instance methods win over this extension, so only calls that pass
		/// onBytesCopied reach it.
		/// </summary>
		public static void CopyTo(this Stream source, Stream target, int bufferSize = 1024, Action<int> onBytesCopied = null)
		{
			var bytes = new byte[bufferSize];
			var totalCopy = 0;
			int rCount;
			while ((rCount = source.Read(bytes, 0, bytes.Length)) > 0)
			{
				target.Write(bytes, 0, rCount);
				totalCopy += rCount;
				onBytesCopied?.Invoke(totalCopy);
			}
		}

		public static byte[] ToByteArray(this Stream stream)
		{
			var buffer = new byte[16384];
			using (var ms = new MemoryStream())
			{
				int rCount;
				while ((rCount = stream.Read(buffer, 0, buffer.Length)) > 0)
				{
					ms.Write(buffer, 0, rCount);
				}
				// ToArray returns only the bytes written, not the 16 KB buffer.
				return ms.ToArray();
			}
		}

		public static Stream WriteString(this Stream stream, string s, Encoding encoding = null)
		{
			if (encoding == null)
				encoding = Encoding.UTF8;

			var bytesContent = encoding.GetBytes(s);
			stream.Write(bytesContent, 0, bytesContent.Length);
			return stream;
		}
	}
}
