using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace FenbeNor.ClientPlug
{
    /// <summary>
    /// An outgoing message being framed. The message is appended first; the middleware header and
    /// then the HTTP header are put in front of it.
    /// </summary>
    public class MsgPacket
    {
        public List<byte> DataStream = new List<byte>();

        public int length
        {
            get { return DataStream.Count; }
        }

        public void AppendData(byte[] Data)
        {
            DataStream.AddRange(Data);
        }

        /// <summary>
        /// Puts the 12-byte middleware header in front: "1.0\0", the mode and a NUL, the frame
        /// length (Length plus these 12 bytes) as a big-endian int32, a flag byte and a filler
        /// byte, both 0. Modes: "1" Init, "2" Subscribe, "4" logon, "5" any other request.
        /// </summary>
        public void PopulateMW(string Mode, int Length = 0)
        {
            byte[] header = new byte[12];
            Encoding.ASCII.GetBytes("1.0").CopyTo(header, 0);
            header[4] = (byte)Mode[0];
            BitConverter.GetBytes(IPAddress.HostToNetworkOrder(Length + header.Length)).CopyTo(header, 6);
            DataStream.InsertRange(0, header);
        }

        public void PackHeaderString(string Header, int Length)
        {
            DataStream.InsertRange(0, Encoding.ASCII.GetBytes(Header.Substring(0, Length)));
        }

        /// <summary>
        /// As PackHeaderString, and closes the chunk with CRLF after the data.
        /// </summary>
        public void PackStreamHeaderString(string Header, int Length)
        {
            PackHeaderString(Header, Length);
            DataStream.AddRange(new byte[] { (byte)'\r', (byte)'\n' });
        }
    }
}
