using System;

namespace FenbeNor.DataLayer
{
    /// <summary>
    /// The 12-byte middleware header in front of every MTAS reply, as RequestHandler.ByteArrayToMWClass
    /// reads it: version (4), message type (2), length (4, big-endian), notification flag (1) and
    /// filler (1); a filler of 'Y' marks a zlib-compressed body.
    /// </summary>
    public struct MidHeader
    {
        public Char[] m_VersionNo;
        public Char[] Msgtype;
        public int msglength;
        public Char notififlag;
        public Char Filler;
    }

    /// <summary>
    /// The 82-byte application header that follows the middleware header of an MTAS reply, as
    /// RequestHandler.ByteArrayToAppHeaderClass reads it. A non-zero m_ResponseCode is the server's
    /// error code for the request.
    /// </summary>
    public struct Appheader
    {
        public Char[] AppMsgType;
        public int MsgLength;
        public int MaxBufferSize;
        public Char[] APIVersion;
        public Char[] SessionContext;
        public Char[] SenderLocationID;
        public Char[] SenderSubID;
        public Char[] OnBehalfOfSubID;
        public Char PosResend;
        public Char Filler;
        public int m_ResponseCode;
        public int m_SendingDate;
        public int m_SendingTime;
    }
}
