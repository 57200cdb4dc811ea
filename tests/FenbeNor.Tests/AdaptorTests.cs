using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using FenbeNor.ClientPlug;
using FenbeNor.DataLayer;
using FenbeNor.MessageFormatter;
using FenbeNor.ObjectFactory;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    /// <summary>
    /// The Adaptor between ClientPlug and APIParser, with the shipped CFG\DataSource\AppInterface.xml and
    /// APIClass.xml.
    /// </summary>
    public class AdaptorTests
    {
        static readonly string DataSource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource");

        static Adaptor.Adaptor Create(out APIParser parser)
        {
            parser = new APIParser();
            parser.APIFilename = Path.Combine(DataSource, "AppInterface.xml");
            parser.ReloadParser();
            return new Adaptor.Adaptor(parser, Path.Combine(DataSource, "APIClass.xml"));
        }

        /// <summary>One HTTP-framed frame as the server reads it: middleware header and message.</summary>
        static byte[] Frame(Stream input)
        {
            StringBuilder header = new StringBuilder();
            while (!header.ToString().EndsWith("\r\n\r\n"))
                header.Append((char)input.ReadByte());
            string length = header.ToString().Split('\n').First(l => l.StartsWith("Content-Length:")).Substring(15);
            byte[] frame = new byte[int.Parse(length.Trim())];
            for (int read = 0; read < frame.Length; )
                read += input.Read(frame, read, frame.Length - read);
            return frame;
        }

        [Fact]
        public void Logon_goes_out_in_mode_4_with_a_compressed_body_that_reads_back_through_AppInterface()
        {
            APIParser parser;
            Adaptor.Adaptor adaptor = Create(out parser);
            UserContext user = Cache.UserContext;
            TcpListener listener = null; // a port that fits Attributes.HostPort (a short)
            for (short port = 21000; listener == null; port++)
                try { listener = new TcpListener(IPAddress.Loopback, port); listener.Start(); } catch (SocketException) { listener = null; }
            Cache.ConnectionAttributes.AddConnectionAttribute(ConnectionAttributesType.Interactive,
                new Attributes { HostAddress = "127.0.0.1", HostPort = (short)((IPEndPoint)listener.LocalEndpoint).Port });
            Assert.True(adaptor.ConnectToServer(ConnectionAttributesType.Interactive));
            using (TcpClient server = listener.AcceptTcpClient())
            {
                Stream stream = server.GetStream();
                Assert.Equal((byte)'1', Frame(stream)[4]); // Init, left unanswered: the logon is sent below
                Cache.UserContext = new UserContext { UserName = "dealer1", Password = "secret", UserDeviceType = "GU",
                    UserRequestType = "1", LocationIP = "127.0.0.1", LocationID = "127.0.0.1", APITopic = "LOGONQ" };
                adaptor.OutGoingObjQueue.Push(Cache.UserContext);
                byte[] frame = Frame(stream);
                adaptor.CloseConnection();
                Assert.Equal((byte)'4', frame[4]);

                byte[] message = frame.Skip(12).ToArray();
                DataPacker packer = new DataPacker { DataStream = message };
                BaseObject read = new Response();
                parser.UnPackHeader(packer, ref read, "AppHeader");
                AppHeader header = (AppHeader)((Response)read).GetRespObjectFromList(0);
                Assert.Equal(new object[] { "LOGONQ", (long)message.Length, "Y", "DEALER1", long.Parse(DateTime.Now.ToString("yyyyMMdd")) },
                    new object[] { header.AppMsgType, header.MsgLength, header.Filler, header.SenderSubID, header.SendingDate });

                byte[] body;
                new CompressionStramLib().DecompressData(message.Skip(packer.StartPosition).ToArray(), out body);
                UserContext logon = new UserContext();
                BaseObject target = logon;
                parser.UnPackData(new DataPacker { DataStream = body }, ref target, "LOGONQ");
                Assert.Equal(new[] { "dealer1", "secret", "GU", "1", "127.0.0.1" },
                    new[] { logon.UserName, logon.Password, logon.UserDeviceType, logon.UserRequestType, logon.LocationIP }.Select(v => v.Trim()));
            }
            listener.Stop();
            Cache.UserContext = user;
        }

        /// <summary>The main window as the Adaptor hands replies to it.</summary>
        class Main : Form, IUIManager
        {
            public event OperationCompeled ProcessCompleted { add { } remove { } }
            public event BatchUploadOperationCompeled BatchOrderUploadCompleted { add { } remove { } }
            public event MarketWatchScriptLoad MarketWatchLoad { add { } remove { } }
            public bool blCXLButtonPressed { get; set; }
            public bool IsRibbonControlMinimized { get { return false; } }
            public bool IsPasswordAuthenticated() { return true; }
            public void ActivateLogon() { }
            public void ActivateOTP() { }
            public void TopTenDataDownloaded(object Param = null) { }
            public void CloseLogon() { }
            public DialogResult CreateOTP() { return DialogResult.OK; }
            public void CloseOTP() { }
            public void CreateChangePassword(bool ChangePasswordThroughMenu = false) { }
            public void PasswordExpiresInformation() { }
            public void ProcessLogOff(bool Exit = false) { }
            public Form LogonForm() { return null; }
            public void ApplyProductBasedMenu() { }
            public Control GetUIControl(string ControlType, string UID, DockPanel Panel = null, string WorkspaceName = null, WidgetDetails Widget = null) { return null; }
        }

        /// <summary>A reply as the server sends it: AppHeader, then (for a user) one USERINFO entry.</summary>
        static byte[] Reply(APIParser parser, string topic, string sender, UserContext user)
        {
            DataPacker body = new DataPacker();
            if (user != null)
            {
                body.AppendData(new byte[] { 0, 1 });
                parser.PackData(new Dictionary<string, BaseObject> { { "UserContext", user } }, "USERINFO", ref body);
            }
            AppHeader header = new AppHeader { AppMsgType = topic, SenderSubID = sender, APIVersion = "1.0", SessionContext = "", SenderLocationID = "",
                OnBehalfOfSubID = "", PosResend = " ", Filler = "", MsgLength = Cache.AppHeaderSize + body.DataStreamList.Count };
            DataPacker message = new DataPacker();
            parser.PackData(new Dictionary<string, BaseObject> { { "AppHeader", header } }, "AppHeader", ref message);
            message.AppendData(body.DataStreamList.ToArray());
            return message.DataStreamList.ToArray();
        }

        [Fact]
        public void Replies_in_one_buffer_are_handed_on_in_turn_and_one_for_another_user_is_dropped()
        {
            APIParser parser;
            Adaptor.Adaptor adaptor = Create(out parser);
            IUIManager main = Cache.UIManager;
            UserContext user = Cache.UserContext;
            Cache.UIManager = new Main();
            Cache.UserContext = new UserContext { UserCode = "DEALER1" };
            List<string> seen = new List<string>();
            adaptor.OnInComingBuffer += (data, topic) =>
                seen.Add(topic + ((Response)data).RespList.Select(u => " " + ((UserContext)u).UserName.Trim()).FirstOrDefault());

            byte[] buffer = Reply(parser, "CHGPWDP", "DEALER1", new UserContext { UserName = "ONE" })
                .Concat(Reply(parser, "SUBSCRIB", " dealer1 ", null))
                .Concat(Reply(parser, "CHGPWDP", "DEALER2", new UserContext { UserName = "TWO" })).ToArray();
            adaptor.PushDataToIntractiveChannel(new ClientPlugHeader(0) { MessageBuff = buffer, MessageLength = buffer.Length,
                ResponseCode = SocketState.SUCCESS, MessageType = ConnectionType.TCP });
            Cache.UIManager = main;
            Cache.UserContext = user;

            Assert.Equal(new[] { "CHGPWDP ONE", "SUBSCRIB" }, seen);
        }
    
        [Fact]
        public void Broadcast_frames_in_one_datagram_are_handed_on_in_turn()
        {
            APIParser parser;
            Adaptor.Adaptor adaptor = Create(out parser);
            IUIManager main = Cache.UIManager;
            Cache.UIManager = new Main();
            List<string> seen = new List<string>();
            adaptor.OnInComingBuffer += (data, topic) => seen.Add(topic);

            // A market status frame: the 24-byte recovery header (version, type, body length, compressed
            // length, subject, sequence), then a body of no records.
            byte[] frame = Encoding.ASCII.GetBytes("1.0\0NMKTSTS\0").Concat(BitConverter.GetBytes(2)).Concat(new byte[10]).ToArray();
            byte[] datagram = frame.Concat(frame).ToArray();
            typeof(Adaptor.Adaptor).GetMethod("ServerPlug_OnMulticastRecived", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                .Invoke(adaptor, new object[] { new ClientPlugHeader(0) { MessageBuff = datagram, MessageLength = datagram.Length,
                    ResponseCode = SocketState.SUCCESS, MessageType = ConnectionType.MULTICAST } });
            Cache.UIManager = main;

            Assert.Equal(new[] { "NMKTSTS", "NMKTSTS" }, seen);
        }

        [Fact]
        public void A_logon_to_a_server_that_does_not_answer_tells_the_logon_screen_the_host_that_failed()
        {
            APIParser parser;
            Adaptor.Adaptor adaptor = Create(out parser);
            TcpListener closed = null; // a port that fits Attributes.HostPort (a short), nobody listening on it
            for (short port = 22000; closed == null; port++)
                try { closed = new TcpListener(IPAddress.Loopback, port); closed.Start(); } catch (SocketException) { closed = null; }
            short host = (short)((IPEndPoint)closed.LocalEndpoint).Port;
            closed.Stop();
            // The logon connects under the Interactive attributes (the controller's "Logon" request).
            Cache.ConnectionAttributes.AddConnectionAttribute(ConnectionAttributesType.Interactive, new Attributes { HostAddress = "127.0.0.1", HostPort = host });
            var told = new List<string>();
            ServerDataRecivedCompleted screen = (data, topic, uid) => told.Add(topic + " " + (data is Attributes ? ((Attributes)data).HostPort.ToString() : ""));
            adaptor.OnInComingBuffer += (data, topic) => told.Add(topic);
            Cache.ServerDataRecived += screen;
            try
            {
                Assert.False(adaptor.ConnectToServer(ConnectionAttributesType.Interactive));
            }
            finally
            {
                Cache.ServerDataRecived -= screen;
            }
            Assert.Equal(new[] { "UNABLETOCONNECT", "LOGINATTEMPTFAILED " + host }, told);
        }
    }
}
