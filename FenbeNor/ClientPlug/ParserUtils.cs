using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace FenbeNor.ClientPlug
{
    /// <summary>
    /// Builds the HTTP headers that the senders put in front of their packets, and reads HTTP
    /// header blocks and chunks from a stream for the socket and the receiver.
    /// </summary>
    public class ParserUtils
    {
        /// <summary>
        /// "host:port" of the server, for the Host field; ClientPlug.Connect sets it.
        /// </summary>
        public string Host = string.Empty;

        /// <summary>
        /// The header of one interactive frame; Length is the size of what follows it (middleware
        /// header and message).
        /// </summary>
        public string PrepareHTTPHeader(int Length)
        {
            return "POST / HTTP/1.1\r\nHost: " + Host + "\r\nContent-Type: application/octet-stream\r\nContent-Length: " + Length + "\r\n\r\n";
        }

        /// <summary>
        /// The header of a web-client request for URL ("/" when none), with a form body of Length
        /// bytes.
        /// </summary>
        public string PrepareWebClientHeader(int Length, string URL)
        {
            string path = string.IsNullOrWhiteSpace(URL) ? "/" : URL.Trim();
            return "POST " + path + " HTTP/1.1\r\nHost: " + Host + "\r\nContent-Type: application/x-www-form-urlencoded\r\nContent-Length: " + Length + "\r\n\r\n";
        }

        /// <summary>
        /// The header that opens a chunked request stream, with the size line of its first chunk
        /// of Length bytes.
        /// </summary>
        public string PrepareStreamHeader(int Length)
        {
            return "POST / HTTP/1.1\r\nHost: " + Host + "\r\nTransfer-Encoding: chunked\r\n\r\n" + ToHex(Length) + "\r\n";
        }

        public string ToHex(int Value)
        {
            return Value.ToString("X");
        }

        /// <summary>
        /// One line without its CRLF or LF; null when the stream ends before the line starts.
        /// </summary>
        internal static string ReadLine(Stream Input)
        {
            StringBuilder line = new StringBuilder();
            int value;
            while ((value = Input.ReadByte()) != -1)
            {
                if (value == '\n')
                    return line.ToString().TrimEnd('\r');
                line.Append((char)value);
            }
            if (line.Length == 0)
                return null;
            throw new EndOfStreamException();
        }

        /// <summary>
        /// An HTTP header block up to its blank line, blank lines before it skipped. The first line
        /// is stored under "" and each field under its lower-case name. Null when the stream ends
        /// before a header starts.
        /// </summary>
        internal static Dictionary<string, string> ReadHeader(Stream Input)
        {
            string line;
            do
            {
                line = ReadLine(Input);
                if (line == null)
                    return null;
            }
            while (line.Length == 0);

            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields[string.Empty] = line;
            while ((line = ReadLine(Input)) != null && line.Length > 0)
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    fields[line.Substring(0, colon).Trim().ToLowerInvariant()] = line.Substring(colon + 1).Trim();
            }
            if (line == null)
                throw new EndOfStreamException();
            return fields;
        }

        /// <summary>
        /// The status code of a reply's first line, e.g. "200" for "HTTP/1.1 200 OK".
        /// </summary>
        internal static string StatusCode(Dictionary<string, string> Header)
        {
            string[] parts = Header[string.Empty].Split(' ');
            return parts.Length > 1 ? parts[1] : string.Empty;
        }

        internal static byte[] ReadExact(Stream Input, int Count)
        {
            byte[] data = new byte[Count];
            int offset = 0;
            while (offset < Count)
            {
                int read = Input.Read(data, offset, Count - offset);
                if (read <= 0)
                    throw new EndOfStreamException();
                offset += read;
            }
            return data;
        }

        /// <summary>
        /// The data of one chunk of a chunked body; null for the last (empty) chunk, whose trailer
        /// is read too.
        /// </summary>
        internal static byte[] ReadChunk(Stream Input)
        {
            string sizeLine = ReadLine(Input);
            if (sizeLine == null)
                throw new EndOfStreamException();
            int size = Convert.ToInt32(sizeLine.Split(';')[0].Trim(), 16);
            if (size == 0)
            {
                string trailer;
                while (!string.IsNullOrEmpty(trailer = ReadLine(Input))) { }
                return null;
            }
            byte[] data = ReadExact(Input, size);
            ReadLine(Input);
            return data;
        }
    }
}
