// One client connection of the stand-in trading server: reads HTTP-framed requests and writes the replies in the
// framing that ClientPlug's Receiver reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace FenbeNor.TradingServer
{
    sealed class Connection
    {
        readonly Server m_Server;
        readonly TcpClient m_Client;
        readonly Stream m_Stream;
        readonly object m_WriteLock = new object();
        bool m_Chunked;

        /// <summary>
        /// The user logged on through this connection, null before logon and after log off.
        /// </summary>
        public Session Session;

        public Connection(Server Server, TcpClient Client)
        {
            m_Server = Server;
            m_Client = Client;
            m_Stream = Client.GetStream();
        }

        public void Run()
        {
            try
            {
                Dictionary<string, string> header;
                while ((header = ReadHeader()) != null)
                {
                    string[] request = header[string.Empty].Split(' ');
                    string value;
                    if (request[0] == "GET")
                    {
                        ServeFile(request.Length > 1 ? request[1] : "/");
                        break;
                    }
                    if (header.TryGetValue("transfer-encoding", out value) && value.ToLowerInvariant().Contains("chunked"))
                    {
                        ReadStream();
                        break;
                    }
                    if (!header.TryGetValue("content-length", out value))
                        break;
                    OnFrame(ReadExact(int.Parse(value)));
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (Exception ex)
            {
                Console.WriteLine("Connection error: " + ex);
            }
            m_Server.Closed(this);
            m_Client.Close();
        }

        /// <summary>
        /// A middleware frame: Init and Subscribe are answered with a bare header of the same mode, anything else
        /// carries one message after the 12 header bytes.
        /// </summary>
        void OnFrame(byte[] Frame)
        {
            if (Frame.Length < 12)
                return;
            char mode = (char)Frame[4];
            if (mode == '1' || mode == '2')
            {
                Write(mode, new byte[0]);
                return;
            }
            byte[] message = new byte[Frame.Length - 12];
            Array.Copy(Frame, 12, message, 0, message.Length);
            m_Server.Handle(this, message);
        }

        /// <summary>
        /// The streaming request of the HttpStream feed: each chunk is one message; the replies go back as the
        /// chunks of one open response.
        /// </summary>
        void ReadStream()
        {
            lock (m_WriteLock)
            {
                byte[] open = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/octet-stream\r\nTransfer-Encoding: chunked\r\n\r\n");
                m_Stream.Write(open, 0, open.Length);
                m_Chunked = true;
            }
            string size;
            while ((size = ReadLine()) != null)
            {
                if (size.Length == 0)
                    continue;
                int length = Convert.ToInt32(size.Split(';')[0].Trim(), 16);
                if (length == 0)
                    break;
                byte[] message = ReadExact(length);
                ReadLine();
                m_Server.Handle(this, message);
            }
        }

        /// <summary>
        /// Sends one message: as an HTTP response with a middleware header of mode 7, or as a chunk of the stream.
        /// </summary>
        public void Send(byte[] Message)
        {
            try
            {
                if (m_Chunked)
                {
                    lock (m_WriteLock)
                    {
                        byte[] size = Encoding.ASCII.GetBytes(Message.Length.ToString("X") + "\r\n");
                        m_Stream.Write(size, 0, size.Length);
                        m_Stream.Write(Message, 0, Message.Length);
                        m_Stream.Write(new byte[] { 13, 10 }, 0, 2);
                        m_Stream.Flush();
                    }
                }
                else
                {
                    Write('7', Message);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Send failed: " + ex.Message);
            }
        }

        void Write(char Mode, byte[] Message)
        {
            byte[] mw = new byte[12];
            Encoding.ASCII.GetBytes("1.0").CopyTo(mw, 0);
            mw[4] = (byte)Mode;
            BitConverter.GetBytes(IPAddress.HostToNetworkOrder(Message.Length + 12)).CopyTo(mw, 6);
            mw[10] = (byte)'N';
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Type: application/octet-stream\r\nContent-Length: " + (Message.Length + 12) + "\r\n\r\n");
            lock (m_WriteLock)
            {
                m_Stream.Write(head, 0, head.Length);
                m_Stream.Write(mw, 0, mw.Length);
                m_Stream.Write(Message, 0, Message.Length);
                m_Stream.Flush();
            }
        }

        void ServeFile(string Path)
        {
            byte[] body;
            string type;
            string status = m_Server.Files.Get(Path, out body, out type) ? "200 OK" : "404 Not Found";
            Console.WriteLine("GET " + Path + " : " + status);
            byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + type + "\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n");
            lock (m_WriteLock)
            {
                m_Stream.Write(head, 0, head.Length);
                m_Stream.Write(body, 0, body.Length);
                m_Stream.Flush();
            }
        }

        /// <summary>
        /// A header block: the request line under "" and each field under its lower-case name; null at the end.
        /// </summary>
        Dictionary<string, string> ReadHeader()
        {
            string line;
            do
            {
                line = ReadLine();
                if (line == null)
                    return null;
            }
            while (line.Length == 0);
            Dictionary<string, string> fields = new Dictionary<string, string>();
            fields[string.Empty] = line;
            while (!string.IsNullOrEmpty(line = ReadLine()))
            {
                int colon = line.IndexOf(':');
                if (colon > 0)
                    fields[line.Substring(0, colon).Trim().ToLowerInvariant()] = line.Substring(colon + 1).Trim();
            }
            return fields;
        }

        string ReadLine()
        {
            StringBuilder line = new StringBuilder();
            int value;
            while ((value = m_Stream.ReadByte()) != -1)
            {
                if (value == '\n')
                    return line.ToString().TrimEnd('\r');
                line.Append((char)value);
            }
            return line.Length == 0 ? null : line.ToString();
        }

        byte[] ReadExact(int Count)
        {
            byte[] data = new byte[Count];
            for (int offset = 0; offset < Count; )
            {
                int read = m_Stream.Read(data, offset, Count - offset);
                if (read <= 0)
                    throw new EndOfStreamException();
                offset += read;
            }
            return data;
        }
    }
}
