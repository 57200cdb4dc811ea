/*
 * Connects the socket plug to the API parser. The plug delivers ClientPlugHeader items on queues
 * and through a multicast event. Each queue's ObjectAdded handler pops an item, splits it into
 * frames, unpacks headers and bodies, decompresses flagged bodies, and hands the result to
 * OnInComingBuffer subscribers with a topic string. Outgoing requests go the other way: they get
 * an AppHeader from PrepareAppHeader, are stored in the shared APIParser.ObjectData map, packed,
 * and sent through the Context registered in CnxHandler for their channel. The connect methods add
 * CnxHandler entries, the DISCONNECTED handlers remove them and retry, and CloseConnection clears
 * them all. The constructor must run before any data arrives, because it publishes the header
 * size, loads the topic map and attaches every queue handler.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Configuration;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using FenbeNor.MessageFormatter;
using FenbeNor.Controller;
using FenbeNor.CacheManager;
using FenbeNor.ClientPlug;
using FenbeNor.Utilities;
using FenbeNor.ThreadSafeQueue;
using System.Threading;
using FenbeNor.ObjectFactory.Transactional;
using System.Linq;
using FenbeNor.Utilities.ObjectDumper;
using System.Runtime.CompilerServices;

namespace FenbeNor.Adaptor
{
    /// <summary>
    /// Joins the socket layer (ClientPlug) to the API parser. It owns the incoming and outgoing
    /// queues for the interactive and market-data channels, unpacks frames from them, and raises
    /// OnInComingBuffer. CnxHandler holds at most one live Context per HandlerMode.
    /// </summary>
    public class Adaptor
    {
        /// <summary>
        /// Each connect loop below makes at most this many attempts per call. ConnectToServer is
        /// called for the primary and then the backup host, so a reconnect can make up to 4
        /// attempts in all.
        /// </summary>
        private int MaxReconnectCount = 2;
        /// <summary>
        /// While this is false, as during CloseConnection, the disconnect and reconnect paths leave
        /// CnxHandler entries in place instead of removing them during enumeration.
        /// </summary>
        private bool flgRemoveHandler = true;

        /// <summary>
        /// One plug object opens and closes every socket of this class. The constructor subscribes
        /// to its multicast event, and both channels call its Connect and DisConnect through this
        /// field, so no second plug is ever created here.
        /// </summary>
        private ClientPlug.ClientPlug m_ServerPlug = new ClientPlug.ClientPlug();
        /// <summary>
        /// Interactive socket items land here, because ConnectToServer passes this queue by ref to
        /// Connect. Its ObjectAdded notification drives m_InteractiveObjQueue_PropertyChanged,
        /// which forwards price replies to the market-feed queue instead of parsing them.
        /// </summary>
        private ThreadSafeQueue.ThreadSafeQueue m_InteractiveObjQueue = new ThreadSafeQueue.ThreadSafeQueue();
        /// <summary>
        /// Market-feed items land here. Every ConnectToMarketFeed call made in this class passes
        /// this queue by ref, and the interactive handler also pushes whole PRICQRYP items onto it,
        /// so it carries both multicast and AppHeader-style frames.
        /// </summary>
        private ThreadSafeQueue.ThreadSafeQueue m_MarketFeedObjQueue = new ThreadSafeQueue.ThreadSafeQueue();
        /// <summary>
        /// Callers push request objects and control topics such as RECONNECT or CONNECTAGAIN here.
        /// Each ObjectAdded notification pops exactly one object and either runs connect logic or
        /// packs and sends it on the interactive channel.
        /// </summary>
        private ThreadSafeQueue.ThreadSafeQueue m_OutGoingObjQueue = new ThreadSafeQueue.ThreadSafeQueue();
        /// <summary>
        /// Market-data requests pushed here are packed like interactive requests but sent on the
        /// LANMARKETDATACHANNEL context, and only when the feed mode is not LANBroadcast.
        /// </summary>
        private ThreadSafeQueue.ThreadSafeQueue m_MarketDataOutGoingObjQueue = new ThreadSafeQueue.ThreadSafeQueue();

        /// <summary>
        /// A null value means there is no live interactive socket. ConnectToServer opens a socket
        /// only while this is null and otherwise starts logon, so the disconnect and RECONNECT
        /// paths set it to null before they call ConnectToServer.
        /// </summary>
        private ClientPlug.Context m_InteractiveContext;
        /// <summary>
        /// ConnectToMarketFeed does nothing while this is non-null, so this field, not CnxHandler,
        /// decides whether a feed connect is tried. The market-feed DISCONNECTED handler clears it
        /// before it reconnects.
        /// </summary>
        private ClientPlug.Context m_MarketDataFeedContext;

        /// <summary>
        /// Parser supplied to the constructor. It provides the header size, buffer sizes and API
        /// versions, and it performs every pack and unpack call, so all three receive paths and
        /// both send paths depend on it.
        /// </summary>
        private APIParser ObjAPIParser;
        /// <summary>
        /// Each receive path has its own packer because a packer carries DataStream and
        /// StartPosition state: ObjDataPacker serves interactive replies, ObjMktDataPacker serves
        /// both multicast layouts, and ObjIntMktDataPacker serves the market-feed queue.
        /// </summary>
        private DataPacker ObjDataPacker;
        private DataPacker ObjMktDataPacker;
        private DataPacker ObjIntMktDataPacker;

        /// <summary>
        /// Entries are added only after a connect succeeds, and they are looked up again at each
        /// send. When a mode's entry has been removed, requests for that channel are packed but not
        /// sent.
        /// </summary>
        private Dictionary<ObjectFactory.HandlerMode, ClientPlug.Context> CnxHandler;

        /// <summary>
        /// These lockers are static, so reconnect attempts are serialized across every Adaptor
        /// instance in the process, not only within one instance.
        /// </summary>
        private static object _marketDataFeedReconnectLocker = new object();
        private static object _interactiveLocker = new object();

        /// <summary>
        /// Parsed replies, error Responsecode objects and connection status objects all reach
        /// subscribers through this event with a topic string. Some paths raise it directly and
        /// others go through FireOnInComingBuffer, so subscribers can be called on the UI thread or
        /// on a queue thread.
        /// </summary>
        public event ProcessIncomingBuffer OnInComingBuffer;

        /// <summary>
        /// Decompressor used by all three receive paths whenever a frame is flagged as compressed.
        /// It is reached through the CompLib property, so a replacement set through that setter
        /// takes effect on the next frame.
        /// </summary>
        private FenbeNor.DataLayer.CompressionStramLib m_ObjCompLib;

        /// <summary>
        /// Serialises the multicast handler. ProcessNewAPIs is called only from inside that lock,
        /// so both multicast layouts parse into ObjMktDataPacker one frame at a time.
        /// </summary>
        private object _dataLock = new object();
        /// <summary>
        /// Map from API topic to the ObjectData key under which a request object is stored before
        /// packing. While it is empty, requests are packed with only the AppHeader entry refreshed
        /// for them.
        /// </summary>
        private SerializableDictionary<string, string> _apiClassValue = new SerializableDictionary<string, string>();
        /// <summary>
        /// Milliseconds to wait for the interactive reconnect lock. A second DISCONNECTED event
        /// that arrives while a reconnect is running gives up after this wait instead of starting
        /// another reconnect.
        /// </summary>
        private int _lockInterval = 5;
        /// <summary>
        /// Values[0], if present, is the path of the XML map from API topic to ObjectData key. A
        /// missing file leaves the map empty, and a malformed file makes the constructor throw.
        /// </summary>
        public Adaptor(APIParser APIParser, params Object[] Values)
        {
            // Only the first extra value is read, as the map file path. Any further values passed
            // to the constructor are ignored.
            string FileName = string.Empty;
            if (Values.Length > 0)
                FileName = Values[0].ToString();
            ObjAPIParser = APIParser;
            // The header size is published to CacheManager before any queue handler is attached,
            // so parsing never sees an unset size.
            FenbeNor.CacheManager.CacheManager.AppHeaderSize = ObjAPIParser.GetAppHeaderSize();
            // Three packers are created so the three receive paths never share StartPosition or
            // DataStream. The send paths create a fresh packer per request instead.
            ObjDataPacker = new DataPacker();
            ObjMktDataPacker = new DataPacker();
            ObjIntMktDataPacker = new DataPacker();
            CnxHandler = new Dictionary<ObjectFactory.HandlerMode, ClientPlug.Context>();
            // The queue handlers are attached here in the constructor, before any connect method
            // can hand these queues to the plug, so no pushed item arrives before its handler
            // exists.
            m_InteractiveObjQueue.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(m_InteractiveObjQueue_PropertyChanged);
            m_MarketFeedObjQueue.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(m_MarketFeedObjQueue_PropertyChanged);
            m_OutGoingObjQueue.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(m_OutGoingObjQueue_PropertyChanged);
            m_MarketDataOutGoingObjQueue.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(m_MarketDataOutGoingObjQueue_PropertyChanged);
            // The default decompressor is created before LoadAPIClass runs. Code that needs
            // another library can replace it later through CompLib.
            m_ObjCompLib = new FenbeNor.DataLayer.CompressionStramLib();
            // LoadAPIClass rethrows on a malformed file. Construction then stops here, before the
            // header-helper file is loaded and before the multicast handler is attached.
            LoadAPIClass(FileName);
            // The header-helper file is read from a fixed path,
            // CFG\DataSource\PrepareAppHeaderHelper.xml under the application's startup folder,
            // whatever path was given for the topic map.
            CacheManager.CacheManager.LoadPrepareAppHeaderHelperDB(Application.StartupPath + "\\CFG\\DataSource\\PrepareAppHeaderHelper.xml");
            // Removing the handler before adding it stops a duplicate subscription, and so double
            // processing of each datagram, if this is run again on the same plug.
            this.m_ServerPlug.OnMulticastRecived -= new FenbeNor.ClientPlug.MCastDataRecived(this.ServerPlug_OnMulticastRecived);
            this.m_ServerPlug.OnMulticastRecived += new FenbeNor.ClientPlug.MCastDataRecived(this.ServerPlug_OnMulticastRecived);
            // The managed thread id is written as four hex digits, as in every [TXTID=...] prefix
            // in this class. For example, thread 26 is logged as 001A.
            Log4FenbeNor.LogInformation(string.Format("[TXTID={0}] Adaptor Created...",System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4")));
        }

        /// <summary>
        /// Entry point for multicast datagrams. It first moves to the UI thread, then walks the
        /// frames in the item: it reads each frame's type and lengths, unpacks the broadcast
        /// header, decompresses the body if it is flagged, and either raises the result to
        /// subscribers or passes it to UnPackMarketData. An item whose first byte reads as the
        /// character 2 goes whole to ProcessNewAPIs.
        /// </summary>
        private void ServerPlug_OnMulticastRecived(FenbeNor.ClientPlug.ClientPlugHeader Item)
        {
            // Multicast data can arrive after the main form starts closing. Returning here avoids
            // Invoke on a disposed form, which would throw.
            if (CacheManager.CacheManager.UIManagerForm.Disposing || CacheManager.CacheManager.UIManagerForm.IsDisposed)
            {
                return; // no exception 
            }
            // Receiving threads re-enter on the UI thread through a synchronous Invoke. All
            // parsing and UI updates below therefore run on one thread.
            if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
            {
                // The same call runs again on the UI thread. There the InvokeRequired check is
                // false, so it goes straight to the lock and parsing.
                if (!CacheManager.CacheManager.UIManagerForm.Disposing)
                {
                    // Invoke is synchronous, so the receiving thread waits until the UI thread has
                    // finished the whole item.
                    CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)(() =>
                    {
                        ServerPlug_OnMulticastRecived(Item);
                    }));
                }

                // The receiving thread stops here, because the item has already been processed
                // through the Invoke above.
                return;
            }

            // _dataLock keeps parsing into the shared ObjMktDataPacker serial, even if this
            // handler is entered again through Invoke.
            lock (_dataLock)
            {
                try
                {
                    string strResult = null;
                    // PlugHeader holds the parsed first byte. TryParse leaves it at 0 when the
                    // byte is not a digit, and 0 keeps the item on the older layout.
                    long PlugHeader = 0;
                    // The 32768-byte header object is thrown away at once when it is replaced by
                    // Item. Only the incoming item is parsed.
                    ClientPlugHeader objFetchClientPlugheader = new ClientPlugHeader(32768);
                    objFetchClientPlugheader = Item;
                    // Items with any other response code are skipped without a log entry, because
                    // this if has no else branch.
                    if (objFetchClientPlugheader.ResponseCode == SocketState.SUCCESS)
                    {
                        // Offset of the current frame within MessageBuff. Every read and copy in
                        // the loop is taken relative to it, except the first-byte check.
                        long nextStartPos = 0;
                        // Walks every frame packed into one datagram. nextStartPos moves on by each
                        // frame's length from its broadcast header, and the loop ends when it lands
                        // exactly on MessageLength. A length that overshoots ends it through an
                        // exception that reaches the catch below.
                        while (objFetchClientPlugheader.MessageLength != nextStartPos)
                        {
                            // FinalBuff is sized to the whole item, not to one frame. For a frame
                            // near the end of the item, the bytes past the copied part stay zero.
                            byte[] FinalBuff = new byte[objFetchClientPlugheader.MessageLength];
                            byte[] msgLenBytes = new byte[4];
                            byte[] bodyLenBytes = new byte[2];
                            // The frame type is an 8-byte text field at offset 4 of each frame. It
                            // is decoded and trimmed below before any name comparison.
                            byte[] MktDataType = new byte[8];
                            Int64 MsgLen = 0;
                            long BodyLength = 0;

                            // Only the first byte of the buffer is read here, not the byte at
                            // nextStartPos. The type and lengths below are read from the frame at
                            // nextStartPos.
                            Array.Copy(objFetchClientPlugheader.MessageBuff, 0, msgLenBytes, 0, 1);
                            // The byte is decoded as a UTF-8 character, not taken as a number. The
                            // character '2' (byte 0x32) parses to 2, while a raw byte 0x02 fails
                            // TryParse and leaves 0.
                            strResult = System.Text.Encoding.UTF8.GetString(msgLenBytes, 0, 1);
                            Int64.TryParse(strResult, out PlugHeader);

                            // A first byte that parses as 2 marks the newer multicast layout. The
                            // whole item is handed to ProcessNewAPIs and this method returns
                            // without looking at any later frame.
                            if (PlugHeader == 0x02)
                            {
                                // ProcessNewAPIs runs on the UI thread inside _dataLock, and it
                                // reuses ObjMktDataPacker exactly as this method does.
                                ProcessNewAPIs(Item);

                                return;
                            }
                            // In this layout the frame length is a 4-byte value at offset 12 and
                            // the body length is a 2-byte value at offset 16. BitConverter reads
                            // both in machine byte order, with no swap.
                            Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos + 12, msgLenBytes, 0, 4);
                            Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos + 16, bodyLenBytes, 0, 2);
                            // The 4-byte length from offset 12 is kept only when BodyLength is
                            // zero or negative. Otherwise the body length plus the header size
                            // replaces it below.
                            MsgLen = BitConverter.ToInt32(msgLenBytes, 0);
                            // BodyLength is read as a signed 16-bit value. A stored value of 32768
                            // or more comes out negative, and then MsgLen keeps the 4-byte length
                            // read above.
                            BodyLength = BitConverter.ToInt16(bodyLenBytes, 0);

                            // The type is read from the same frame start as the lengths, so the
                            // header-size choice and the length always belong to one frame.
                            Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos + 4, MktDataType, 0, 8);
                            strResult = System.Text.Encoding.UTF8.GetString(MktDataType, 0, 8);
                            // Trimming with new char[1] strips only NUL padding. The 8-byte type
                            // field is compared against names shorter than 8 characters.
                            strResult = strResult.Trim(new char[1]);

                            // Heartbeats end the handler at once. Any frames packed after the
                            // heartbeat in the same datagram are not processed.
                            if (strResult.Equals("BSBIDHB"))
                            {
                                Log4FenbeNor.LogInformation("Heartbeat[BSBIDHB] message received. Ignoring this message.");
                                return;
                            }
                            if (BodyLength > 0)
                            {
                                // The news, status and odd-tick types carry a 24-byte recovery
                                // header and the rest carry an 18-byte header. For example,
                                // BodyLength 100 gives MsgLen 124 for NMKTNEWS and 118 for any
                                // other type.
                                if (strResult.Equals("NMKTNEWS") || strResult.Equals("BMKTNEWS") || 
                                    strResult.Equals("NMKTSTS") || strResult.Equals("BMKTSTS") || 
                                    strResult.Equals("PUBNEWNO") || strResult.Equals("ODDTCKM"))
                                    MsgLen = BodyLength + 24;
                                else
                                    MsgLen = BodyLength + 18;
                            }

                            // The copy is capped at the bytes left after nextStartPos. For
                            // example, a 1000-byte buffer with nextStartPos 900 copies at most 100
                            // bytes, even when MsgLen is larger.
                            if (MsgLen > (objFetchClientPlugheader.MessageBuff.Length - nextStartPos))
                                Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos, FinalBuff, 0, (objFetchClientPlugheader.MessageBuff.Length - nextStartPos));
                            else
                                Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos, FinalBuff, 0, (objFetchClientPlugheader.MessageBuff.Length - nextStartPos));

                            // ObjMktDataPacker is shared with ProcessNewAPIs. Both only run under
                            // _dataLock on the UI thread, so the reset of DataStream and
                            // StartPosition here is not interleaved with theirs.
                            ObjMktDataPacker.DataStream = FinalBuff;

                            // GetInstance creates a new Response from its type name for each
                            // frame, so each frame's results are collected in their own object.
                            ObjectFactory.BaseObject ObjRcvBaseObject = new BaseObject();
                            ObjRcvBaseObject = (BaseObject)ObjAPIParser.GetInstance("FenbeNor.ObjectFactory.Response,FenbeNor.ObjectFactory");

                            // StartPosition is reset after DataStream is replaced, so header
                            // unpacking starts at byte 0 of this frame, not where the previous
                            // frame stopped.
                            ObjMktDataPacker.StartPosition = 0;
                            // IsCompress becomes true only when the broadcast header reports
                            // CompBodyLen above zero. It then routes the rest of the stream
                            // through DecompressData.
                            bool IsCompress = false;
                            string TransCode = null;
                            long ResCode = -1;

                            BcastHeader ObjBcastHeaderObj = null;
                            // ResCode stays -1 unless this is a multicast frame. A non-multicast
                            // item therefore goes to the error branch, which ends the loop by
                            // jumping nextStartPos to MessageLength.
                            if (objFetchClientPlugheader.MessageType == ConnectionType.MULTICAST)
                            {
                                // A new header object is made for each frame and filled by ref
                                // from the packer. The compressed-body copy further down starts at
                                // the StartPosition that this unpack leaves.
                                ObjBcastHeaderObj = new BcastHeader();
                                if (strResult.Equals("NMKTNEWS") || strResult.Equals("BMKTNEWS") || 
                                    strResult.Equals("NMKTSTS") || strResult.Equals("BMKTSTS") || 
                                    strResult.Equals("PUBNEWNO") || strResult.Equals("ODDTCKM"))
                                    ObjAPIParser.UnPackBroadCastHeader(ObjMktDataPacker, ref ObjBcastHeaderObj, "BcastRecoveryHeader");
                                else
                                    ObjAPIParser.UnPackBroadCastHeader(ObjMktDataPacker, ref ObjBcastHeaderObj, "BcastHeader");
                                // A nonzero CompBodyLen means the body is compressed. The next
                                // frame then starts after the compressed length plus the header
                                // size, not after MsgLength.
                                if ((ObjBcastHeaderObj != null) && ObjBcastHeaderObj.CompBodyLen > 0)
                                {
                                    if (strResult.Equals("NMKTNEWS") || strResult.Equals("BMKTNEWS") || 
                                        strResult.Equals("NMKTSTS") || strResult.Equals("BMKTSTS") || 
                                        strResult.Equals("PUBNEWNO") || strResult.Equals("ODDTCKM"))
                                        nextStartPos += (ObjBcastHeaderObj.CompBodyLen + 24);
                                    else
                                        nextStartPos += (ObjBcastHeaderObj.CompBodyLen + 18);
                                    IsCompress = true;
                                }
                                else if (strResult.Equals("NMKTNEWS") || strResult.Equals("BMKTNEWS") || 
                                    strResult.Equals("NMKTSTS") || strResult.Equals("BMKTSTS") || 
                                    strResult.Equals("PUBNEWNO") || strResult.Equals("ODDTCKM"))
                                    nextStartPos += (ObjBcastHeaderObj.MsgLength + 24);
                                else
                                    nextStartPos += (ObjBcastHeaderObj.MsgLength + 18);

                                // The trimmed AppMsgType becomes the topic for UnPackData and for
                                // OnInComingBuffer subscribers.
                                TransCode = ObjBcastHeaderObj.AppMsgType.Trim(new char[1]);
                                // ResCode 0 sends the frame down the data path below. This branch
                                // is the only place in this method where ResCode changes from -1.
                                ResCode = 0;
                            }

                            if (IsCompress)
                            {
                                // Everything after the unpacked header is treated as the
                                // compressed body, including any trailing bytes of the copied
                                // buffer.
                                byte[] bCompBody = new byte[(ObjMktDataPacker.DataStream.Length - ObjMktDataPacker.StartPosition)];
                                Array.Copy(ObjMktDataPacker.DataStream, ObjMktDataPacker.StartPosition, bCompBody, 0, bCompBody.Length);
                                byte[] deCompdata;
                                // The decompressor is read through CompLib, and its result comes
                                // back in the out parameter, which the check below tests for null.
                                CompLib.DecompressData(bCompBody, out deCompdata);

                                // If decompression yields null, the raw bytes stay in the packer
                                // and are still unpacked below. The failure is only logged.
                                if (deCompdata != null)
                                {
                                    ObjMktDataPacker.DataStream = deCompdata;
                                    ObjMktDataPacker.StartPosition = 0;
                                }
                                else
                                {
                                    // The compressed body is logged as one hex string with the
                                    // dashes removed. For example, bytes 0A 0B are written as
                                    // 0A0B.
                                    Log4FenbeNor.LogInformation("Decompression Data Error [Multicast Channel] : " + BitConverter.ToString(bCompBody, 0, bCompBody.Length).Replace("-", "").ToString());
                                    Log4FenbeNor.LogError("Decompression Data Error [Multicast Channel]");
                                }
                                bCompBody = null;
                                deCompdata = null;
                            }

                            if (ResCode == 0)
                            {
                                // With multicast logging on, the dump shows the decompressed
                                // stream when decompression succeeded, and the raw frame
                                // otherwise.
                                if (CacheManager.CacheManager.EnableMulticastLog)
                                    Log4FenbeNor.LogHexDumpData(BitConverter.ToString(ObjMktDataPacker.DataStream, 0, ObjMktDataPacker.DataStream.Length).Replace("-", "").ToString(), "MULP");

                                // This list also contains MKTSTATS, which the header-size lists
                                // above do not. MKTSTATS gets the 18-byte header here but is still
                                // routed to UnPackData.
                                if (strResult.Equals("NMKTNEWS") || strResult.Equals("BMKTNEWS") || 
                                    strResult.Equals("NMKTSTS") || strResult.Equals("MKTSTATS") || 
                                    strResult.Equals("BMKTSTS") || strResult.Equals("PUBNEWNO") || strResult.Equals("ODDTCKM"))
                                {
                                    // UnPackData fills ObjRcvBaseObject by ref. It uses TransCode,
                                    // the trimmed AppMsgType from the header, as the template
                                    // name, not the 8-byte frame type that chose the header size.
                                    ObjAPIParser.UnPackData(ObjMktDataPacker, ref ObjRcvBaseObject, TransCode);

                                    if (strResult.Equals("ODDTCKM"))
                                    {
                                        // For odd-tick frames, the first response entry and its
                                        // first price get the broadcast sequence number and
                                        // subject. The tick is then appended to the response list
                                        // a second time.
                                        var orderTick = (ObjRcvBaseObject as Response).GetRespObjectFromList(0) as OtherMarketOrder;
                                        // ElementAt(0) throws when the tick has no price entries.
                                        // The catch at the end of this method then ends the whole
                                        // item.
                                        var marketPrice = orderTick.OtherMarketOrderList.ElementAt(0) as OtherMarketPrice;
                                        orderTick.LastSequnceNUM = ObjBcastHeaderObj.SequenceNum;
                                        orderTick.SubjectId = ObjBcastHeaderObj.SubjectID;
                                        marketPrice.SequenceNo = ObjBcastHeaderObj.SequenceNum;
                                        (ObjRcvBaseObject as Response).AddRespObjToList(orderTick);
                                    }

                                    // The event is raised directly because this code already runs
                                    // on the UI thread under _dataLock.
                                    if (OnInComingBuffer != null)
                                        OnInComingBuffer(ObjRcvBaseObject, TransCode);
                                }
                                else
                                    ObjAPIParser.UnPackMarketData(ObjMktDataPacker);
                            }
                            else
                            {
                                // Jumping to MessageLength ends the while loop, so frames after an
                                // error frame are dropped.
                                nextStartPos = objFetchClientPlugheader.MessageLength;
                                string m_ErrorReceived = null;
                                // This branch is reached only for non-multicast items, so ResCode
                                // is still -1 here and the resource looked up is the one keyed
                                // "-1".
                                m_ErrorReceived = CacheManager.CacheManager.LanguageResource.GetString(ResCode.ToString());
                                CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, m_ErrorReceived, Severity.Error);
                                CacheManager.CacheManager.ShowAlertMessage("Error Notification", m_ErrorReceived, false);
                                bool notLoggedOn = false;
                                if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != null)
                                {
                                    if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != "1")
                                        notLoggedOn = true;
                                }
                                else
                                    notLoggedOn = true;

                                // The blocking message box appears only when the user is not fully
                                // logged on (status is null or not "1"). A logged-on user sees
                                // only the alert and the message-center entry.
                                if (notLoggedOn)
                                    CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, (IWin32Window)CacheManager.CacheManager.UIManagerForm, m_ErrorReceived, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Market [Multicast] Feed TUX Error Code : " + ResCode.ToString()
                                    + " : Error Message Is : " + m_ErrorReceived);
                            }
                            FinalBuff = null;
                            msgLenBytes = null;
                            ObjRcvBaseObject = null;
                        }
                    }
                    objFetchClientPlugheader = null;
                }
                catch (Exception ex)
                {
                    // Any exception, including an index error from a bad frame length, ends the
                    // item and is only logged. The lock statement still releases _dataLock.
                    Log4FenbeNor.LogError(ex.ToString());
                }
            }

        } 

        #region "Getters/Setters"

        /// <summary>
        /// Both outgoing handlers read this map per request, so a replacement set here applies from
        /// the next send. Setting null would make their ContainsKey calls throw.
        /// </summary>
        public SerializableDictionary<string, string> APIClassValue
        {
            get { return _apiClassValue; }
            set { _apiClassValue = value; }
        } 
        /// <summary>
        /// Items pushed here go through the same m_InteractiveObjQueue_PropertyChanged path as
        /// socket data, so a test or simulation can inject a header that is parsed like a real
        /// reply.
        /// </summary>
        public void PushDataToIntractiveChannel(FenbeNor.ClientPlug.ClientPlugHeader Header)
        {
            if (m_InteractiveObjQueue != null)
                m_InteractiveObjQueue.Push(Header);
        }

        /// <summary>
        /// Items pushed here go through m_MarketFeedObjQueue_PropertyChanged, which moves to the UI
        /// thread before it pops.
        /// </summary>
        public void PushDataToMarketChannel(FenbeNor.ClientPlug.ClientPlugHeader Header)
        {
            if (m_MarketFeedObjQueue != null)
                m_MarketFeedObjQueue.Push(Header);
        }

        /// <summary>
        /// Injects raw bytes into the receiver of the given channel. Nothing happens if that
        /// channel has no registered Context.
        /// </summary>
        public void PushDataToReciver(Byte[] Data, ObjectFactory.HandlerMode HandlerMode)
        {
            // The context is looked up again for each part of the check, and the data is dropped
            // when the context has no Receiver.
            if (GetCnxHandler(HandlerMode) != null && GetCnxHandler(HandlerMode).Receiver != null)
            {
                GetCnxHandler(HandlerMode).Receiver.PublishDataToSimulate(Data);
            }
        }
        /// <summary>
        /// Setting this to null lets ConnectToServer open a new socket. Leaving a context here
        /// makes ConnectToServer start logon instead, or loop while the user is logged on.
        /// </summary>
        public FenbeNor.ClientPlug.Context InteractiveContext
        {
            get { return m_InteractiveContext; }
            set { m_InteractiveContext = value; }
        }

        /// <summary>
        /// The market-feed DISCONNECTED handler sets this to null through the property before it
        /// reconnects. Without that, every later ConnectToMarketFeed call would return false at
        /// once.
        /// </summary>
        public FenbeNor.ClientPlug.Context MarketDataFeedContext
        {
            get { return m_MarketDataFeedContext; }
            set { m_MarketDataFeedContext = value; }
        }
        /// <summary>
        /// Every decompression in this class goes through this property rather than the field, so a
        /// replacement applies to all three receive paths.
        /// </summary>
        public FenbeNor.DataLayer.CompressionStramLib CompLib
        {
            get { return this.m_ObjCompLib; }
            set { this.m_ObjCompLib = value; }
        }
        /// <summary>
        /// Read-only. Callers push requests and control topics here, and the queue's handler runs
        /// the connect logic or sends the request.
        /// </summary>
        public FenbeNor.ThreadSafeQueue.ThreadSafeQueue OutGoingObjQueue
        {
            get { return this.m_OutGoingObjQueue; }
        }

        /// <summary>
        /// Read-only access for callers that queue market-data requests. Packing, header building
        /// and the LANBroadcast check happen in that queue's handler.
        /// </summary>
        public FenbeNor.ThreadSafeQueue.ThreadSafeQueue MarketDataOutGoingObjQueue
        {
            get { return this.m_MarketDataOutGoingObjQueue; }
        }

        /// <summary>
        /// Returns null when the mode has never been connected or has been removed after a
        /// disconnect. Callers must check the result before use.
        /// </summary>
        public ClientPlug.Context GetCnxHandler(ObjectFactory.HandlerMode HandlerMode)
        {
            // ContainsKey is checked before the indexer, so a missing mode gives null instead of
            // KeyNotFoundException.
            if (CnxHandler.ContainsKey(HandlerMode))
                return CnxHandler[HandlerMode];
            else
                return null;
        }

        /// <summary>
        /// Logon uses the logon attributes without checking primary or backup. Other types first
        /// record in IsConnectedToPrimary whether the target host matches the Interactive host. The
        /// method returns true once a socket is connected, or, if a context already exists, once
        /// the user is not yet logged on and logon has been triggered.
        /// </summary>
        public bool ConnectToServer(ConnectionAttributesType ConnectionAttrType)
        {
            // The result starts false and changes only on a connected, registered socket or when
            // logon is triggered. An exception caught below returns whatever value it had when the
            // exception was thrown.
            bool isConnected = false;
            try
            {
                // The Logon type skips the primary or backup check and the empty-host guard.
                // IsConnectedToPrimary is then set only after a socket connects.
                if (ConnectionAttrType == ConnectionAttributesType.Logon)
                {
                    Log4FenbeNor.LogInformation(string.Format("[TXTID={0}] LOGON >> ConnectToServer...", System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4"))); 
                }
                else
                {
                    Log4FenbeNor.LogInformation(string.Format("[TXTID={0}] ConnectToServer...", System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4")));
                    // Attributes are read here for the host check and the log line, and read again
                    // on each attempt inside the loop.
                    var attributes = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttrType);
                    // This is set before any connect attempt. When the backup host is empty and
                    // the method returns false, IsConnectedToPrimary has already been set to
                    // false, so later messages name the backup.
                    CacheManager.CacheManager.IsConnectedToPrimary = ConnectedToPrimary(attributes);
                    if (CacheManager.CacheManager.IsConnectedToPrimary)
                    {
                        string lData = string.Format("{0} {1}:{2}", "Switching over to PRIMARY Interactive Channel", attributes.HostAddress, attributes.HostPort);
                        Log4FenbeNor.LogInformation(string.Format("[TXTID={0}] {1}", System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4"), lData));
                    }
                    else
                    {
                        // A backup entry with no host fails at once, so the loop never tries to
                        // connect to an empty address.
                        if (string.IsNullOrWhiteSpace(attributes.HostAddress))
                        {
                            Log4FenbeNor.LogInformation(string.Format("{0} {1}:{2}", "Error in Switching over to Backup Interactive Channel", attributes.HostAddress, attributes.HostPort));
                            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, "Error in Switching over to Backup Interactive Channel", Severity.Warning);
                            return false;
                        }

                        string lData = string.Format("{0} {1}:{2}", "Switching over to BACKUP Interactive Channel", attributes.HostAddress, attributes.HostPort);
                        Log4FenbeNor.LogInformation(string.Format("[TXTID={0}] {1}", System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4"), lData));
                    }
                }

                
                // Only attempts made while InteractiveContext is null change RetryCount. A logon
                // trigger leaves the loop with break instead.
                int RetryCount = 0;
                // If InteractiveContext is already set and the user status is "1", neither branch
                // changes RetryCount, and the loop does not end.
                while (RetryCount != MaxReconnectCount)
                {

                    // A null context means no interactive socket is open, so this branch opens
                    // one. Otherwise the else branch decides between logon and waiting.
                    if (InteractiveContext == null)
                    {
                        // RetryCount is incremented before the attempt, so the first attempt logs
                        // Attempt Count [1] and the second logs [2].
                        RetryCount++;
                        // Attributes are read again on each attempt, so a change made between
                        // attempts is used on the next one.
                        var curAttriubte = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttrType);
                        string logMessage = string.Empty;

                        // TCP is the default layer. SSLEnable switches this connection to the SSL
                        // layer, and the certificate details are copied out after it connects.
                        ClientPlug.LayerType lLayerTyper = ClientPlug.LayerType.TCP;
                        if (curAttriubte.SSLEnable)
                            lLayerTyper = ClientPlug.LayerType.SSL;

                        // Any earlier interactive sender is disconnected before the new connect,
                        // so two interactive sockets are never open at once.
                        Context _cxt = GetCnxHandler(FenbeNor.ObjectFactory.HandlerMode.LANINTRACTIVECHANNEL);
                        if (_cxt != null)
                        {
                            // The old sender is disconnected with false. Its CnxHandler entry
                            // stays until a successful connect replaces it below.
                            m_ServerPlug.DisConnect(_cxt.Sender, false);
                            Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Previous Interactive DisConnected");
                        
                        }
                        Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [ConnectToServer] NextGen Retrying to Connect : " +
                            "Attempt Count [" + RetryCount + "] : [" + curAttriubte.HostAddress.Trim() + ":" + curAttriubte.HostPort.ToString()
                            + "] Layer : [" + lLayerTyper.ToString() + "] Proxy : [" + curAttriubte.ViaProxy + "]");

                        // The proxy route is used only when the attributes ask for it and a proxy
                        // is configured. Without a proxy config the connection goes direct, and
                        // the log line records that.
                        if (curAttriubte.ViaProxy)
                        {
                            ServerConfig sConfig = CacheManager.CacheManager.ServerConfigMaster.GetActiveProxyConfig();
                            if (sConfig != null)
                            {
                                // The interactive channel always uses ConnectionType.TCP and
                                // delivers into m_InteractiveObjQueue. The proxy address and port
                                // come from the active proxy config, and the last argument is left
                                // empty.
                                InteractiveContext = m_ServerPlug.Connect(ConnectionType.TCP, curAttriubte.HostAddress.Trim(),
                                               (int)curAttriubte.HostPort, ref m_InteractiveObjQueue, lLayerTyper, true, sConfig.IPAddress, sConfig.Port, "");
                                logMessage = "NextGen Connection Params : [" + curAttriubte.HostAddress.Trim() + ":" + curAttriubte.HostPort.ToString()
                                   + "] Layer : [" + lLayerTyper.ToString() + "] Proxy : [" + curAttriubte.ViaProxy + "] [" + sConfig.IPAddress + ":" + sConfig.Port + "]" ;
                            }
                            else
                            {
                                InteractiveContext = m_ServerPlug.Connect(ConnectionType.TCP, curAttriubte.HostAddress.Trim(),
                                               (int)curAttriubte.HostPort, ref m_InteractiveObjQueue, lLayerTyper, false, "", 0, "");
                                logMessage = "NextGen Connection Params : [" + curAttriubte.HostAddress.Trim() + ":" + curAttriubte.HostPort.ToString()
                                   + "] Layer : [" + lLayerTyper.ToString() + "] Proxy : [" + curAttriubte.ViaProxy + "] [Proxy Settings Not found]";
                            }
                        }
                        else
                        {
                            InteractiveContext = m_ServerPlug.Connect(ConnectionType.TCP, curAttriubte.HostAddress.Trim(),
                                                (int)curAttriubte.HostPort, ref m_InteractiveObjQueue, lLayerTyper, false, "", 0, "");
                            logMessage = "NextGen Connection Params : [" + curAttriubte.HostAddress.Trim() + ":" + curAttriubte.HostPort.ToString()
                                    + "] Layer : [" + lLayerTyper.ToString() + "] Proxy : [" + curAttriubte.ViaProxy + "]";
                        }
                        Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [ConnectToServer] " + logMessage);
                        // A context whose socket is not connected does not count as success. The
                        // loop tries again with a fresh lookup of the attributes.
                        if (InteractiveContext != null && InteractiveContext.Sender.SenderSocket.sock.Connected == true)
                        {
                            // The new sender's SSL state and certificate details overwrite the
                            // values of any earlier connection in CacheManager.SocketSSLInfo.
                            CacheManager.CacheManager.SocketSSLInfo.IsSSLEnabled = InteractiveContext.Sender.SSLEnabled;
                            CacheManager.CacheManager.SocketSSLInfo.Certificate = InteractiveContext.Sender.Certificate;
                            CacheManager.CacheManager.SocketSSLInfo.CertificateChain = InteractiveContext.Sender.CertificateChain;
                            CacheManager.CacheManager.SocketSSLInfo.CertificatePolicyErrors = InteractiveContext.Sender.CertificatePolicyErrors;
                            // Dictionary.Add throws on a duplicate key, so the old entry has to be
                            // removed first. With flgRemoveHandler false the Add throws, and the
                            // outer catch makes the method return false.
                            if (CnxHandler.ContainsKey(ObjectFactory.HandlerMode.LANINTRACTIVECHANNEL) && flgRemoveHandler)
                            {
                                CnxHandler.Remove(HandlerMode.LANINTRACTIVECHANNEL);
                                Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Interactive Removed from CnxHandler");
                            }
                            CnxHandler.Add(ObjectFactory.HandlerMode.LANINTRACTIVECHANNEL, InteractiveContext);
                            Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Interactive Added to CnxHandler");
                            // isConnected is set only after the Add succeeds, so a throwing Add
                            // leaves it false.
                            isConnected = true;
                            // Recomputed from the attributes actually used. This matters for the
                            // Logon type, which skipped the check at the start.
                            CacheManager.CacheManager.IsConnectedToPrimary = ConnectedToPrimary(curAttriubte);
                            // break ends the loop with RetryCount below MaxReconnectCount, so the
                            // failure reporting below is skipped.
                            break;
                        }
                        else
                            InteractiveContext = null;
                    }
                    else
                    {
                        // An existing context counts as connected only before logon. Then logon is
                        // started here instead of opening a second socket.
                        if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != "1")
                        {
                            // An existing context before logon counts as connected, and no new
                            // socket is opened.
                            isConnected = true;
                            CacheManager.CacheManager.IsConnectedToPrimary = ConnectedToPrimary(CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttrType));
                            // Logon is triggered once and the loop ends, so each call made before
                            // logon completes starts logon again.
                            AppController.ProcessLogon();
                            break;
                        }
                    }
                }

                // Subscribers are told UNABLETOCONNECT after all attempts fail. OnInComingBuffer
                // is raised without a null check and off the UI thread.
                if (InteractiveContext == null)
                {
                    // APITopic and the event topic carry the same UNABLETOCONNECT string, so
                    // subscribers can match on either.
                    BaseObject ObjBaseObject = new BaseObject();
                    ObjBaseObject.APITopic = "UNABLETOCONNECT";
                    OnInComingBuffer(ObjBaseObject, "UNABLETOCONNECT");
                    ObjBaseObject = null;
                }

                // A failed logon connect (the logon connects under the Interactive attributes) also
                // fires LOGINATTEMPTFAILED with the logon host, so the logon screen can react.
                if ((InteractiveContext == null) && (ConnectionAttrType == ConnectionAttributesType.Interactive))
                {
                    // Only calls made with the Interactive type reach this point, so a failed
                    // backup call never fires LOGINATTEMPTFAILED.
                    Attributes attributes = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.Interactive);
                    Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [ConnectToServer] : LOGIN to SETUP Interactive Channel FAILED  " + attributes.HostAddress + " : " + attributes.HostPort);
                    // The attributes object itself is passed, so handlers of LOGINATTEMPTFAILED
                    // can read the host and port that failed.
                    CacheManager.CacheManager.FireServerDataRecived(attributes, "LOGINATTEMPTFAILED", null);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("ConnectToServer >> " + ex.ToString());
            }
            return isConnected;
        }

        /// <summary>
        /// Does nothing and returns false when a market-feed context already exists. Callers must
        /// clear MarketDataFeedContext first to force a reconnect. Returns true only when the new
        /// context reports Initialised.
        /// </summary>
        public bool ConnectToMarketFeed(ClientPlug.ConnectionType ConnectionType, ref FenbeNor.ThreadSafeQueue.ThreadSafeQueue SocketQueue,ConnectionAttributesType ConnectionAttrType=ConnectionAttributesType.Logon)
        {
            // Read once for the log line before the try. The connect below reads the same
            // attributes again into attrb.
            var attributes = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttrType);
            Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] ConnectToMarketFeed... " + (m_MarketDataFeedContext == null ? "Not Connected" : "Connected")
                + " :: ConnectionAttrType :: " + ConnectionAttrType + " :: HOST :: " + attributes.HostAddress + " :: PORT :: " + attributes.HostPort);

            bool isConnected = false;
            try
            {
                if (m_MarketDataFeedContext == null)
                {
                    var attrb = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttrType);

                    //StreamType replaced with Web socket 
                    if (ConnectionType == ConnectionType.Mqueue)
                    {
                        //check app config hava a web socket has active
                        object mode = ConfigurationSettings.AppSettings["WebConnectionMode"];
                        // The setting must equal WebSocket exactly, including case. A missing
                        // setting or any other value keeps Mqueue.
                        if (mode != null && mode.ToString() == "WebSocket")
                            ConnectionType = FenbeNor.ClientPlug.ConnectionType.WEBSOCKET;
                    }
                    
                    
                    
                    // The registered sender is disconnected before the new connect, even when it
                    // is the one that just failed. Its entry is replaced only after the new
                    // context reports Initialised.
                    Context _cxt = GetCnxHandler(FenbeNor.ObjectFactory.HandlerMode.LANMARKETDATACHANNEL);
                    if (_cxt != null)
                    {
                        m_ServerPlug.DisConnect(_cxt.Sender, false);
                        Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Previous MarketDataFeed DisConnected");
                    }
                    
                    // The log records the final connection type, so a request switched to
                    // WEBSOCKET is logged as WEBSOCKET.
                    Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [ConnectToMarketFeed] NextGen Trying to Connect : [" + ConnectionType.ToString() + "] [" + attrb.HostAddress.Trim() + ":" + attrb.HostPort.ToString() + "]");

                    string logMessage = string.Empty;
                    if (attrb.ViaProxy)
                    {
                        ServerConfig sConfig = CacheManager.CacheManager.ServerConfigMaster.GetActiveProxyConfig();
                        if (sConfig != null)
                        {
                            // The market feed always uses a plain TCP layer, never SSL. The
                            // multicast bind IP is passed for every transport.
                            m_MarketDataFeedContext = m_ServerPlug.Connect(ConnectionType, attrb.HostAddress.Trim(), (int)attrb.HostPort, ref SocketQueue, FenbeNor.ClientPlug.LayerType.TCP, true, sConfig.IPAddress, sConfig.Port, attrb.MulticastIPFromBind);

                            logMessage = "NextGen Connection Params : [" + attrb.HostAddress.Trim() + ":" + attrb.HostPort.ToString()
                                   + "] Proxy : [" + attrb.ViaProxy + "] [" + sConfig.IPAddress + ":" + sConfig.Port + "]";
                         }
                         else
                         {
                             // With ViaProxy set but no active proxy config, the feed connects
                             // directly with the proxy flag false.
                             m_MarketDataFeedContext = m_ServerPlug.Connect(ConnectionType, attrb.HostAddress.Trim(), (int)attrb.HostPort, ref SocketQueue, FenbeNor.ClientPlug.LayerType.TCP, false, string.Empty, 0, attrb.MulticastIPFromBind);

                             logMessage = "NextGen Connection Params : [" + attrb.HostAddress.Trim() + ":" + attrb.HostPort.ToString()
                                    + "] Proxy : [" + attrb.ViaProxy + "] [Proxy Settings Not found]";
                         }
                     }
                     else
                     {
                         // Direct connection. The transport type is the one chosen above, and the
                         // multicast bind IP from the attributes is passed as the last argument.
                         m_MarketDataFeedContext = m_ServerPlug.Connect(ConnectionType, attrb.HostAddress.Trim(), (int)attrb.HostPort, ref SocketQueue, FenbeNor.ClientPlug.LayerType.TCP,false,string.Empty,0,attrb.MulticastIPFromBind);

                         logMessage = "NextGen Connection Params : [" + attrb.HostAddress.Trim() + ":" + attrb.HostPort.ToString()
                             + "] Proxy : [" + attrb.ViaProxy + "]";
                    }

                    Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [ConnectToMarketFeed] " + logMessage);
                    // A null context means the plug created none. Only a log line records this,
                    // and the method returns false.
                    if (m_MarketDataFeedContext != null)
                    {
                        // A context that is created but not initialised stays in
                        // m_MarketDataFeedContext without being registered. A later call will not
                        // try again until that field is cleared.
                        if (m_MarketDataFeedContext.Initialised == true)
                        {
                            // The old entry is removed before Add, which rejects a duplicate key.
                            // With flgRemoveHandler false, an existing entry makes Add throw, and
                            // the catch below turns that into false.
                            if (flgRemoveHandler && CnxHandler.ContainsKey(ObjectFactory.HandlerMode.LANMARKETDATACHANNEL))
                            {
                                CnxHandler.Remove(ObjectFactory.HandlerMode.LANMARKETDATACHANNEL);
                                Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] MarketDataFeed Removed from CnxHandler");
                            }
                            CnxHandler.Add(ObjectFactory.HandlerMode.LANMARKETDATACHANNEL, m_MarketDataFeedContext);
                            Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] MarketDataFeed Added to CnxHandler");

                            isConnected = true;
                        }
                    }
                    else
                        Log4FenbeNor.LogInformation("Unable to connect to Market Data Feed Channel");
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("ConnectToMarketFeed >> " + ex.ToString());
            }
            return isConnected;

        }

        #endregion

        /// <summary>
        /// Runs on whichever thread pushed to the queue. It pops one request, builds its AppHeader,
        /// and sends it on the market-data channel. Nothing is sent in LANBroadcast mode or when no
        /// market-data context is registered.
        /// </summary>
        private void m_MarketDataOutGoingObjQueue_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                // Only ObjectAdded pops. Other property notifications from the queue are ignored.
                if (e.PropertyName == "ObjectAdded")
                {
                    // PrepareAppHeader assigns a new AppHeader through ref as its first step, so
                    // the caller's object is replaced.
                    AppHeader ObjAppHeader = new AppHeader();
                    // One object is popped per notification. The cast requires that only
                    // BaseObject instances are pushed onto this queue.
                    BaseObject ObjDummyBaseObject = (BaseObject)((ThreadSafeQueue.ThreadSafeQueue)sender).Pop();
                    // The request's APITopic is used as the facility name, which picks the buffer
                    // size and API version in the header.
                    PrepareAppHeader(ref ObjAppHeader, ObjDummyBaseObject.APITopic, ObjDummyBaseObject);
                    // IDXNEWSQ requests are sent without logging, to keep routine index-news
                    // polling out of the log.
                    if (ObjDummyBaseObject.APITopic != "IDXNEWSQ")
                    {
                        Log4FenbeNor.LogInformation("Request send to Market Data for [ " + ObjDummyBaseObject.APITopic + " ]");
                        if (Log4FenbeNor.IsDebugLogEnabled)
                        {
                            Log4FenbeNor.LogDebug("Market Data : " + ObjectDumperExtensions.DumpToString<BaseObject>(ObjDummyBaseObject, ObjDummyBaseObject.GetType().Name));
                        }
                    }
                    // APIParser.ObjectData is a shared static map, keyed by class name, that
                    // PackData reads. Each send overwrites the AppHeader entry and the topic's
                    // entry. Packing from two threads at once would mix up the entries.
                    if (APIParser.ObjectData.ContainsKey("AppHeader"))
                        APIParser.ObjectData.Remove("AppHeader");
                    APIParser.ObjectData.Add("AppHeader", ObjAppHeader);

                    // Topics missing from APIClassValue are packed with only the AppHeader entry
                    // of ObjectData for this request. Any other entry is whatever an earlier
                    // request left.
                    if (APIClassValue.ContainsKey(ObjDummyBaseObject.APITopic))
                    {
                        if (APIParser.ObjectData.ContainsKey(APIClassValue[ObjDummyBaseObject.APITopic]))
                            APIParser.ObjectData.Remove(APIClassValue[ObjDummyBaseObject.APITopic]);
                        // The request is stored under its mapped class name, and PackData reads
                        // the body from ObjectData under that key.
                        APIParser.ObjectData.Add(APIClassValue[ObjDummyBaseObject.APITopic], ObjDummyBaseObject);
                    }

                    // A new packer and packet are made for each request, so outgoing packs never
                    // share stream state with each other or with the receive paths.
                    DataPacker SubmitObjPacker = new DataPacker();
                    MsgPacket MsgPacker = new MsgPacket();
                    // The final flag is false for every market-data request. Only LOGONQ and
                    // CHGPWDQ on the interactive path pass true.
                    ObjAPIParser.PackData(APIParser.ObjectData, ObjDummyBaseObject.APITopic, ref  SubmitObjPacker, false);
                    // DataStreamList holds the packed bytes, and ToArray copies them into the
                    // buffer handed to MsgPacket.
                    Byte[] PackedData = SubmitObjPacker.DataStreamList.ToArray();
                    MsgPacker.AppendData(PackedData);
                    Context _cxt = GetCnxHandler(FenbeNor.ObjectFactory.HandlerMode.LANMARKETDATACHANNEL);
                    // The mode is checked at send time. A request popped in LANBroadcast mode is
                    // still packed and then not sent.
                    if (_cxt != null && _cxt.Sender != null && CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag != PriceFeedMode.LANBroadcast)
                        _cxt.Sender.Send(MsgPacker, false);
                    SubmitObjPacker = null;
                    MsgPacker = null;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Parses replies on the market-feed queue on the UI thread. Interactive-style frames carry
        /// an AppHeader and need a byte swap on the length. Multicast frames carry a broadcast
        /// header. DISCONNECTED and UNABLETOCONNECT states are handled here too.
        /// </summary>
        private void m_MarketFeedObjQueue_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                // The call is marshalled synchronously, so the pop and all parsing below happen on
                // the UI thread, one event at a time.
                if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                {
                    CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)(() =>
                    {
                        m_MarketFeedObjQueue_PropertyChanged(sender, e);
                    }));
                    return;
                }
                // strResult holds the frame type only for multicast items. For AppHeader-style
                // items it stays null and is never compared.
                string strResult = null;
                if (e.PropertyName == "ObjectAdded")
                {
                    ClientPlugHeader objFetchClientPlugheader = new ClientPlugHeader(32768);
                    objFetchClientPlugheader = (ClientPlugHeader)((ThreadSafeQueue.ThreadSafeQueue)sender).Pop();
                    // Data items go through the frame loop. DISCONNECTED and UNABLETOCONNECT items
                    // are handled in the branches after it, and any other code is ignored.
                    if (objFetchClientPlugheader.ResponseCode == SocketState.SUCCESS)
                    {
                        Int64 nextStartPos = 0;
                        while (objFetchClientPlugheader.MessageLength != nextStartPos)
                        {
                            Byte[] FinalBuff = new Byte[objFetchClientPlugheader.MessageLength];
                            Byte[] msgLenBytes = new Byte[4];
                            Byte[] bodyLenBytes = new Byte[2];
                            Byte[] MktDataType = new Byte[8];
                            Int64 MsgLen = 0;
                            Int64 BodyLength = 0;

                            // For non-multicast frames, the length at offset 8 is stored in the
                            // other byte order. SwapData reverses it before BitConverter reads it.
                            if (objFetchClientPlugheader.MessageType != ConnectionType.MULTICAST)
                            {
                                // The 4-byte length is read at offset 8 of the whole buffer, not
                                // at nextStartPos.
                                Array.Copy(objFetchClientPlugheader.MessageBuff, 8, msgLenBytes, 0, 4);
                                ObjIntMktDataPacker.SwapData(ref msgLenBytes);
                                // For example, stored bytes 00 00 01 2C become 2C 01 00 00 after
                                // the swap and read as 300 on a little-endian machine.
                                MsgLen = BitConverter.ToInt32(msgLenBytes, 0);
                            }
                            else
                            {
                                // Multicast frames on this queue use the same offsets as the
                                // multicast handler: length at 12, body length at 16 and type at
                                // 4, each relative to the frame start.
                                Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos + 12, msgLenBytes, 0, 4);
                                Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos + 16, bodyLenBytes, 0, 2);
                                MsgLen = BitConverter.ToInt32(msgLenBytes, 0);
                                BodyLength = BitConverter.ToInt16(bodyLenBytes, 0);

                                Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos + 4, MktDataType, 0, 8);
                                strResult = System.Text.Encoding.UTF8.GetString(MktDataType, 0, 8);
                                strResult = strResult.Trim(new char[1]);
                                if (BodyLength > 0)
                                {
                                    // This recovery-type list has no ODDTCKM, unlike the multicast
                                    // handler above. Here ODDTCKM frames use the 18-byte header.
                                    if (strResult.Equals("NMKTNEWS") || strResult.Equals("BMKTNEWS") || strResult.Equals("NMKTSTS") || strResult.Equals("BMKTSTS") || strResult.Equals("PUBNEWNO"))
                                        MsgLen = BodyLength + 24;
                                    else
                                        MsgLen = BodyLength + 18;
                                }
                            }
                            // Unlike the multicast handler, the else branch here copies exactly
                            // MsgLen bytes, so the rest of FinalBuff stays zero.
                            if (MsgLen > (objFetchClientPlugheader.MessageBuff.Length - nextStartPos))
                                Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos, FinalBuff, 0, (objFetchClientPlugheader.MessageBuff.Length - nextStartPos));
                            else
                                Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos, FinalBuff, 0, MsgLen);

                            // ObjIntMktDataPacker is used only here, and this handler always runs
                            // on the UI thread, so its stream is not shared.
                            ObjIntMktDataPacker.DataStream = FinalBuff;

                            ObjectFactory.BaseObject ObjRcvBaseObject = new BaseObject();
                            ObjRcvBaseObject = (BaseObject)ObjAPIParser.GetInstance("FenbeNor.ObjectFactory.Response,FenbeNor.ObjectFactory");

                            // The header is unpacked into ObjBaseResponse and the body into
                            // ObjRcvBaseObject, so the two results never share a response list.
                            ObjectFactory.BaseObject ObjBaseResponse = new BaseObject();
                            ObjBaseResponse = (BaseObject)ObjAPIParser.GetInstance("FenbeNor.ObjectFactory.Response,FenbeNor.ObjectFactory");

                            ObjIntMktDataPacker.StartPosition = 0;
                            bool IsCompress = false;
                            string TransCode = null;
                            long ResCode = -1;

                            if (objFetchClientPlugheader.MessageType == ConnectionType.MULTICAST)
                            {
                                // UnPackHeader stores the header as entry 0 of a Response, which
                                // is read back below. The multicast handler instead unpacks
                                // straight into a BcastHeader.
                                if (strResult.Equals("NMKTNEWS") || strResult.Equals("BMKTNEWS") || strResult.Equals("NMKTSTS") || strResult.Equals("BMKTSTS") || strResult.Equals("PUBNEWNO"))
                                    ObjAPIParser.UnPackHeader(ObjIntMktDataPacker, ref ObjBaseResponse, "BcastRecoveryHeader");
                                else
                                    ObjAPIParser.UnPackHeader(ObjIntMktDataPacker, ref ObjBaseResponse, "BcastHeader");
                                Response ObjResponse1 = (Response)ObjBaseResponse;
                                BcastHeader ObjBcastHeaderObj = new BcastHeader();
                                ObjBcastHeaderObj = (BcastHeader)ObjResponse1.GetRespObjectFromList(0);
                                if ((ObjBcastHeaderObj != null) && ObjBcastHeaderObj.CompBodyLen > 0)
                                {
                                    if (strResult.Equals("NMKTNEWS") || strResult.Equals("BMKTNEWS") || strResult.Equals("NMKTSTS") || strResult.Equals("BMKTSTS") || strResult.Equals("PUBNEWNO"))
                                        nextStartPos += (ObjBcastHeaderObj.CompBodyLen + 24);
                                    else
                                        nextStartPos += (ObjBcastHeaderObj.CompBodyLen + 18);
                                    IsCompress = true;
                                }
                                else if (strResult.Equals("NMKTNEWS") || strResult.Equals("BMKTNEWS") || strResult.Equals("NMKTSTS") || strResult.Equals("BMKTSTS") || strResult.Equals("PUBNEWNO"))
                                    nextStartPos += (ObjBcastHeaderObj.MsgLength + 24);
                                else
                                    nextStartPos += (ObjBcastHeaderObj.MsgLength + 18);

                                // AppMsgType is used here without trimming NUL padding, unlike the
                                // multicast handler.
                                TransCode = ObjBcastHeaderObj.AppMsgType;
                                ResCode = 0;
                                ObjBcastHeaderObj = null;
                                ObjResponse1 = null;
                            }
                            else
                            {
                                // AppHeader-style frames take their topic, compression flag and
                                // response code from the AppHeader unpacked here.
                                ObjAPIParser.UnPackHeader(ObjIntMktDataPacker, ref ObjBaseResponse, "AppHeader");
                                Response ObjResponse1 = ((Response)(ObjBaseResponse));
                                AppHeader ObjAppHeader = new AppHeader();
                                ObjAppHeader = (AppHeader)ObjResponse1.GetRespObjectFromList(0);
                                // Interactive-style frames advance by their AppHeader MsgLength.
                                // For example, two frames of 200 and 300 bytes end the loop at
                                // 500.
                                if (ObjAppHeader != null)
                                    nextStartPos += ObjAppHeader.MsgLength;
                                // ObjAppHeader is dereferenced even when it is null, and the catch
                                // below then ends processing of this item.
                                if (ObjAppHeader.Filler == "Y")
                                    IsCompress = true;

                                TransCode = ObjAppHeader.AppMsgType;
                                // A nonzero server code sends this frame to the error branch
                                // below.
                                ResCode = ObjAppHeader.ResponseCode;
                                ObjAppHeader = null;
                                ObjResponse1 = null;
                            }
                            if (IsCompress)
                            {
                                byte[] bCompBody = new byte[(ObjIntMktDataPacker.DataStream.Length - ObjIntMktDataPacker.StartPosition)];
                                Array.Copy(ObjIntMktDataPacker.DataStream, ObjIntMktDataPacker.StartPosition, bCompBody, 0, bCompBody.Length);
                                // This path always dumps the compressed body under INTP. It does
                                // not check EnableMulticastLog, as the multicast paths do.
                                Log4FenbeNor.LogHexDumpData(BitConverter.ToString(bCompBody, 0, bCompBody.Length).Replace("-", "").ToString(), "INTP");
                                byte[] deCompdata;
                                CompLib.DecompressData(bCompBody, out deCompdata);
                                if (deCompdata != null)
                                {
                                    ObjIntMktDataPacker.DataStream = deCompdata;
                                    ObjIntMktDataPacker.StartPosition = 0;
                                }
                                else
                                {
                                    Log4FenbeNor.LogInformation("Decompression Data Error [Market Feed] : " + BitConverter.ToString(bCompBody, 0, bCompBody.Length).Replace("-", "").ToString());
                                    Log4FenbeNor.LogError("Decompression Data Error [Market Feed]");
                                }
                                bCompBody = null;
                                deCompdata = null;
                            }
                            if (ResCode == 0)
                            {
                                // In HttpStream mode, price replies are unpacked with the stream
                                // template PRICQRYPSTREAM. Subscribers still receive them under
                                // the topic PRICQRYP.
                                if (TransCode == "PRICQRYP" && CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.HttpStream)
                                {
                                    TransCode = "PRICQRYPSTREAM";
                                }
                                ObjAPIParser.UnPackData(ObjIntMktDataPacker, ref ObjRcvBaseObject, TransCode);
                                // Every successful reply on this queue is raised under the topic
                                // PRICQRYP, whatever its AppMsgType.
                                if (OnInComingBuffer != null)
                                    OnInComingBuffer(ObjRcvBaseObject, "PRICQRYP");
                            }
                            else
                            {
                                string m_ErrorReceived = null;
                                bool notLoggedOn = false;
                                // The numeric code is turned into a resource key. For example,
                                // ResCode 1507 looks up the string keyed "1507".
                                m_ErrorReceived = CacheManager.CacheManager.LanguageResource.GetString(ResCode.ToString());
                                // These three response codes are not reported to the user. They go
                                // back to subscribers as an ERROR Responsecode, and the method
                                // returns at once, which also drops any later frames.
                                if (ResCode != 9306 && ResCode != 1002 && ResCode != 1507)
                                {
                                    CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, m_ErrorReceived, Severity.Error);
                                    CacheManager.CacheManager.ShowAlertMessage("Error Notification", m_ErrorReceived, false);
                                    if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != null)
                                    {
                                        if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != "1")
                                            notLoggedOn = true;
                                    }
                                    else
                                        notLoggedOn = true;
                                }
                                else
                                {
                                    Responsecode ObjRespCode = new Responsecode();
                                    ObjRespCode.ResponseCode = ResCode;
                                    ObjRespCode.APITopic = TransCode;
                                    ObjRespCode.Severity = Severity.Error;
                                    // The Responsecode carries the reply's own topic in APITopic,
                                    // while the event topic is ERROR.
                                    OnInComingBuffer(ObjRespCode, "ERROR");
                                    ObjRespCode = null;
                                    Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] TUX Error Code [News Download] : " + ResCode.ToString()
                                   + " : Error Message Is [Market Feed] : " + m_ErrorReceived);
                                    return;
                                }

                                // The message box is modal and runs on the UI thread, so this
                                // handler and the thread waiting on its Invoke stay blocked until
                                // the user closes it.
                                if (notLoggedOn)
                                    CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, (IWin32Window)CacheManager.CacheManager.UIManagerForm, m_ErrorReceived, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Market Feed TUX Error Code : " + ResCode.ToString()
                                + " : Error Message Is : " + m_ErrorReceived);

                                // After an error frame, the loop ends and any later frames of this
                                // item are skipped.
                                nextStartPos = objFetchClientPlugheader.MessageLength;
                            }
                            FinalBuff = null;
                            msgLenBytes = null;
                            ObjRcvBaseObject = null;
                            ObjBaseResponse = null;
                        }
                    }
                    else if (objFetchClientPlugheader.ResponseCode == SocketState.DISCONNECTED)
                    {
                        // A disconnect that follows a user logoff does not start a reconnect.
                        if (!CacheManager.CacheManager.LogoffRequested)
                        {
                            // The static lock makes any other market-feed disconnect wait here, in
                            // any instance. The interactive path instead gives up after a short
                            // wait.
                            lock (_marketDataFeedReconnectLocker)
                            {
                                if (CnxHandler.ContainsKey(ObjectFactory.HandlerMode.LANMARKETDATACHANNEL))
                                {
                                    Context _cxt = GetCnxHandler(FenbeNor.ObjectFactory.HandlerMode.LANMARKETDATACHANNEL);
                                    if (_cxt != null)
                                    {
                                        // SocketForceClose is set before StopRecieve so that the
                                        // receiver does not report the forced close as another
                                        // error.
                                        _cxt.Receiver.SocketForceClose = true; //To Avoid the Error Response during Force Disconnect
                                        _cxt.Receiver.StopRecieve();
                                        m_ServerPlug.DisConnect(_cxt.Sender, false);
                                        Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] m_ServerPlug.DisConnect(_cxt.Sender)");
                                    }
                                }

                                // Remove on a missing key returns false without throwing, so the
                                // entry is removed whether or not the block above found a context.
                                if (flgRemoveHandler)
                                {
                                    CnxHandler.Remove(ObjectFactory.HandlerMode.LANMARKETDATACHANNEL);
                                    Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] MarketDataFeed Removed from CnxHandler");
                                }

                                // Clearing the context is required, because ConnectToMarketFeed
                                // does nothing while it is set.
                                MarketDataFeedContext = null;

                                // A logged-off user gets no message and no reconnect attempt. The
                                // status must equal this exact string to match.
                                if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus == "LogggedOff")
                                    return;

                                // Local time and date are stamped as text. For example, 2:05:09 PM
                                // gives the time 14:05:09.
                                MessageCenter mgsCnt = new MessageCenter();
                                mgsCnt.LocalTime = DateTime.Now.ToString("HH:mm:ss");
                                mgsCnt.TransactionDate = DateTime.Now.ToString("dd/MM/yyyy");
                                mgsCnt.Message = "Price Feed Channel Disconnected";
                                mgsCnt.Severity = Severity.Critical;
                                CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, mgsCnt);
                                mgsCnt = null;
                                bool flgSucess = false;
                                // The feed is reconnected only when the interactive channel is up
                                // and the mode is HttpStream. In other modes flgSucess stays
                                // false, and the failure path reports -9998.
                                if (InteractiveContext != null)
                                {
                                    if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.HttpStream)
                                    {
                                        int RetryCount = 0;
                                        // At most MaxReconnectCount attempts. Each attempt is a
                                        // full ConnectToMarketFeed call, and the loop stops at the
                                        // first success.
                                        while (RetryCount != MaxReconnectCount)
                                        {
                                            // The reconnect always uses Mqueue with the
                                            // HttpStreaming attributes. ConnectToMarketFeed may
                                            // switch the type to WEBSOCKET from the app setting.
                                            flgSucess = ConnectToMarketFeed(FenbeNor.ClientPlug.ConnectionType.Mqueue, ref m_MarketFeedObjQueue, ConnectionAttributesType.HttpStreaming);
                                            RetryCount++;
                                            if (flgSucess)
                                            {
                                                BaseObject ObjBaseObject = new BaseObject();
                                                ObjBaseObject.APITopic = "STREAMRECONNECT";
                                                // This handler already runs on the UI thread, so
                                                // FireOnInComingBuffer calls subscribers directly
                                                // here.
                                                FireOnInComingBuffer(ObjBaseObject, "STREAMRECONNECT");
                                                ObjBaseObject = null;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (flgSucess)
                                {
                                    Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Socket forcefully disconnected and reconnected sucessfully [MarketFeed]");
                                    MessageCenter mm = new MessageCenter();
                                    mm.LocalTime = DateTime.Now.ToString("HH:mm:ss");
                                    mm.TransactionDate = DateTime.Now.ToString("dd/MM/yyyy");
                                    mm.Message = "Price Feed Channel Reconnection Successfully";
                                    // The success message is added without a severity, unlike the
                                    // disconnect and failure messages.
                                    CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, mm);
                                }
                                else
                                {
                                    MessageCenter mgsCntFail = new MessageCenter();
                                    mgsCntFail.LocalTime = DateTime.Now.ToString("HH:mm:ss");
                                    mgsCntFail.TransactionDate = DateTime.Now.ToString("dd/MM/yyyy");
                                    mgsCntFail.Message = "Price Feed Channel forcefully disconnected and reconnection failed";

                                    CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, mgsCntFail);
                                    Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Socket forcefully disconnected and reconnection failed [MarketFeed]");
                                    Responsecode ObjRespCode = new Responsecode();
                                    // -9998 is the code that subscribers receive for a market-feed
                                    // failure. -9999 is used for the interactive channel.
                                    ObjRespCode.ResponseCode = -9998; // Respective of Broadcast channel
                                    ObjRespCode.Message = "MarketFeed";
                                    ObjRespCode.Severity = Severity.Error;
                                    FireOnInComingBuffer(ObjRespCode, "ERROR");
                                    ObjRespCode = null;
                                    // This return skips the reset of objFetchClientPlugheader, and
                                    // the lock statement still releases the lock.
                                    return;
                                }
                                objFetchClientPlugheader = null;
                            }
                        }
                    }
                    else if (objFetchClientPlugheader.ResponseCode == SocketState.UNABLETOCONNECT)
                    {
                        // A failure reported by the plug on this queue gives the same -9998 reply
                        // as a failed reconnect, but no retry is made.
                        MessageCenter mgsCntFail = new MessageCenter();
                        mgsCntFail.LocalTime = DateTime.Now.ToString("HH:mm:ss");
                        mgsCntFail.TransactionDate = DateTime.Now.ToString("dd/MM/yyyy");
                        mgsCntFail.Message = "Price Feed Channel Connection/Reconnection Failed. Please Reconnect through Menu";
                        mgsCntFail.Severity = Severity.Error;
                        CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, mgsCntFail);

                        Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Price Feed Channel connection failed [MarketFeed]...");
                        Responsecode ObjRespCode = new Responsecode();
                        ObjRespCode.ResponseCode = -9998; // Respective of Broadcast channel
                        ObjRespCode.Message = "MarketFeed";
                        ObjRespCode.Severity = Severity.Error;
                        // The event is raised directly. This handler moved to the UI thread on
                        // entry, so subscribers run there.
                        OnInComingBuffer(ObjRespCode, "ERROR");
                        ObjRespCode = null;

                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Handles requests from the UI. Control topics (CONNECTAGAIN, PRICEFEEDRECONNECT,
        /// RECONNECT, CONNECTMARKETFEED) run connect logic on this thread. Any other topic is
        /// packed and sent on the interactive channel.
        /// </summary>
        private void m_OutGoingObjQueue_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                if (e.PropertyName == "ObjectAdded")
                {
                    AppHeader ObjAppHeader = new AppHeader();
                    BaseObject ObjDummyBaseObject = (BaseObject)((ThreadSafeQueue.ThreadSafeQueue)sender).Pop();
                    // The header is built for control topics as well, though those never send it.
                    PrepareAppHeader(ref ObjAppHeader, ObjDummyBaseObject.APITopic, ObjDummyBaseObject);
                    if (ObjDummyBaseObject.APITopic != "IDXNEWSQ")
                    {
                        Log4FenbeNor.LogInformation("Request send to Interative for [ " + ObjDummyBaseObject.APITopic + " ]");
                        if (Log4FenbeNor.IsDebugLogEnabled)
                        {
                            Log4FenbeNor.LogDebug("Interative : " + ObjectDumperExtensions.DumpToString<BaseObject>(ObjDummyBaseObject, ObjDummyBaseObject.GetType().Name));
                        }
                    }
                    if (APIParser.ObjectData.ContainsKey("AppHeader"))
                        APIParser.ObjectData.Remove("AppHeader");
                    // The AppHeader entry in the shared map is refreshed before the topic is
                    // checked, so control topics also overwrite it.
                    APIParser.ObjectData.Add("AppHeader", ObjAppHeader);

                    // CONNECTAGAIN opens a socket only while InteractiveContext is null. An
                    // existing context before logon starts logon instead.
                    if (ObjDummyBaseObject.APITopic == "CONNECTAGAIN")
                    {
                        bool isConnected=false;
                        // The primary host is always tried first, and the backup only if the
                        // primary fails.
                        isConnected= ConnectToServer(ConnectionAttributesType.Interactive);
                        if (!isConnected)
                        {
                            isConnected=ConnectToServer(ConnectionAttributesType.InteractiveBackup);
                        }
                        BaseObject ObjRcvBaseObject = new BaseObject();
                        // The outcome is passed in APIVersion as the literal SUCEESS or ERROR, so
                        // subscribers must compare against these exact strings.
                        if (isConnected)
                            ObjRcvBaseObject.APIVersion = "SUCEESS";
                        else
                            ObjRcvBaseObject.APIVersion = "ERROR";
                        ObjRcvBaseObject.APITopic = "INTRACTIVERECONNSTAT";
                        // Raised directly on the thread that pushed the request, not through
                        // FireOnInComingBuffer.
                        OnInComingBuffer(ObjRcvBaseObject, "INTRACTIVERECONNSTAT");
                    }
                    else
                        if (ObjDummyBaseObject.APITopic == "PRICEFEEDRECONNECT")
                        {
                            bool isConnected=false;
                            // Multicast mode reconnects the feed over TCP with the PriceFeed
                            // attributes.
                            if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.Multicast)
                            {
                                // This returns false without trying when MarketDataFeedContext is
                                // still set, and then no reply is sent.
                                isConnected = ConnectToMarketFeed(FenbeNor.ClientPlug.ConnectionType.TCP, ref m_MarketFeedObjQueue, ConnectionAttributesType.PriceFeed); 
                                
                                BaseObject ObjRcvBaseObject = new BaseObject();
                                // On failure no PRICEFEEDRECONNSTAT reply is sent, so the UI gets
                                // no signal.
                                if (isConnected)
                                {
                                    ObjRcvBaseObject.APIVersion = "SUCEESS";
                                    ObjRcvBaseObject.APITopic = "PRICEFEEDRECONNSTAT";
                                    OnInComingBuffer(ObjRcvBaseObject, "PRICEFEEDRECONNSTAT");
                                }
                            }
                            else if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.HttpStream)
                            {
                                // HttpStream mode uses Mqueue with the HttpStreaming attributes.
                                // On success subscribers get STREAMRECONNECT, the same topic the
                                // feed disconnect handler sends.
                                isConnected = ConnectToMarketFeed(FenbeNor.ClientPlug.ConnectionType.Mqueue, ref m_MarketFeedObjQueue, ConnectionAttributesType.HttpStreaming);

                                BaseObject ObjRcvBaseObject = new BaseObject();
                                if (isConnected)
                                {
                                    ObjRcvBaseObject.APIVersion = "SUCEESS";
                                    ObjRcvBaseObject.APITopic = "STREAMRECONNECT";
                                    OnInComingBuffer(ObjRcvBaseObject, "STREAMRECONNECT");
                                    ObjRcvBaseObject = null;
                                }
                            }
                            else
                                Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] [Adaptor > OutGoingObjQueue_PropertyChanged] PriceQueryFlag [" + CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag + "] not supported");
                        }
                        else if (ObjDummyBaseObject.APITopic == "RECONNECT")
                        {
                            // When ConnectStatus is 1, the interactive link is torn down and
                            // rebuilt before the price feed. Otherwise only the price feed is
                            // reconnected.
                            if (CacheManager.CacheManager.ConnectionAttributes.ConnectStatus == 1)
                            {
                                // The interactive sender is disconnected with true here, unlike
                                // the false used on the other disconnect paths.
                                Context _cxt = GetCnxHandler(FenbeNor.ObjectFactory.HandlerMode.LANINTRACTIVECHANNEL);
                                if (_cxt != null)
                                    m_ServerPlug.DisConnect(_cxt.Sender, true);

                                if (flgRemoveHandler)
                                {
                                    CnxHandler.Remove(ObjectFactory.HandlerMode.LANINTRACTIVECHANNEL);
                                    Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Interactive Removed from CnxHandler");
                                }

                                // Clearing the context makes ConnectToServer open a new socket
                                // rather than start logon on the old one.
                                InteractiveContext = null;

                                // The primary is tried first and the backup only if the primary
                                // fails, as in CONNECTAGAIN.
                                bool isConnected = ConnectToServer(ConnectionAttributesType.Interactive);
                                if (!isConnected)
                                    isConnected = ConnectToServer(ConnectionAttributesType.InteractiveBackup);

                                if (isConnected)
                                {
                                    // The feed is reconnected only after the interactive channel
                                    // is back. Each mode maps to its own transport and attribute
                                    // set.
                                    if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.LANBroadcast)
                                        ConnectToMarketFeed(FenbeNor.ClientPlug.ConnectionType.MULTICAST, ref m_MarketFeedObjQueue, ConnectionAttributesType.BroadCast);
                                    else if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.Multicast)
                                        ConnectToMarketFeed(FenbeNor.ClientPlug.ConnectionType.TCP, ref m_MarketFeedObjQueue, ConnectionAttributesType.PriceFeed);
                                    else if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.HttpStream)
                                        ConnectToMarketFeed(FenbeNor.ClientPlug.ConnectionType.Mqueue, ref m_MarketFeedObjQueue, ConnectionAttributesType.HttpStreaming);
                                    // RECONNECTDONE is raised whether or not the feed connect
                                    // succeeded. Only the interactive result controls this block.
                                    BaseObject ObjRcvBaseObject = new BaseObject();
                                    ObjRcvBaseObject.APITopic = "RECONNECTDONE";
                                    OnInComingBuffer(ObjRcvBaseObject, "RECONNECTDONE");
                                    if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag != PriceFeedMode.LANBroadcast)
                                    {
                                        // Polling restarts for every feed mode except
                                        // LANBroadcast.
                                        AppController.StartPoll();
                                        if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.HttpStream)
                                        {
                                            // After a reconnect, streaming users get
                                            // PriceIndexRatio reset to 0.
                                            CacheManager.CacheManager.ConnectionAttributes.PriceIndexRatio = 0;
                                            Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] PriceIndexRatio Set To Zero for the Streaming User");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // This branch has no HttpStream case, so a streaming feed is not
                                // reconnected here.
                                if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.LANBroadcast)
                                    ConnectToMarketFeed(FenbeNor.ClientPlug.ConnectionType.MULTICAST, ref m_MarketFeedObjQueue, ConnectionAttributesType.BroadCast);
                                else if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.Multicast)
                                    ConnectToMarketFeed(FenbeNor.ClientPlug.ConnectionType.TCP, ref m_MarketFeedObjQueue, ConnectionAttributesType.PriceFeed);
                                // In this branch RECONNECTDONE is raised without any interactive
                                // reconnect and whatever the feed result.
                                BaseObject ObjRcvBaseObject = new BaseObject();
                                ObjRcvBaseObject.APITopic = "RECONNECTDONE";
                                OnInComingBuffer(ObjRcvBaseObject, "RECONNECTDONE");
                                if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag != PriceFeedMode.LANBroadcast)
                                {
                                    AppController.StartPoll();
                                    if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.HttpStream)
                                    {
                                        // The same PriceIndexRatio reset as in the switching
                                        // branch. The log line carries a NoSwitching prefix.
                                        CacheManager.CacheManager.ConnectionAttributes.PriceIndexRatio = 0;
                                        Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] NoSwitching - PriceIndexRatio Set To Zero for the Streaming User");
                                    }
                                }
                            }
                        }
                        else
                            if (ObjDummyBaseObject.APITopic == "CONNECTMARKETFEED")
                            {
                                // CONNECTMARKETFEED picks the transport and attributes from the
                                // feed mode and sends no reply to subscribers. A mode not listed
                                // here does nothing.
                                if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.LANBroadcast)
                                    ConnectToMarketFeed(FenbeNor.ClientPlug.ConnectionType.MULTICAST, ref m_MarketFeedObjQueue, ConnectionAttributesType.BroadCast);
                                else if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.Multicast)
                                    ConnectToMarketFeed(FenbeNor.ClientPlug.ConnectionType.TCP, ref m_MarketFeedObjQueue, ConnectionAttributesType.PriceFeed);
                                else if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.HttpStream)
                                    ConnectToMarketFeed(FenbeNor.ClientPlug.ConnectionType.Mqueue, ref m_MarketFeedObjQueue, ConnectionAttributesType.HttpStreaming);
                            }
                            else
                            {
                                // Requests are stored in the shared map under their mapped class
                                // name, with the same keying as the market-data handler.
                                if (APIClassValue.ContainsKey(ObjDummyBaseObject.APITopic))
                                {
                                    if (APIParser.ObjectData.ContainsKey(APIClassValue[ObjDummyBaseObject.APITopic]))
                                        APIParser.ObjectData.Remove(APIClassValue[ObjDummyBaseObject.APITopic]);
                                    APIParser.ObjectData.Add(APIClassValue[ObjDummyBaseObject.APITopic], ObjDummyBaseObject);
                                }
                                DataPacker SubmitObjPacker = new DataPacker();
                                MsgPacket MsgPacker = new MsgPacket();
                                // LOGONQ and CHGPWDQ are packed with the final flag set to true,
                                // and every other request with false.
                                if (ObjDummyBaseObject.APITopic == "LOGONQ" || ObjDummyBaseObject.APITopic == "CHGPWDQ")
                                    ObjAPIParser.PackData(APIParser.ObjectData, ObjDummyBaseObject.APITopic, ref  SubmitObjPacker, true);
                                else
                                    ObjAPIParser.PackData(APIParser.ObjectData, ObjDummyBaseObject.APITopic, ref  SubmitObjPacker, false);
                                // The packed bytes are copied into the packet. The LOGONQ check
                                // below only sets the flag passed to Send.
                                Byte[] PackedData = SubmitObjPacker.DataStreamList.ToArray();
                                MsgPacker.AppendData(PackedData);
                                bool isLogon = false;
                                // Only LOGONQ is sent with the Send flag set.
                                if (ObjDummyBaseObject.APITopic == "LOGONQ")
                                    isLogon = true;
                                else
                                    isLogon = false;
                                Context _cxt = GetCnxHandler(FenbeNor.ObjectFactory.HandlerMode.LANINTRACTIVECHANNEL);
                                // A request sent while the interactive channel is not registered
                                // is dropped without notice.
                                if (_cxt != null)
                                    _cxt.Sender.Send(MsgPacker, isLogon);
                                SubmitObjPacker = null;
                                MsgPacker = null;
                            }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Raises OnInComingBuffer on the UI thread. The call is skipped when the form is already
        /// disposed, and exceptions from subscribers are logged instead of passed on.
        /// </summary>
        private void FireOnInComingBuffer(FenbeNor.ObjectFactory.BaseObject Sender, string Topic)
        {
            try
            {
                // The null check runs on the calling thread, and the subscriber list is read again
                // inside the Invoke.
                if (OnInComingBuffer != null)
                {
                    if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                    {
                        // Only IsDisposed is checked here, while the multicast entry point also
                        // checks Disposing.
                        if (!CacheManager.CacheManager.UIManagerForm.IsDisposed)
                        {
                            // Invoke is synchronous, so the caller waits until every subscriber
                            // has returned. An exception thrown by a subscriber is logged by the
                            // catch below.
                            CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)(() =>
                            {
                                OnInComingBuffer(Sender, Topic);
                            }));
                        }
                    }
                    else
                    {
                        // On the UI thread the event is raised directly, with no marshalling.
                        OnInComingBuffer(Sender, Topic);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Parses interactive replies and socket states in order: CONNECTED, UNABLETOCONNECT,
        /// VALIDATINGSERVER, DISCONNECTED, then data (SUCCESS) and encryption or timeout errors. A
        /// single ObjRespCode is reused for every frame of the item.
        /// </summary>
        private void m_InteractiveObjQueue_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            try
            {
                if (e.PropertyName == "ObjectAdded")
                {
                    ClientPlugHeader objFetchClientPlugheader = new ClientPlugHeader(32768);
                    // This handler does not move to the UI thread. Work that needs the UI goes
                    // through FireOnInComingBuffer or an explicit Invoke.
                    objFetchClientPlugheader = (ClientPlugHeader)((ThreadSafeQueue.ThreadSafeQueue)sender).Pop();
                    // Created once per item before the state checks. The transport-error branch
                    // and every data frame fill this same object.
                    Responsecode ObjRespCode = new Responsecode();
                    // Each header carries a single state, so of the checks below only the one
                    // matching this item does any work.
                    if (objFetchClientPlugheader.ResponseCode == SocketState.CONNECTED)
                    {
                        // The connected message appears only before logon, so a reconnect after
                        // logon adds no message here.
                        if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != "1")
                        {
                            MessageCenter mgsCnt = new MessageCenter();
                            mgsCnt.LocalTime = DateTime.Now.ToString("HH:mm:ss");
                            mgsCnt.TransactionDate = DateTime.Now.ToString("dd/MM/yyyy");
                            Attributes attributes = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.Interactive);
                            // IsConnectedToPrimary, set by ConnectToServer, chooses which host the
                            // message names.
                            if (!CacheManager.CacheManager.IsConnectedToPrimary)
                                attributes = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.InteractiveBackup);
                            if (attributes != null)
                            {
                                mgsCnt.Message = string.Format("{0} {1}:{2}", CacheManager.CacheManager.LanguageResource.GetString("SUCESSCONNECTION"), attributes.HostAddress.Trim(), attributes.HostPort);
                            }
                            else
                            {
                                mgsCnt.Message = CacheManager.CacheManager.LanguageResource.GetString("SUCESSCONNECTION");
                            }
                            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, mgsCnt);
                            mgsCnt = null;
                        }

                    }
                    if (objFetchClientPlugheader.ResponseCode == SocketState.UNABLETOCONNECT)
                    {
                        // The box is modal, so this handler waits until the user closes it.
                        CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, (IWin32Window)CacheManager.CacheManager.UIManagerForm, "Connection to the Host Failed", "Login Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    // VALIDATINGSERVER always starts logon. The status message is skipped once the
                    // user is logged on or logged off.
                    if (objFetchClientPlugheader.ResponseCode == SocketState.VALIDATINGSERVER)
                    {
                        if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != "1" && CacheManager.CacheManager.UserContext.UserLoggedOnStatus != "LogggedOff")
                        {
                            MessageCenter mgsCnt = new MessageCenter();
                            mgsCnt.LocalTime = DateTime.Now.ToString("HH:mm:ss");
                            mgsCnt.TransactionDate = DateTime.Now.ToString("dd/MM/yyyy");
                            Attributes attributes = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.Interactive);
                            if (!CacheManager.CacheManager.IsConnectedToPrimary)
                                attributes = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.InteractiveBackup);
                            if (attributes != null)
                            {
                                mgsCnt.Message = string.Format("{0} {1}:{2}", CacheManager.CacheManager.LanguageResource.GetString("SERVERVALIDATE"), attributes.HostAddress.Trim(), attributes.HostPort);
                            }
                            else
                            {
                                mgsCnt.Message = CacheManager.CacheManager.LanguageResource.GetString("SERVERVALIDATE");
                            }
                            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, mgsCnt);
                        }
                        AppController.ProcessLogon();
                    }
                    if (objFetchClientPlugheader.ResponseCode == SocketState.DISCONNECTED)
                    {
                        // TryEnter with a short wait means only one reconnect runs at a time. A
                        // second DISCONNECTED event that arrives during a reconnect is logged and
                        // dropped.
                        if (Monitor.TryEnter(_interactiveLocker, _lockInterval))
                        {
                            try
                            {
                                if (CnxHandler.ContainsKey(ObjectFactory.HandlerMode.LANINTRACTIVECHANNEL))
                                {
                                    Context _cxt = GetCnxHandler(FenbeNor.ObjectFactory.HandlerMode.LANINTRACTIVECHANNEL);
                                    if (_cxt != null)
                                    {
                                        _cxt.Receiver.SocketForceClose = true; //To Avoid the Error Response during Force Disconnect
                                        _cxt.Receiver.StopRecieve();
                                        m_ServerPlug.DisConnect(_cxt.Sender, false);
                                    }
                                }

                                if (flgRemoveHandler)
                                {
                                    CnxHandler.Remove(ObjectFactory.HandlerMode.LANINTRACTIVECHANNEL);
                                    Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Interactive Removed from CnxHandler");
                                }

                                // Clearing the context before ConnectToServer makes it open a new
                                // socket instead of taking the logon branch.
                                InteractiveContext = null;

                                // The return inside try still reaches the finally block, so the
                                // lock is released.
                                if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus == "LogggedOff")
                                    return;
                                MessageCenter mgsCnt = new MessageCenter();
                                mgsCnt.LocalTime = DateTime.Now.ToString("HH:mm:ss");
                                mgsCnt.TransactionDate = DateTime.Now.ToString("dd/MM/yyyy");
                                mgsCnt.Message = "Interactive Channel Disconnected";
                                mgsCnt.Severity = Severity.Critical;
                                CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, mgsCnt);
                                mgsCnt = null;
                                // Becomes true once either the primary or the backup connect
                                // succeeds. It controls the success message and the -9999 failure
                                // reply.
                                bool flgSucess = false;

                                Log4FenbeNor.LogInformation("Interactive Channel Disconnected ... Trying Connecting Host");

                                // The primary is retried before the backup. Each call makes up to
                                // MaxReconnectCount attempts.
                                if (ConnectToServer(ConnectionAttributesType.Interactive))
                                    flgSucess = true;

                                if (!flgSucess)
                                {
                                    if (ConnectToServer(ConnectionAttributesType.InteractiveBackup))
                                        flgSucess = true;
                                }

                                if (flgSucess)
                                {
                                    // INTERACTIVERECONNECT goes out through FireOnInComingBuffer,
                                    // which moves the call from this queue thread to the UI
                                    // thread.
                                    BaseObject ObjReconnect = new BaseObject();
                                    ObjReconnect.APITopic = "INTERACTIVERECONNECT";
                                    FireOnInComingBuffer(ObjReconnect, "INTERACTIVERECONNECT");
                                    ObjReconnect = null;
                                    MessageCenter mgsCntSucess = new MessageCenter();
                                    mgsCntSucess.LocalTime = DateTime.Now.ToString("HH:mm:ss");
                                    mgsCntSucess.TransactionDate = DateTime.Now.ToString("dd/MM/yyyy");
                                    // IsConnectedToPrimary was set by the successful
                                    // ConnectToServer call, so the message names the host actually
                                    // reached.
                                    Attributes attributes = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.Interactive);
                                    if (!CacheManager.CacheManager.IsConnectedToPrimary)
                                        attributes = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.InteractiveBackup);
                                    if (attributes != null)
                                    {
                                        // The text is two resource strings followed by host:port.
                                        // For example, primary host h on port 9000 ends with
                                        // "h:9000".
                                        mgsCntSucess.Message = string.Format("{0} {1} {2}:{3}", CacheManager.CacheManager.LanguageResource.GetString("STRINTRCHNLRECONSUCCESS"), CacheManager.CacheManager.LanguageResource.GetString("STRCONNECTEDTO"), attributes.HostAddress.Trim(), attributes.HostPort);
                                    }
                                    else
                                    {
                                        mgsCntSucess.Message = CacheManager.CacheManager.LanguageResource.GetString("STRINTRCHNLRECONSUCCESS");
                                    }
                                    CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, mgsCntSucess);
                                    mgsCntSucess = null;
                                }
                                if (flgSucess)
                                    Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Socket forcefully disconnected and reconnected sucessfully [Interactive]");
                                else
                                {
                                    MessageCenter mm = new MessageCenter();
                                    mm.LocalTime = DateTime.Now.ToString("HH:mm:ss");
                                    mm.TransactionDate = DateTime.Now.ToString("dd/MM/yyyy");
                                    mm.Message = "Socket forcefully disconnected and reconnection failed. Please Reconnect through Menu";
                                    CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, mm);
                                    mm = null;
                                    Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Socket forcefully disconnected and reconnection failed [Interactive]");
                                    Responsecode ObjFailRespCode = new Responsecode();
                                    ObjFailRespCode.ResponseCode = -9999; // Respective of Interacive channel
                                    Attributes attributes = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.Interactive);
                                    // After both calls fail, the backup call has left
                                    // IsConnectedToPrimary false, so the failure message names the
                                    // backup host.
                                    if (!CacheManager.CacheManager.IsConnectedToPrimary)
                                        attributes = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.InteractiveBackup);
                                    if (attributes != null)
                                    {
                                        ObjFailRespCode.Message = string.Format("{0} {1} {2}:{3}", CacheManager.CacheManager.LanguageResource.GetString("STRINTRACTIVE"), CacheManager.CacheManager.LanguageResource.GetString("STRCONNECTEDTO"), attributes.HostAddress.Trim(), attributes.HostPort);
                                    }
                                    else
                                    {
                                        ObjFailRespCode.Message = CacheManager.CacheManager.LanguageResource.GetString("STRINTRACTIVE");
                                    }
                                    ObjFailRespCode.Severity = Severity.Error;
                                    FireOnInComingBuffer(ObjFailRespCode, "ERROR");
                                    ObjFailRespCode = null;
                                    return;
                                }
                                mgsCnt = null;
                            }
                            finally
                            {
                                // Exit runs on every path that entered, including the returns
                                // above.
                                Monitor.Exit(_interactiveLocker);
                            }
                        }
                        else
                            Log4FenbeNor.LogInformation("Interactive Reconnection lock FAILED : " + Thread.CurrentThread.Name + " [TXTID] : " + Thread.CurrentThread.ManagedThreadId.ToString("X4"));
                    }
                    if (objFetchClientPlugheader.ResponseCode == SocketState.SUCCESS)
                    {
                        // skipUser is declared once per item. After an all-trade notification,
                        // later frames in the same item also skip the user check.
                        bool skipUser = false;
                        Int64 nextStartPos = 0;
                        while (objFetchClientPlugheader.MessageLength != nextStartPos)
                        {
                            Byte[] FinalBuff = new Byte[objFetchClientPlugheader.MessageLength];
                            // The copy runs from nextStartPos to MessageLength into a full-size
                            // buffer. The unused space at the end stays zero.
                            Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos, FinalBuff, 0, (objFetchClientPlugheader.MessageLength - nextStartPos));
                            // FinalBuff starts at the current frame, so the AppHeader offsets are
                            // read relative to that frame.
                            ObjDataPacker.DataStream = FinalBuff;
                            ObjectFactory.BaseObject ObjRcvBaseObject = new BaseObject();
                            ObjRcvBaseObject = (BaseObject)ObjAPIParser.GetInstance("FenbeNor.ObjectFactory.Response,FenbeNor.ObjectFactory");
                            ObjectFactory.BaseObject ObjBaseResponse = new BaseObject();
                            ObjBaseResponse = (BaseObject)ObjAPIParser.GetInstance("FenbeNor.ObjectFactory.Response,FenbeNor.ObjectFactory");
                            ObjDataPacker.StartPosition = 0;
                            // The header goes into ObjRcvBaseObject. The body goes into
                            // ObjBaseResponse later, so the header entry does not appear in the
                            // reply's response list.
                            ObjAPIParser.UnPackHeader(ObjDataPacker, ref ObjRcvBaseObject, "AppHeader");
                            Response ObjResponse = (Response)ObjRcvBaseObject;
                            AppHeader ObjAppHeader = new AppHeader();
                            ObjAppHeader = (AppHeader)ObjResponse.GetRespObjectFromList(0);
                            // The header travels with the body and with any error reply as
                            // ParamObject, so subscribers can read its fields.
                            ObjBaseResponse.ParamObject = ObjAppHeader;
                            ObjRespCode.ParamObject = ObjAppHeader;
                            if (ObjAppHeader != null)
                                nextStartPos += ObjAppHeader.MsgLength;
                            ObjRespCode.ResponseCode = ObjAppHeader.ResponseCode;
                            // A price reply on the interactive link is pushed whole onto the
                            // market-feed queue and handled there. Any frames after it in this
                            // item are not processed here.
                            if (ObjAppHeader.AppMsgType == "PRICQRYP")
                            {
                                // The whole item is forwarded, not just this frame, and the
                                // market-feed handler parses it again from its first byte.
                                m_MarketFeedObjQueue.Push(objFetchClientPlugheader);
                                return;
                            }
                            // A Filler of Y marks a compressed body. Outgoing headers built by
                            // PrepareAppHeader always send an empty Filler.
                            if (ObjAppHeader.Filler == "Y")
                            {
                                byte[] bCompBody = new byte[(ObjDataPacker.DataStream.Length - ObjDataPacker.StartPosition)];
                                Array.Copy(ObjDataPacker.DataStream, ObjDataPacker.StartPosition, bCompBody, 0, bCompBody.Length);
                                byte[] deCompdata;
                                CompLib.DecompressData(bCompBody, out deCompdata);
                                if (deCompdata != null)
                                {
                                    ObjDataPacker.DataStream = deCompdata;
                                    ObjDataPacker.StartPosition = 0;
                                }
                                else
                                {
                                    Log4FenbeNor.LogInformation("Decompression Data Error [Intractive Channel] : " + BitConverter.ToString(bCompBody, 0, bCompBody.Length).Replace("-", "").ToString());
                                    Log4FenbeNor.LogError("Decompression Data Error intractive channel");
                                }
                                bCompBody = null;
                                deCompdata = null;
                            }

                            if (ObjAppHeader.ResponseCode == 0)
                            {
                                // The body is unpacked before the user check, so a reply addressed
                                // to another user is parsed and then dropped.
                                ObjAPIParser.UnPackData(ObjDataPacker, ref ObjBaseResponse, ObjAppHeader.AppMsgType);
                                // Only NOTIFREP replies can carry the channel notification that
                                // turns off the user check.
                                if (ObjAppHeader.AppMsgType == "NOTIFREP")
                                {
                                    NotificationHeader notificationHeader = new NotificationHeader();
                                    {
                                        Response response = (Response)ObjBaseResponse;
                                        // An empty list keeps the newly created header. A first
                                        // entry of another type gives null through as, which fails
                                        // the check below.
                                        if (response.RespList.Count >= 1)
                                            notificationHeader = response.RespList[0] as NotificationHeader;
                                    }
                                    // A notification with a ChannelID above 0 is treated as an
                                    // all-trade feed. The SenderSubID user check below is skipped
                                    // for it.
                                    if (notificationHeader != null && notificationHeader.ChannelID > 0)
                                    {
                                        //to skip userchek which not user based transaction execueted  
                                        //so not need to check the user code
                                        //AllTradeOnNotify only user transaction works
                                        skipUser = true;
                                        // ONCHANNELIDUPDATE is fired for every such notification,
                                        // before the one-time cache load.
                                        CacheManager.CacheManager.FireServerDataRecived(null, "ONCHANNELIDUPDATE", null);

                                        if (CacheManager.CacheManager.EnableMessageParserLog)
                                            Log4FenbeNor.LogInformation(string.Format("ALL-TRADE [{0}]: ChannelID={1} SenderSubID={2} : Adaptor.m_InteractiveObjQueue_PropertyChanged", ObjAppHeader.AppMsgType, notificationHeader.ChannelID, ObjAppHeader.SenderSubID));

                                        // The local trade cache is loaded from the database only
                                        // once, on the first channel notification. The ParamObject
                                        // marker then stops any reload.
                                        if(CacheManager.CacheManager.AllTradeFacility.ParamObject == null)
                                        {
                                            CacheManager.CacheManager.AllTradeFacility.APITopic = "Offline DB Feed in Process";
                                            int lResult = 0;
                                            // lResult stays 0 when no database access object is
                                            // set, and the NOT updated line is then logged.
                                            if (CacheManager.CacheManager.FirebirdDataAccess != null)
                                                lResult = CacheManager.CacheManager.FirebirdDataAccess.UpdateCacheFromDB("ORDERS");

                                            if (lResult > 0)
                                                Log4FenbeNor.LogInformation(string.Format("ALL-TRADE : LocalTradeBookCache updated with {0} DB records : Adaptor.m_InteractiveObjQueue_PropertyChanged", lResult));
                                            else
                                                Log4FenbeNor.LogInformation(string.Format("ALL-TRADE : LocalTradeBookCache NOT updated with {0} DB records : Adaptor.m_InteractiveObjQueue_PropertyChanged", lResult));

                                            // In this code only whether the marker is null is
                                            // checked, so any new object will do.
                                            CacheManager.CacheManager.AllTradeFacility.ParamObject = new object();   
                                        }

                                        // The channel id and sender are stored in APITopic and
                                        // APIVersion, overwriting the in-process text set above.
                                        CacheManager.CacheManager.AllTradeFacility.APITopic = notificationHeader.ChannelID.ToString( );
                                        CacheManager.CacheManager.AllTradeFacility.APIVersion = ObjAppHeader.SenderSubID;
                                    }
                                }
                                if (ObjAppHeader.AppMsgType != "IDXNEWSP")
                                    Log4FenbeNor.LogInformation(string.Format("Response AppMsgType [{0}] SenderSubID [{1}] Logged UserCode [{2}] skipUserCheck [{3}]: Adaptor.m_InteractiveObjQueue_PropertyChanged", ObjAppHeader.AppMsgType, ObjAppHeader.SenderSubID, FenbeNor.CacheManager.CacheManager.UserContext.UserCode, skipUser));

                                // A reply addressed to a different user code, compared after trim
                                // and in lower case, is dropped. This also ends processing of any
                                // later frames in the item.
                                if (!string.IsNullOrEmpty(ObjAppHeader.SenderSubID) && !string.IsNullOrEmpty(FenbeNor.CacheManager.CacheManager.UserContext.UserCode) && skipUser == false
                                    && ObjAppHeader.SenderSubID.Trim().ToLower() != FenbeNor.CacheManager.CacheManager.UserContext.UserCode.Trim().ToLower())
                                {
                                    Log4FenbeNor.LogError(string.Format("SKIP : Response AppMsgType [{0}] has missmatch SenderSubID [{1}] != Logged UserCode [{2}] : Adaptor.m_InteractiveObjQueue_PropertyChanged", ObjAppHeader.AppMsgType, ObjAppHeader.SenderSubID, FenbeNor.CacheManager.CacheManager.UserContext.UserCode));
                                    return;
                                }

                                if (OnInComingBuffer != null)
                                {
                                    // LOGONP stores the session context from the header.
                                    // PrepareAppHeader then copies it into every outgoing header.
                                    if (ObjAppHeader.AppMsgType == "LOGONP")
                                    {
                                        UserContext.LogonTime = ObjAppHeader.SendingTime;
                                        UserContext.SessionContext = ObjAppHeader.SessionContext;
                                        UserContext.SenderSubId = CacheManager.CacheManager.UserContext.UserName;
                                    }
                                    else if (ObjAppHeader.AppMsgType == "SUBSCRIB")
                                    {
                                        UserContext.LogonTime = ObjAppHeader.SendingTime;
                                    }
                                    // For these topics the logon time moves forward only when the
                                    // server sent a positive time.
                                    if (ObjAppHeader.AppMsgType == "NOTIFREP" || ObjAppHeader.AppMsgType == "NOTIFRCP" || ObjAppHeader.AppMsgType == "SUBSCRIB")
                                    {
                                        long lpLogonTime = ObjAppHeader.SendingTime;
                                        if (lpLogonTime > 0)
                                            UserContext.LogonTime = lpLogonTime;
                                    }
                                    // Raised under the reply's own AppMsgType, through
                                    // FireOnInComingBuffer, so subscribers run on the UI thread.
                                    FireOnInComingBuffer(ObjBaseResponse, ObjAppHeader.AppMsgType);
                                }
                            }
                            else
                            {
                                // An error frame ends the loop, and any later frames of the item
                                // are not parsed.
                                nextStartPos = objFetchClientPlugheader.MessageLength;
                                string m_ErrorReceived = null;
                                string ObjAppHDR = null;
                                m_ErrorReceived = CacheManager.CacheManager.LanguageResource.GetString(ObjAppHeader.ResponseCode.ToString());
                                ObjAppHDR = CacheManager.CacheManager.LanguageResource.GetString(ObjAppHeader.AppMsgType);
                                // For example, topic text T, error text E and code 1503 give "T;
                                // Error : E; Response Code : 1503".
                                m_ErrorReceived = ObjAppHDR + "; Error : " + m_ErrorReceived + "; Response Code : " + ObjAppHeader.ResponseCode.ToString();
                                // BULKDLRP with code 6125 is shown only as a warning in the
                                // message center. After that it takes the generic alert path.
                                if (ObjAppHeader.AppMsgType == "BULKDLRP" && ObjAppHeader.ResponseCode == 6125)
                                {
                                    CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, m_ErrorReceived, Severity.Warning);
                                }
                                else if (ObjAppHeader.ResponseCode != 9306 && ObjAppHeader.ResponseCode != 1002 && ObjAppHeader.ResponseCode != 1507 && ObjAppHeader.ResponseCode != 1006)
                                {
                                    if (m_ErrorReceived != null)
                                        CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, m_ErrorReceived, Severity.Error);
                                    else
                                        CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, "UnMapped Error Response", Severity.Error);
                                }
                                else
                                {
                                    // These four codes go back only as an ERROR Responsecode
                                    // carrying the original topic. No alert is shown, and only
                                    // 1006 can add a message-center entry.
                                    Responsecode ObjErrRespCode = new Responsecode();
                                    ObjErrRespCode.ResponseCode = ObjAppHeader.ResponseCode;
                                    ObjErrRespCode.APITopic = ObjAppHeader.AppMsgType;
                                    ObjErrRespCode.Severity = Severity.Error;

                                    FireOnInComingBuffer(ObjErrRespCode, "ERROR");
                                    ObjErrRespCode = null;
                                    if (ObjAppHeader.ResponseCode != 1006)
                                        Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] TUX Error Code [News Download] : " + ObjAppHeader.ResponseCode.ToString()
                                            + " - Error Message [Interactive] : " + m_ErrorReceived + "; API Topic : " + ObjAppHeader.AppMsgType);
                                    else
                                    {
                                        Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] TUX Error Code [IDXNEWSP] : " + ObjAppHeader.ResponseCode.ToString()
                                          + " - Error Message [Interactive] : " + m_ErrorReceived + "; API Topic : " + ObjAppHeader.AppMsgType);
                                        // IsUserNotLoggedOn makes the session-expired box appear
                                        // once. Later 1006 replies are only logged.
                                        if (!CacheManager.CacheManager.IsUserNotLoggedOn)
                                        {
                                            CacheManager.CacheManager.IsUserNotLoggedOn = true;
                                            if (m_ErrorReceived != null)
                                                CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, m_ErrorReceived, Severity.Error);
                                            string lerrMessage = CacheManager.CacheManager.LanguageResource.GetString("STRUSERNOTLOGEED");
                                            if (string.IsNullOrWhiteSpace(lerrMessage))
                                                lerrMessage = "User Session Expired : User is Not Logged On~Error";

                                            // The resource text is in the form "message~caption".
                                            // A text with no '~' makes errMsg[1] throw.
                                            string[] errMsg = lerrMessage.Split('~');
                                            if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                                                CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)(() =>
                                                {
                                                    CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.UIManagerForm, errMsg[0], errMsg[1], MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                                }));
                                            else
                                                CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.UIManagerForm, errMsg[0], errMsg[1], MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                        }
                                    }

                                    // Ends processing of this item, including any later frames.
                                    return;
                                }
                                if (ObjAppHeader.AppMsgType == "LOGONP")
                                {
                                    // The LOGONP error body is unpacked only to read the remaining
                                    // attempts from its UserContext.
                                    ObjAPIParser.UnPackData(ObjDataPacker, ref ObjBaseResponse, ObjAppHeader.AppMsgType);
                                    Response ObjReresponses = (Response)ObjBaseResponse;
                                    UserContext m_CreateUC = (UserContext)ObjReresponses.GetRespObjectFromList(0);
                                    // For example, code 1503 with 2 attempts left stores 2 in
                                    // InvalidAttempts and adds "Available Attempts [2]" on a new
                                    // line.
                                    int AvailableAttempts = m_CreateUC.AvailableAttempts;
                                    // A failed logon with code 1503 adds the remaining attempts to
                                    // the error text and stores them in InvalidAttempts.
                                    if (AvailableAttempts >= 0 && ObjAppHeader.ResponseCode == 1503)
                                    {
                                        CacheManager.CacheManager.InvalidAttempts = m_CreateUC.AvailableAttempts;
                                        m_ErrorReceived += "\n Available Attempts [" + AvailableAttempts + "]";
                                    }
                                }
                                // 2fa error only
                                if (ObjAppHeader.AppMsgType == "OTPASSRP" || ObjAppHeader.AppMsgType == "2FAAUTRP" || ObjAppHeader.AppMsgType == "2LVLOTPP")
                                {
                                    ObjAPIParser.UnPackData(ObjDataPacker, ref ObjBaseResponse, ObjAppHeader.AppMsgType);
                                    Response ObjReresponses = (Response)ObjBaseResponse;
                                    UserContext m_CreateUC = (UserContext)ObjReresponses.GetRespObjectFromList(0);

                                    int AvailableAttempts = m_CreateUC.AvailableAttempts;

                                    // For OTP and 2FA replies these codes report the remaining
                                    // attempts. When 2FAAUTRP has none left, the user is told to
                                    // regenerate the OTP, and no ERROR is raised.
                                    if (ObjAppHeader.ResponseCode == 1533 || ObjAppHeader.ResponseCode == 1536 || ObjAppHeader.ResponseCode == 1503 || ObjAppHeader.ResponseCode == 1546)
                                    {
                                        // A negative count skips the alert, and only ERROR is
                                        // raised below.
                                        if (AvailableAttempts >= 0)
                                        {
                                            CacheManager.CacheManager.InvalidAttempts = m_CreateUC.AvailableAttempts;
                                            // For example, 2FAAUTRP with 0 attempts left shows the
                                            // regenerate alert and raises nothing. With 1 left it
                                            // shows the count and raises ERROR.
                                            if (ObjAppHeader.AppMsgType == "2FAAUTRP" && AvailableAttempts <= 0)
                                            {
                                                CacheManager.CacheManager.ShowAlertMessage("Error Notification", "Reached the maximum attempts, kindly re-generate Investor OTP again.", true);
                                            }
                                            else
                                            {
                                                m_ErrorReceived += "\n Available Attempts [" + AvailableAttempts + "]";
                                                CacheManager.CacheManager.ShowAlertMessage("Error Notification", m_ErrorReceived, true);
                                                FireOnInComingBuffer(ObjRespCode, "ERROR");
                                            }
                                            return;
                                        }
                                        FireOnInComingBuffer(ObjRespCode, "ERROR");
                                        return;
                                    }

                                    if (ObjAppHeader.ResponseCode == 1542 || ObjAppHeader.ResponseCode == 1543 || ObjAppHeader.ResponseCode == 1546 || ObjAppHeader.ResponseCode == 1547)
                                    {
                                        FireOnInComingBuffer(ObjRespCode, "ERROR");
                                        return;
                                    }

                                    // Other OTP and 2FA errors go back under their own topic, not
                                    // ERROR, so the dialog that sent them can handle them.
                                    FireOnInComingBuffer(ObjRespCode, ObjAppHeader.AppMsgType);
                                    return;
                                }

                                // Generic error path: an alert, a modal box before logon, a log
                                // line, and then ERROR to subscribers.
                                CacheManager.CacheManager.ShowAlertMessage("Error Notification", m_ErrorReceived, false);
                                bool notLoggedOn = false;
                                if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != null)
                                {
                                    if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != "1")
                                        notLoggedOn = true;
                                }
                                else
                                    notLoggedOn = true;

                                // The box is marshalled to the UI thread when needed, because this
                                // handler runs on the queue thread.
                                if (notLoggedOn)
                                    if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                                        CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)(() =>
                                        {
                                            CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.UIManagerForm, m_ErrorReceived, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        }));
                                    else
                                        CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.UIManagerForm, m_ErrorReceived, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                                Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] TUX Error Code : " + ObjAppHeader.ResponseCode.ToString()
                                    + " - Error Message [Interactive] : " + m_ErrorReceived + "; API Topic : " + ObjAppHeader.AppMsgType);

                                // ObjRespCode still holds this frame's header and code, set at the
                                // top of the loop.
                                FireOnInComingBuffer(ObjRespCode, "ERROR");
                                // Set after every generic interactive error.
                                CacheManager.CacheManager.SuccessDownload = true;
                            }
                            ObjRcvBaseObject = null;
                            ObjBaseResponse = null;
                        }
                    }
                    else if ((objFetchClientPlugheader.ResponseCode == SocketState.DATAENCRYPTIONERROR ||
                        objFetchClientPlugheader.ResponseCode == SocketState.DATADECRYPTIONERROR || objFetchClientPlugheader.ResponseCode == SocketState.TIMEOUT))
                    {
                        // Transport errors reuse the Responsecode made for this item. APITopic
                        // gets the enum name, for example TIMEOUT.
                        ObjRespCode.Severity = Severity.Error;
                        switch (objFetchClientPlugheader.ResponseCode)
                        {
                            case SocketState.DATAENCRYPTIONERROR:
                                // The socket state is cast to short and stored as the response
                                // code, so subscribers can tell transport errors from server
                                // codes.
                                ObjRespCode.ResponseCode = (short)SocketState.DATAENCRYPTIONERROR;
                                ObjRespCode.APITopic = SocketState.DATAENCRYPTIONERROR.ToString();
                                break;
                            case SocketState.DATADECRYPTIONERROR:
                                ObjRespCode.ResponseCode = (short)SocketState.DATADECRYPTIONERROR;
                                ObjRespCode.APITopic = SocketState.DATADECRYPTIONERROR.ToString();
                                break;
                            case SocketState.TIMEOUT:
                                ObjRespCode.ResponseCode = (short)SocketState.TIMEOUT;
                                ObjRespCode.APITopic = SocketState.TIMEOUT.ToString();
                                break;
                        }
                        FireOnInComingBuffer(ObjRespCode, "ERROR");
                        Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] TUX Error Code : " + ObjRespCode.ResponseCode.ToString()
                            + " : Error Message Is [Interactive] : " + ObjRespCode.APITopic);
                        ObjRespCode = null;
                    }
                }
            }
            catch (Exception ex)
            {

                // Any exception ends processing of the item and is only logged. Frames not yet
                // processed are lost.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Fills the map from API topic to ObjectData key. Any error is rethrown as a generic
        /// exception, which fails the Adaptor constructor.
        /// </summary>
        private void LoadAPIClass(string FileName)
        {
            try
            {
                // A missing file is not an error, and the map keeps its current contents.
                if (System.IO.File.Exists(FileName))
                {
                    // The serializer is built for the runtime type of the current map, so the file
                    // must match that dictionary type.
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(_apiClassValue.GetType());
                    System.IO.TextReader textReader = new System.IO.StreamReader(FileName);
                    _apiClassValue = serializer.Deserialize(textReader) as SerializableDictionary<string, string>;
                    textReader.Close();
                    FenbeNor.Utilities.Log4FenbeNor.LogInformation("Load API Class...Deserialized");
                }
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
                // The original exception is logged here. The exception thrown to the caller
                // carries only a fixed message.
                throw new Exception("Error on Process APIClass,  Adaptor Constructor");
            }
        }

        /// <summary>
        /// Writes the current map as XML, creating or overwriting the file. FileShare.Read lets
        /// other readers open it while it is written. Any error is ignored and the method returns.
        /// </summary>
        private void SaveAPIClass(string FileName)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(_apiClassValue.GetType());
                // FileMode.Create truncates an existing file, so a failed serialisation can leave
                // it shorter than before.
                FileStream APIClassStream = new FileStream(FileName, FileMode.Create, FileAccess.Write, FileShare.Read);
                StreamWriter APIClass = new StreamWriter(APIClassStream);
                serializer.Serialize(APIClass, _apiClassValue);
                APIClass.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Parses the newer multicast layout. It has a 1-byte type at offset 1, a 2-byte length at
        /// offset 2, and a 2-byte column length at offset 4. Headers are 10 bytes for recovery
        /// types and 6 bytes for the others. For example, BColumnLength 50 gives MsgLen 60 for type
        /// B and 56 for any other type.
        /// </summary>
        private void ProcessNewAPIs(FenbeNor.ClientPlug.ClientPlugHeader Item)
        {
            try
            {
                string strResult = null;
                // Entered only from the multicast handler, so this runs on the UI thread under
                // _dataLock.
                ClientPlugHeader objFetchClientPlugheader = new ClientPlugHeader(32768);
                objFetchClientPlugheader = Item;
                if (objFetchClientPlugheader.ResponseCode == SocketState.SUCCESS)
                {
                    Int64 nextStartPos = 0;
                    while (objFetchClientPlugheader.MessageLength != nextStartPos)
                    {
                        Byte[] FinalBuff = new Byte[objFetchClientPlugheader.MessageLength];
                        // Both lengths in this layout are 2 bytes, read by ToInt16 as signed
                        // values, so a stored length above 32767 comes out negative.
                        Byte[] msgLenBytes = new Byte[2];
                        Byte[] columnLenBytes = new Byte[2];
                        Byte[] TransCode = new Byte[1];
                        Int64 MsgLen = 0;
                        Int64 BColumnLength = 0;

                        // The length at offset 2 is kept only when the column length is zero or
                        // negative.
                        Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos + 2, msgLenBytes, 0, 2);
                        Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos + 4, columnLenBytes, 0, 2);
                        MsgLen = BitConverter.ToInt16(msgLenBytes, 0);
                        BColumnLength = BitConverter.ToInt16(columnLenBytes, 0);

                        // The type is one byte at offset 1, decoded as a character. Byte 0 of the
                        // item is the layout marker checked by the caller.
                        Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos + 1, TransCode, 0, 1);
                        strResult = System.Text.Encoding.UTF8.GetString(TransCode, 0, 1);
                        strResult = strResult.Trim(new char[1]);
                        if (BColumnLength > 0)
                        {
                            // strResult is a single character here, so the comparison with
                            // "ODDTCKM" never matches.
                            if (strResult.Equals("B") || strResult.Equals("F") || strResult.Equals("b") || strResult.Equals("ODDTCKM"))
                                MsgLen = BColumnLength + 10;
                            else
                                MsgLen = BColumnLength + 6;
                        }


                        if (MsgLen > (objFetchClientPlugheader.MessageBuff.Length - nextStartPos))
                            Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos, FinalBuff, 0, (objFetchClientPlugheader.MessageBuff.Length - nextStartPos));
                        else
                            Array.Copy(objFetchClientPlugheader.MessageBuff, nextStartPos, FinalBuff, 0, (objFetchClientPlugheader.MessageBuff.Length - nextStartPos));

                        ObjMktDataPacker.DataStream = FinalBuff;

                        ObjectFactory.BaseObject ObjRcvBaseObject = new BaseObject();
                        ObjRcvBaseObject = (BaseObject)ObjAPIParser.GetInstance("FenbeNor.ObjectFactory.Response,FenbeNor.ObjectFactory");

                        ObjMktDataPacker.StartPosition = 0;
                        bool IsCompress = false;
                        string TransactionCode = null;
                        long ResCode = -1;
                        // Non-multicast items leave ResCode at -1 and go to the error branch,
                        // which ends the loop.
                        if (objFetchClientPlugheader.MessageType == ConnectionType.MULTICAST)
                        {
                            if (CacheManager.CacheManager.EnableMulticastLog)
                            {
                                // With multicast logging on, the raw frame is dumped with its
                                // length before the header is unpacked.
                                Log4FenbeNor.LogHexDumpString("Multicast Compressed Data [" + FinalBuff.Length.ToString() + "]", "MULP");
                                Log4FenbeNor.LogHexDumpData(BitConverter.ToString(FinalBuff, 0, FinalBuff.Length).Replace("-", "").ToString(), "MULP");
                            }
                            BcastHeader ObjBcastHeaderObj = new BcastHeader();
                            // This layout uses UnPackBCastHeader, not UnPackBroadCastHeader, to
                            // read its headers.
                            if (strResult.Equals("B") || strResult.Equals("F") || strResult.Equals("b") || strResult.Equals("ODDTCKM"))
                                ObjAPIParser.UnPackBCastHeader(ObjMktDataPacker, ref ObjBcastHeaderObj, "BcastRecoveryHeader");
                            else
                                ObjAPIParser.UnPackBCastHeader(ObjMktDataPacker, ref ObjBcastHeaderObj, "BcastHeader");
                            if ((ObjBcastHeaderObj != null) && ObjBcastHeaderObj.CompBodyLen > 0)
                            {
                                if (strResult.Equals("B") || strResult.Equals("F") || strResult.Equals("b") || strResult.Equals("ODDTCKM"))
                                    nextStartPos += (ObjBcastHeaderObj.CompBodyLen + 10);
                                else
                                    nextStartPos += (ObjBcastHeaderObj.CompBodyLen + 6);
                                IsCompress = true;
                            }
                            else if (strResult.Equals("B") || strResult.Equals("F") || strResult.Equals("b") || strResult.Equals("ODDTCKM"))
                                nextStartPos += (ObjBcastHeaderObj.MsgLength + 10);
                            else
                                nextStartPos += (ObjBcastHeaderObj.MsgLength + 6);
                            // The NUL-trimmed AppMsgType is the template for UnPackData and the
                            // topic passed to subscribers.
                            TransactionCode = ObjBcastHeaderObj.AppMsgType.Trim(new char[1]);
                            ResCode = 0;
                        }

                        if (IsCompress)
                        {
                            byte[] bCompBody = new byte[(ObjMktDataPacker.DataStream.Length - ObjMktDataPacker.StartPosition)];
                            Array.Copy(ObjMktDataPacker.DataStream, ObjMktDataPacker.StartPosition, bCompBody, 0, bCompBody.Length);
                            byte[] deCompdata;
                            CompLib.DecompressData(bCompBody, out deCompdata);

                            if (deCompdata != null)
                            {
                                ObjMktDataPacker.DataStream = deCompdata;
                                ObjMktDataPacker.StartPosition = 0;
                            }
                            else
                            {
                                Log4FenbeNor.LogInformation("Decompression Data Error [Multicast Channel] : " + BitConverter.ToString(bCompBody, 0, bCompBody.Length).Replace("-", "").ToString());
                                Log4FenbeNor.LogError("Decompression Data Error [Multicast Channel]");
                            }
                            bCompBody = null;
                            deCompdata = null;
                        }

                        if (ResCode == 0)
                        {
                            if (CacheManager.CacheManager.EnableMulticastLog)
                            {
                                // This second dump shows the stream after any decompression, and
                                // its length is logged first.
                                Log4FenbeNor.LogHexDumpString("Multicast Uncompressed without header Data [" + ObjMktDataPacker.DataStream.Length.ToString() + "]", "MULP");
                                Log4FenbeNor.LogHexDumpData(BitConverter.ToString(ObjMktDataPacker.DataStream, 0, ObjMktDataPacker.DataStream.Length).Replace("-", "").ToString(), "MULP");
                            }
                            // Only types B, F and b go to subscribers. All other types are
                            // unpacked into the market-data cache by UnPackBCastMarketData.
                            if (strResult.Equals("B") || strResult.Equals("F") || strResult.Equals("b"))
                            {
                                ObjAPIParser.UnPackData(ObjMktDataPacker, ref ObjRcvBaseObject, TransactionCode);
                                if (OnInComingBuffer != null)
                                    OnInComingBuffer(ObjRcvBaseObject, TransactionCode);
                            }
                            else
                                ObjAPIParser.UnPackBCastMarketData(ObjMktDataPacker);
                        }
                        else
                        {
                            // As in the older layout, an error frame jumps to MessageLength and
                            // ends the loop.
                            nextStartPos = objFetchClientPlugheader.MessageLength;
                            string m_ErrorReceived = null;
                            m_ErrorReceived = CacheManager.CacheManager.LanguageResource.GetString(ResCode.ToString());
                            CacheManager.CacheManager.AddMessageCenterData(MessgeCenterType.Status, m_ErrorReceived, Severity.Error);
                            CacheManager.CacheManager.ShowAlertMessage("Error Notification", m_ErrorReceived, false);
                            bool notLoggedOn = false;
                            if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != null)
                            {
                                if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != "1")
                                    notLoggedOn = true;
                            }
                            else
                                notLoggedOn = true;

                            if (notLoggedOn)
                                CacheManager.CacheManager.CustomMessageBox.Show(CacheManager.CacheManager.CurrentLookUnFeel, (IWin32Window)CacheManager.CacheManager.UIManagerForm, m_ErrorReceived, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                            Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] Market [Multicast] Feed TUX Error Code : " + ResCode.ToString()
                            + " : Error Message Is : " + m_ErrorReceived);

                        }
                        FinalBuff = null;
                        msgLenBytes = null;
                        ObjRcvBaseObject = null;
                    }
                }
                objFetchClientPlugheader = null;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Force-closes every registered socket. UDP sockets get only a receive shutdown and a
        /// close, and TCP sockets get a full shutdown and a disconnect. flgRemoveHandler is false
        /// during the loop, so disconnect handlers that fire now do not change CnxHandler while it
        /// is being enumerated. The flag is restored in finally.
        /// </summary>
        public void CloseConnection()
        {

            try
            {
                flgRemoveHandler = false;
                if (CnxHandler != null)
                {
                    Log4FenbeNor.LogInformation("[TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] CnxHandler list count " + CnxHandler.Count.ToString());
                    foreach (KeyValuePair<ObjectFactory.HandlerMode, ClientPlug.Context> _cxt in CnxHandler)
                    {
                        try
                        {
                            // FORCECLOSE is set before StopRecieve, so the receiver treats the
                            // close as deliberate.
                            _cxt.Value.Receiver.ReceiverSocket.SocketState = FenbeNor.ClientPlug.State.FORCECLOSE;
                            // Each step has its own try, so a failing StopRecieve still lets the
                            // shutdown and close steps run.
                            try
                            {
                                _cxt.Value.Receiver.StopRecieve();
                            }
                            catch (Exception ex)
                            {
                                Log4FenbeNor.LogError(ex.ToString());
                            }
                            try
                            {
                                if (_cxt.Value.Receiver.ReceiverSocket.sock.ProtocolType == System.Net.Sockets.ProtocolType.Udp)
                                    _cxt.Value.Receiver.ReceiverSocket.sock.Shutdown(System.Net.Sockets.SocketShutdown.Receive);
                                else
                                    _cxt.Value.Receiver.ReceiverSocket.sock.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                            }
                            catch (Exception ex)
                            {
                                Log4FenbeNor.LogError(ex.ToString());
                            }
                            try
                            {
                                if (_cxt.Value.Receiver.ReceiverSocket.sock.ProtocolType != System.Net.Sockets.ProtocolType.Udp)
                                {
                                    // Disconnect(false) means the socket cannot be reused for a
                                    // new connection.
                                    _cxt.Value.Receiver.ReceiverSocket.sock.Disconnect(false);
                                }
                                else
                                    _cxt.Value.Receiver.ReceiverSocket.sock.Close();
                            }
                            catch (Exception ex)
                            {
                                Log4FenbeNor.LogError(ex.ToString());
                            }
                        }
                        catch (Exception ex)
                        {
                            Log4FenbeNor.LogError(ex.ToString());
                        }
                    }
                }
                if (CnxHandler != null)
                {
                    // The entries are cleared after the loop, because changing the dictionary
                    // inside the foreach would make the enumerator throw. InteractiveContext and
                    // MarketDataFeedContext are not changed here.
                    CnxHandler.Clear();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());

            }
            finally
            {

                flgRemoveHandler = true;
            }
        }

        /// <summary>
        /// Builds the header for an outgoing request. LOGONQ sends the upper-cased user name, and
        /// other requests send the user code. OnBehalfOfSubID comes from CacheManager, with the
        /// user code and then "" as fallbacks. Errors are logged, and the caller is left with a
        /// partly filled header.
        /// </summary>
        public void PrepareAppHeader(ref AppHeader ObjAppHeader, string Faciltiy, BaseObject lBaseObject)
        {
            try
            {
                // The caller's reference is replaced first, so a failure later leaves the caller
                // with this new header.
                ObjAppHeader = new AppHeader();
                string OnBehalfOfSubID = null;

                if (Faciltiy == "LOGONQ")
                {
                    // LOGONQ upper-cases UserName, while other facilities only trim UserCode.
                    ObjAppHeader.SenderSubID = CacheManager.CacheManager.UserContext.UserName.ToUpper();
                    ObjAppHeader.Filler = "";
                }
                else
                {
                    ObjAppHeader.SenderSubID = CacheManager.CacheManager.UserContext.UserCode.Trim();
                    ObjAppHeader.Filler = "";
                }
                // GetAppHeaderValue chooses the on-behalf id from the facility and the request
                // object. A null result falls back to the user code below.
                OnBehalfOfSubID = CacheManager.CacheManager.GetAppHeaderValue(Faciltiy, lBaseObject);

                ObjAppHeader.AppMsgType = Faciltiy;
                ObjAppHeader.MsgLength = 0;
                ObjAppHeader.MaxBufferSize = ObjAPIParser.GetMaxBuffersize(Faciltiy);
                ObjAppHeader.APIVersion = ObjAPIParser.GetAPIVersion(Faciltiy);
                ObjAppHeader.SenderLocationID = CacheManager.CacheManager.UserContext.OfficeID;
                ObjAppHeader.PosResend = " ";
                ObjAppHeader.ResponseCode = 0;

                // SessionContext is static on UserContext and is set from the LOGONP reply, so
                // requests sent before logon carry an empty string.
                if (UserContext.SessionContext != null)
                    ObjAppHeader.SessionContext = UserContext.SessionContext;
                else
                    ObjAppHeader.SessionContext = "";
                if (OnBehalfOfSubID != null)
                {
                    ObjAppHeader.OnBehalfOfSubID = OnBehalfOfSubID.Trim();
                }
                else if (FenbeNor.CacheManager.CacheManager.UserContext.UserCode != null)
                {
                    ObjAppHeader.OnBehalfOfSubID = FenbeNor.CacheManager.CacheManager.UserContext.UserCode.Trim();
                }
                else
                {
                    ObjAppHeader.OnBehalfOfSubID = "";
                }

                // SendingDate and SendingTime are local-time numbers. For example, 2:05:09.123 PM
                // gives the time 140509123, and the date is written as yyyyMMdd.
                string SentDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd"); ;
                ObjAppHeader.SendingDate = Int64.Parse(SentDate);
                string Stime = DateTime.Now.ToString("HHmmssfff");
                // HHmmssfff uses the 24-hour clock, and the leading zeros disappear in Int64. For
                // example, 00:00:00.005 gives 5.
                ObjAppHeader.SendingTime = Int64.Parse(Stime);
                OnBehalfOfSubID = null;
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Maps each topic to the object type it is cast to when reading ClientID. A topic paired
        /// with the wrong object type throws InvalidCastException, which is logged.
        /// </summary>
        public void deprecated_PrepareAppHeader(ref FenbeNor.ObjectFactory.AppHeader ObjAppHeader, string Faciltiy, FenbeNor.ObjectFactory.BaseObject lBaseObject)
        {
            try
            {
                ObjAppHeader = new FenbeNor.ObjectFactory.AppHeader();
                string OnBehalfOfSubID = null;

                // Query facilities set the id only when the cast result is non-null. The other
                // groups read ClientID directly.
                if (Faciltiy == "ORBQRYRQ" || Faciltiy == "TRDQRYRQ" || Faciltiy == "EQPOSIRQ" || Faciltiy == "MRGNDQ"
                    || Faciltiy == "CTODQRYQ" || Faciltiy == "SOBQRYRQ" || Faciltiy == "ALGOPORQ" || Faciltiy == "ALGOPTRQ"
                    || Faciltiy == "ALMKTSSQ")
                {
                    FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest Ord;
                    Ord = null;
                    Ord = (FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)lBaseObject;
                    if (Ord != null)
                        OnBehalfOfSubID = Ord.ClientID;
                }
                if (Faciltiy == "EQORADRQ" || Faciltiy == "CRORADRQ" || Faciltiy == "DRORADRQ" || Faciltiy == "DRSPADRQ" ||
                Faciltiy == "CUORADRQ" || Faciltiy == "CMORADRQ" || Faciltiy == "CUSPADRQ" || Faciltiy == "CTODACRQ" ||
                Faciltiy == "PMORADRQ" || Faciltiy == "SOORARQ" || Faciltiy == "DTORADRQ" || Faciltiy == "CRDORDAQ" || Faciltiy == "SORORDRQ")
                {
                    FenbeNor.ObjectFactory.Transactional.Orders Ord;
                    Ord = null;
                    Ord = (FenbeNor.ObjectFactory.Transactional.Orders)lBaseObject;
                    OnBehalfOfSubID = Ord.ClientID;
                }
                if (Faciltiy == "LOGONQ")
                {
                    ObjAppHeader.SenderSubID = FenbeNor.CacheManager.CacheManager.UserContext.UserName.ToUpper();
                    ObjAppHeader.Filler = "";
                }
                else
                {
                    ObjAppHeader.SenderSubID = FenbeNor.CacheManager.CacheManager.UserContext.UserCode.Trim();
                    ObjAppHeader.Filler = "";
                }
                if (Faciltiy == "EQORMORQ" || Faciltiy == "DTORMORQ" || Faciltiy == "CRORMORQ" || Faciltiy == "CRDORDMQ" ||
                Faciltiy == "DRORMORQ" || Faciltiy == "DRSPMORQ" || Faciltiy == "CUORMORQ" || Faciltiy == "CMORMORQ" ||
                Faciltiy == "CUSPMORQ" || Faciltiy == "PMORMORQ")
                {
                    FenbeNor.ObjectFactory.Transactional.Orders Ord;
                    Ord = null;
                    Ord = (FenbeNor.ObjectFactory.Transactional.Orders)lBaseObject;
                    OnBehalfOfSubID = Ord.ClientID;

                }
                if (Faciltiy == "EQORCARQ" || Faciltiy == "DTORCARQ" || Faciltiy == "DRORCARQ" || Faciltiy == "DRSPCARQ"
                || Faciltiy == "CUORCARQ" || Faciltiy == "CMORCARQ" || Faciltiy == "CUSPCARQ" || Faciltiy == "PMORCARQ")
                {
                    FenbeNor.ObjectFactory.Transactional.Orders Ord;
                    Ord = null;
                    Ord = (FenbeNor.ObjectFactory.Transactional.Orders)lBaseObject;
                    OnBehalfOfSubID = Ord.ClientID;

                }
                if (Faciltiy == "CASHQRYQ" || Faciltiy == "STOCQRYQ" || Faciltiy == "ACCVIEWQ")
                {
                    FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest Ord;
                    Ord = null;
                    Ord = (FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest)lBaseObject;
                    OnBehalfOfSubID = Ord.ClientID;

                }
                if (Faciltiy == "CASHTRQ" || Faciltiy == "MRGTFRRQ" || Faciltiy == "STOCKTRQ")
                {
                    FenbeNor.ObjectFactory.Transfers.Transfers Ord;
                    Ord = null;
                    Ord = (FenbeNor.ObjectFactory.Transfers.Transfers)lBaseObject;
                    OnBehalfOfSubID = Ord.ClientID;

                }
                if (Faciltiy == "BULKDLRQ")
                {
                    FenbeNor.ObjectFactory.Transactional.Orders Ord;
                    Ord = null;
                    Ord = (FenbeNor.ObjectFactory.Transactional.Orders)lBaseObject;
                    // BULKDLRQ falls back to the user code when the client id is blank after
                    // trimming.
                    if (Ord.ClientID.Trim() != string.Empty)
                    {
                        OnBehalfOfSubID = Ord.ClientID;
                    }
                    else
                    {
                        OnBehalfOfSubID = FenbeNor.CacheManager.CacheManager.UserContext.UserCode.Trim();
                    }
                }
                if (Faciltiy == "DTLQRYRQ")
                {
                    FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailRequest Ord;
                    Ord = null;
                    Ord = (FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailRequest)lBaseObject;
                    OnBehalfOfSubID = Ord.ClientID;

                }
                // The ComputeYield cast sets no id, so CMPYLDRQ falls through to the user-code
                // fallback below.
                if (Faciltiy == "CMPYLDRQ")
                {
                    FenbeNor.ObjectFactory.Transactional.ComputeYield Ord;
                    Ord = (FenbeNor.ObjectFactory.Transactional.ComputeYield)lBaseObject;
                }
                if (Faciltiy == "IPOORDQ")
                {
                    FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster Ord;
                    Ord = null;
                    Ord = (FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster)lBaseObject;
                    if (!string.IsNullOrEmpty(Ord.OrdersInfo.ClientID))
                    {
                        OnBehalfOfSubID = Ord.OrdersInfo.ClientID;
                    }
                    else
                    {
                        OnBehalfOfSubID = FenbeNor.CacheManager.CacheManager.UserContext.UserCode.Trim();
                    }

                }
                if (Faciltiy == "IPOQRYRQ")
                {
                    FenbeNor.ObjectFactory.Investments.Transactional.InvOrders Ord;
                    Ord = null;
                    Ord = (FenbeNor.ObjectFactory.Investments.Transactional.InvOrders)lBaseObject;
                    // A single space counts as no client id here, as do null and empty.
                    if (Ord.ClientID != " " && (!string.IsNullOrEmpty(Ord.ClientID)))
                    {
                        OnBehalfOfSubID = Ord.ClientID;
                    }
                    else
                    {
                        OnBehalfOfSubID = FenbeNor.CacheManager.CacheManager.UserContext.UserCode.Trim();
                    }
                }
                if (Faciltiy == "MFCKREQ" || Faciltiy == "MFORDQ")
                {
                    FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster Ord;
                    Ord = null;
                    Ord = (FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster)lBaseObject;
                    OnBehalfOfSubID = Ord.OrdersInfo.ClientID;

                }
               if (Faciltiy == "USERNAMQ")
                {
                    FenbeNor.ObjectFactory.Transactional.Orders Ord;
                    Ord = null;
                    Ord = (FenbeNor.ObjectFactory.Transactional.Orders)lBaseObject;
                    OnBehalfOfSubID = Ord.ClientID;

                }
               if ((Faciltiy == "2FATXGNQ" || Faciltiy == "2FAAUTRQ"))
               {
                   // 2FA requests take the id only from a non-blank OnBehalfOfSubID on a
                   // UserContext. For other types, as gives null and the fallback applies.
                   UserContext lUserContext = lBaseObject as UserContext;
                   if (lUserContext != null && !string.IsNullOrWhiteSpace(lUserContext.OnBehalfOfSubID))
                       OnBehalfOfSubID = lUserContext.OnBehalfOfSubID;

               }

               if (Faciltiy == "SORORDCQ")
               {
                   SorOrders ord;
                   ord = null;
                   ord = (SorOrders)lBaseObject;
                   OnBehalfOfSubID = ord.ClientID;
               }
               if (Faciltiy == "MRGCHKQ")
               {
                   BasketMargin order;
                   order = null;
                   order = lBaseObject as BasketMargin;
                   OnBehalfOfSubID = order.ClientID;
               }
                ObjAppHeader.AppMsgType = Faciltiy;
                ObjAppHeader.MsgLength = 0;
                ObjAppHeader.MaxBufferSize = ObjAPIParser.GetMaxBuffersize(Faciltiy);
                ObjAppHeader.APIVersion = ObjAPIParser.GetAPIVersion(Faciltiy);
                ObjAppHeader.SenderLocationID = FenbeNor.CacheManager.CacheManager.UserContext.OfficeID;
                ObjAppHeader.PosResend = " ";
                ObjAppHeader.ResponseCode = 0;
                if (FenbeNor.ObjectFactory.UserContext.SessionContext != null)
                    ObjAppHeader.SessionContext = FenbeNor.ObjectFactory.UserContext.SessionContext;
                else
                    ObjAppHeader.SessionContext = "";
                if (OnBehalfOfSubID != null)
                {
                    // Unlike PrepareAppHeader, the id found here is not trimmed.
                    ObjAppHeader.OnBehalfOfSubID = OnBehalfOfSubID;
                }
                else if (FenbeNor.CacheManager.CacheManager.UserContext.UserCode != null)
                {
                    ObjAppHeader.OnBehalfOfSubID = FenbeNor.CacheManager.CacheManager.UserContext.UserCode.Trim();
                }
                else
                {
                    ObjAppHeader.OnBehalfOfSubID = "";
                }

                string SentDate = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd"); ;
                ObjAppHeader.SendingDate = Int64.Parse(SentDate);
                string Stime = DateTime.Now.ToString("HHmmssfff");
                ObjAppHeader.SendingTime = Int64.Parse(Stime);
                OnBehalfOfSubID = null;
            }
            catch (Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Disconnects the sender for the mode but leaves the CnxHandler entry and the context
        /// fields as they are.
        /// </summary>
        public void DoDisConnect(ObjectFactory.HandlerMode mode)
        {
            try
            {
                var _ctx = GetCnxHandler(mode);
                if (_ctx != null)
                {
                    // The entry is left in place, so GetCnxHandler still returns this context, and
                    // a later connect disconnects it again before replacing it.
                    m_ServerPlug.DisConnect(_ctx.Sender, false);
                    FenbeNor.Utilities.Log4FenbeNor.LogInformation("DoDisConnect :: [TXTID=" + System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4") + "] DisConnected :: " + mode.ToString());
                }
            }
            catch (Exception ex) { FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString()); }
        }

        /// <summary>
        /// A host counts as primary only when both its address and port equal the Interactive
        /// entry. A null argument or null entry gives false.
        /// </summary>
        private bool ConnectedToPrimary(Attributes attributes)
        {
            bool IsPrimary = false;
            try
            {
                if (attributes != null)
                {
                    Attributes lpAttributes = CacheManager.CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.Interactive);
                    if (lpAttributes != null)
                    {
                        // Compared with ==, so the address text must match exactly. For example, a
                        // trailing space on one side makes the host count as backup.
                        if (attributes.HostAddress == lpAttributes.HostAddress && attributes.HostPort == lpAttributes.HostPort)
                            IsPrimary = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // On error IsPrimary stays false, so the host is treated as backup.
                FenbeNor.Utilities.Log4FenbeNor.LogError("ConnectedToPrimary >> " + ex.ToString());
            }
            return IsPrimary;
        }


    }
}
