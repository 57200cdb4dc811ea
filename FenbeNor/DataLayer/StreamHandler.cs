/*
 * Maintains one streaming socket connection for price-query subscriptions. It turns
 * comma-separated ADD or REMOVE requests into packed binary messages with big-endian numbers,
 * sends them, and turns binary responses back into comma-separated strings that go to
 * per-subscription callbacks. initstreamHandler must run first: it creates the subscription and
 * callback dictionaries, resolves host and proxy addresses from MTASConfiguration and calls
 * ConnectStreaming. SendStreamRequest stores each ADD under an exchange + product + first-symbol
 * key, then sends the buildParam body behind a BuildAppHeader header. Incoming data arrives as
 * queue events in ObjQueue_PropertyChanged, which splits each buffer into messages, parses them
 * with ParsePriceqryData and dispatches through ResponseUI. A disconnect triggers ReSubscribe,
 * which reconnects and resends each stored request.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.ComponentModel;
using FenbeNor.ClientPlug;
using FenbeNor.ThreadSafeQueue;
using FenbeNor.Utilities;
using System.Collections;
using System.Runtime.InteropServices;

namespace FenbeNor.DataLayer
{
    /// <summary>
    /// Every field and method is static, so the class acts as one process-wide handler whose state
    /// is shared by all callers.
    /// </summary>
    public class StreamHandler
    {
        /// <summary>
        /// Header that comes before every outgoing request and every incoming message. Pack = 1
        /// keeps fields byte-adjacent, so Marshal.SizeOf equals the wire size, and the MarshalAs
        /// sizes fix each text field's width. The int fields travel in network byte order:
        /// BuildAppHeader swaps them on send and ObjecticeAppheader on receive.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct Appheader
        {
            /// <summary>
            /// Fixed eight-character message type; BuildAppHeader always sets "PRICQRYQ".
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
            public Char[] AppMsgType;
            /// <summary>
            /// Total message length including this header. The receive loop advances by exactly
            /// this amount to find the next message in a buffer.
            /// </summary>
            public int m_MsgLength;
            public int m_MaxBuffSize;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
            public string m_APIVersion;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 18)]
            public string m_SessionContext;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 6)]
            public string m_SenderLocationID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string m_SenderSubID;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
            public string m_OnBehalfOfSubID;
            public Char m_PosResend;
            public Char m_Filler;
            /// <summary>
            /// Converted to host order on receive and passed on as the response code; ResponseUI
            /// treats only 0 as a valid response.
            /// </summary>
            public int m_ResponseCode;
            public int m_SendingDate;
            public int m_SendingTime;
        }
        /// <summary>
        /// Fixed start of a request body: a three-character code field, a one-character request
        /// type ('7' for ADD, '8' for REMOVE) and the big-endian product count, 6 bytes in all with
        /// Pack = 1.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Pricquery
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
            public string CIFCode;
            public Char RequestType;
            public short NoOfPrds;
        }
        /// <summary>
        /// Because this struct is named DateTime, it hides System.DateTime inside this class, so
        /// code here that needs the clock must write System.DateTime in full. buildParam appends it
        /// with all fields zero as the last 12 bytes of every request body.
        /// </summary>
        public struct DateTime
        {
            public int TransDate;
            public int TransTime;
            public int TxnTime;

        }
        /// <summary>
        /// One entry per requested product; buildParam fills every entry with the same exchange and
        /// product text.
        /// </summary>
        public struct prodctrec
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
            public string Product;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
            public string Exch;
        }
        /// <summary>
        /// Two-byte big-endian count of the symbol entries that follow in a request body.
        /// </summary>
        public struct symbolcountst
        {
            public short No_of_Symbol;
        }
        /// <summary>
        /// Fixed 12-character symbol field, one per symbol in a request, the same width as Symbol
        /// in priceqryRespRec.
        /// </summary>
        public struct symbolrec
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public string symbol;
        }
        /// <summary>
        /// Leading block of a response body. NoofStocks, once byte-swapped, sets how many
        /// priceqryRespRec records ParsePriceqryData reads.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct priceqryResp
        {
            public short NoofStocks;
            public Char EndofBlock;
        }
        /// <summary>
        /// Per-stock record in a response. ExDestination + Product + Symbol forms the same kind of
        /// key SendStreamRequest stores, and NoFragments sets how many tagged fragments follow.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct priceqryRespRec
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 12)]
            public string Symbol;
            public int TickCount;
            public int CurrentTime;
            public int MarketDate;
            public int LastTransTime;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
            public string ExDestination;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2)]
            public string Product;
            public short NoFragments;
        }
        /// <summary>
        /// One-byte tag in front of each fragment; its value decides whether ParsePriceqryData
        /// reads, skips or only counts the bytes after it.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct FragmentType
        {
            public Char MDEntryType;
        }
        /// <summary>
        /// Two-byte big-endian count of bid or offer levels following a '0' or '1' fragment tag.
        /// </summary>
        public struct bidnoofstruct
        {
            public short NofBid;
        }
        /// <summary>
        /// One depth level. Only its marshalled size (10 bytes packed) is used, to skip all NofBid
        /// levels at once.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct BidData
        {
            public int Price;
            public int Quantity;
            public short noofOrders;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct OfferData
        {
            public int Price;
            public int Quantity;
            public short noofOrders;
        }
        /// <summary>
        /// Trade fragment body, the only fragment ParsePriceqryData reads field by field. Without a
        /// StructLayout attribute it uses the default sequential layout, which for five ints is 20
        /// bytes with no padding.
        /// </summary>
        public struct TradeData
        {
            public int TradeQty;
            public int TradePrice;
            public int TradeTime;
            public int NetChangeValue;
            public int NetChangePercentage;
        }
        /// <summary>
        /// This struct and the other fragment structs down to DayTrade are never read here.
        /// ParsePriceqryData uses only their Marshal.SizeOf to skip the matching fragment body, so
        /// their field lists must match the wire sizes.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential,Pack = 1)]
        public struct Tradevolume
        {
            public int TotalTradeQuantity;
            public int TotalBuyQuantity;
            public int TotalSellQuantity;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Highprice
        {
            public int sthighprice;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Lowprice
        {
            public int stLowprice;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct OpenPrice
        {
            public int stOpenprice;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct ClosePrice
        {
            public int Closeprice;
            public int PrwClosePrice;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TVWAP
        {
            public int TVWAPPrice;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct IndexFragment
        {
            public int indexValue;
            public int Indextime;
            public int NetchangeValue;
            public int NetChangePercentage;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Openint
        {
            public int OpenInt;
            public int Openhigh;
            public int OpenLow;
        }
        /// <summary>
        /// Pack = 1 matters most here: without it the long and the int after the char would be
        /// aligned, and the skip length for a 'D' fragment would grow.
        /// </summary>
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Indexstat
        {
            public int IndexValue;
            public int NetchangeValue;
            public int NetchangePercentage;
            public int HighIndexvalue;
            public int LowIndexvalue;
            public int OpenIndex;
            public int closeIndex;
            public int pCloseindex;
            public int pertchange;
            public int YHigh;
            public int YLow;
            public int nUps;
            public int NLs;
            public long MarketCap;
            public Char netChangeIndicator;
            public int IndexTime;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Circut
        {
            public int CirtLow;
            public int Cirhigh;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct Week52
        {
            public int WHigh52;
            public int wLow52;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct TEverOpenInt
        {
            public int EvHigh;
            public int EvLow;
        }
        [Serializable]
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DayTrade
        {
            public int TotTrade;
            public long TotalTradeValue;
        }
       
        #region callback
        /// <summary>
        /// Callback signature for delivering results. data is the ArrayList of strings, or null on
        /// error paths; respcode is the header code or -1000 for connection failures; reqtype is
        /// the subscription key; validresp is true only for code 0; piDataType is 1 in every call
        /// made here.
        /// </summary>
        public delegate void ClientStreamCallback(Object data, int respcode, string reqtype, bool validresp, short piDataType);
        public static ClientStreamCallback mClientStreamCallback;
        #endregion callback
        /// <summary>
        /// Queue into which the connection pushes ClientPlugHeader items; ConnectStreaming replaces
        /// it on each call and attaches ObjQueue_PropertyChanged to it.
        /// </summary>
        public static ThreadSafeQueue.ThreadSafeQueue StreamInteractiveObjQueue = null;
        public static ClientPlug.ClientPlug ServerPlug = null;
        /// <summary>
        /// Resolved streaming host address and port, set by initstreamHandler and used by every
        /// ConnectStreaming call, including reconnects.
        /// </summary>
        public static IPAddress mhostip = null;
        public static int mhostport = 0;
        public static IPAddress mProxyip = null;
        public static int mProxyport = 0;
        public static string musercode = null;
        public static string msessioncontext = null;
        public static int ReqCount = -1;
        public static Boolean mproxytype = false;
        public static Boolean mSSLtype = false;
        public static Sender mCPsender = null;
        public static string mReqType = String.Empty;
        public static string mClientURL;
        /// <summary>
        /// Resets connection state and creates empty subscription and callback dictionaries, so
        /// earlier subscriptions are dropped and ReSubscribe will not resend them. Host text
        /// containing ".com" in any case is resolved through DNS, and the first returned address is
        /// used. Any other text must parse as a literal IP address, or the call fails. Returns the
        /// ConnectStreaming result, or false after logging any exception.
        /// </summary>
        public static Boolean initstreamHandler(string piusercode,string pisession, string[]  HttpParams = null)
        {
            mhostip = null;
            mhostport = 0;
            mProxyip = null;
            mProxyport = 0;
            int index = -1;
            ReqCount = 0;
            mproxytype = false;
            mSSLtype = false;
            mReqType = string.Empty;
            lrespcouunt = 0;
            try
            {
                Delegateinfo = new Dictionary<string, ClientStreamCallback>();
                SubcribeList = new Dictionary<string, string>();
                MTASConfiguration.UpdateConfig(piusercode, pisession, HttpParams);
                string lhostip = MTASConfiguration.mStreamingIP.ToString();
                int lhostport = MTASConfiguration.mStreamingPort;
                Boolean lproxytype = MTASConfiguration.mproxytype;
                string lProxyip = Convert.ToString(MTASConfiguration.mProxyip);
                int lProxyport = MTASConfiguration.mProxyport;
                Boolean lSSLtype = MTASConfiguration.mSSLtype;
                Log4FenbeNor.InitializeLogs("11111");
                // A host name without ".com" reaches IPAddress.Parse, which throws, and the method
                // then returns false from the catch below.
                index = lhostip.ToLower().IndexOf((".com").ToLower());
                if (index != -1)
                {
                    IPHostEntry ipwebtrager = Dns.GetHostByName(lhostip);
                    mhostip = ipwebtrager.AddressList[0];
                }
                else
                {
                    mhostip = IPAddress.Parse(lhostip);
                }
                mhostport = lhostport;
               
                // Proxy address and port are filled only when the configuration asks for a proxy;
                // otherwise they keep the null and 0 set by the reset above.
                if (lproxytype == true)
                {
                    mproxytype = true;
                    index = lProxyip.ToLower().IndexOf((".com").ToLower());
                    if (index != -1)
                    {
                        IPHostEntry ip = Dns.GetHostByName(lProxyip);
                        mProxyip = ip.AddressList[0];
                    }
                    else
                    {
                        mProxyip = IPAddress.Parse(lProxyip);
                    }
                    mProxyport = lProxyport;
                }
                return ConnectStreaming();
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError("Error in connect: " + ex.Message);
              return  false;
            }
        }
        /// <summary>
        /// Builds a fresh queue with its handler and a fresh ClientPlug on every call, but opens a
        /// connection only while WebInteractiveContext is null. ReSubscribe clears the context
        /// first so that a reconnect opens a new socket. Returns false when Connect gives no
        /// context or a socket that never initialized.
        /// </summary>
        public static Boolean ConnectStreaming()
        {
            StreamInteractiveObjQueue = new FenbeNor.ThreadSafeQueue.ThreadSafeQueue();
            // Attached before Connect, so items the connection pushes from the start already reach
            // ObjQueue_PropertyChanged.
            StreamInteractiveObjQueue.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(ObjQueue_PropertyChanged);
            ServerPlug = new FenbeNor.ClientPlug.ClientPlug();
            if (WebInteractiveContext == null)
            {
                WebInteractiveContext = ServerPlug.Connect(ConnectionType.Streaming, mhostip.ToString() ,
                    mhostport,
                    ref StreamInteractiveObjQueue, LayerType.Application, mproxytype, Convert.ToString(mProxyip), mProxyport,"");
                if (WebInteractiveContext == null || WebInteractiveContext.Sender.SenderSocket.SocketState == State.SckNotInitialized) // Socket is not initialized
                    return false;
            }
            return true;
        }
        /// <summary>
        /// Request fields, as buildParam reads them, are: verb, exchange, product count, product,
        /// symbol count, then the symbols. An ADD stores the request text and callback under the
        /// key; if the key exists, the first callback is kept. A REMOVE drops both entries. The
        /// packet is sent for any verb, and an open context is required; any failure, including a
        /// request too short for buildParam, is only logged.
        /// </summary>
        public static void SendStreamRequest(string pirequest, ClientStreamCallback picallback,string pireqid)
        {
           
            try
            {
                Byte[] lappheadarr;
                byte[] lbytearray;
                byte[] lnewarry;
                int lpackage;
                string lkey;
                lbytearray = buildParam(pirequest, out  lkey);
                string [] addreqarr = pirequest.Split(',');

                if(addreqarr[0] == "ADD")
                {
                    // The ContainsKey guards make a repeated ADD leave both maps unchanged, which
                    // lets ReSubscribe call this method while it enumerates SubcribeList.
                    if (!SubcribeList.ContainsKey(lkey))
                    {
                        SubcribeList.Add(lkey,pirequest);
                    }

                    if (!Delegateinfo.ContainsKey(lkey)) 
                    {
                        Delegateinfo.Add(lkey, picallback);
                    }

                }
                else if(addreqarr[0] == "REMOVE")
                {
                    if (SubcribeList.ContainsKey(lkey))
                    {
                        SubcribeList.Remove(lkey);
                    }
                    if (Delegateinfo.ContainsKey(lkey))
                    {
                        Delegateinfo.Remove(lkey);
                    }
                }

                 // The header needs the body length because m_MsgLength covers header plus body.
                 // For example, a 50-byte body gives a packet of header size + 50 bytes, and that
                 // same total is written to m_MsgLength.
                 lappheadarr = BuildAppHeader(lbytearray.Length);
                 lpackage = lappheadarr.Length + lbytearray.Length;
                 lnewarry = new Byte[lpackage];
                 Array.Copy(lappheadarr, 0, lnewarry, 0, lappheadarr.Length);
                 Array.Copy(lbytearray, 0, lnewarry, lappheadarr.Length, lbytearray.Length);
                 MsgPacket lPacket = new MsgPacket();
                 lPacket.AppendData(lnewarry);
                 WebInteractiveContext.Sender.Send(lPacket,false);
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError("Error in : SendStreamRequest" + ex.Message );
            }
        }
        public static  void closeStreamScock()
        {
            mCPsender.SenderSocket.Dispose();
        }
        #region Appheaderbuild

        /// <summary>
        /// Fills the fixed header fields, with session and user codes taken from MTASConfiguration,
        /// converts every int field to network byte order, and marshals the struct to bytes. pilen
        /// holds the body length on entry and becomes the total message length.
        /// </summary>
        public static Byte[] BuildAppHeader(int pilen)
        {
            Appheader lAppheader;
            lAppheader = new Appheader();
            int lHeadlen = 0;
            // Marshal.SizeOf gives the packed wire size of the header, so header and body sizes
            // add up to exactly the bytes sent.
            lHeadlen = Marshal.SizeOf(lAppheader);
            pilen = lHeadlen + pilen;
            lAppheader.AppMsgType = "PRICQRYQ".ToCharArray();
            lAppheader.m_APIVersion = "1.0";
            lAppheader.m_SessionContext = MTASConfiguration.msessioncontext;
            lAppheader.m_SenderLocationID = "001";
            lAppheader.m_SenderSubID = MTASConfiguration.musercode;
            lAppheader.m_OnBehalfOfSubID = MTASConfiguration.musercode;
            lAppheader.m_PosResend = ' ';
            lAppheader.m_Filler = ' ';
            lAppheader.m_ResponseCode = 0;
            lAppheader.m_SendingDate = IPAddress.HostToNetworkOrder(20120207);
            lAppheader.m_SendingTime = IPAddress.HostToNetworkOrder(0);
            lAppheader.m_MsgLength = IPAddress.HostToNetworkOrder(pilen);
            lAppheader.m_MaxBuffSize = IPAddress.HostToNetworkOrder(1024);
            return getStreamBytes(lAppheader);
        }
        /// <summary>
        /// Removes the header from the front of bytearray in place and stores it in piAppHeader
        /// with its int fields in host order; pirespcode returns the response code.
        /// HostToNetworkOrder is its own inverse, so the same call converts in both directions.
        /// </summary>
        public static Byte[] ObjecticeAppheader(ref Byte[] bytearray, ref Appheader piAppHeader, out int pirespcode)
        {
            int ilen = 0;
            pirespcode = 0;
            Object lobj = piAppHeader;
            ByteArrayToStructure_tickobj(ref bytearray, ref lobj,out ilen);
            piAppHeader = (Appheader)lobj;
            piAppHeader.m_MaxBuffSize = IPAddress.HostToNetworkOrder(piAppHeader.m_MaxBuffSize);
            piAppHeader.m_MsgLength = IPAddress.HostToNetworkOrder(piAppHeader.m_MsgLength);
            piAppHeader.m_SendingTime = IPAddress.HostToNetworkOrder(piAppHeader.m_SendingTime);
            piAppHeader.m_SendingDate = IPAddress.HostToNetworkOrder(piAppHeader.m_SendingDate);
            piAppHeader.m_ResponseCode = IPAddress.HostToNetworkOrder(piAppHeader.m_ResponseCode);
            pirespcode = piAppHeader.m_ResponseCode;
            return bytearray;
        }
        #endregion Appheader
        #region render method
        /// <summary>
        /// Copies the first Marshal.SizeOf(obj) bytes into a new boxed struct of obj's type and
        /// returns that size in len. It then replaces bytearray with a shorter array holding only
        /// the bytes after it, so repeated calls walk through a buffer. For example, a 40-byte
        /// buffer read as the 3-byte priceqryResp leaves 37 bytes. The old array object is zeroed
        /// first, so any other reference to it sees only zeros.
        /// </summary>
        public static void ByteArrayToStructure_tickobj(ref byte[] bytearray, ref object obj,out int len)
        {
            byte[] tempbytesarr = new byte[bytearray.Length];
            Array.Copy(bytearray, tempbytesarr, bytearray.Length);
            int rawsize = Marshal.SizeOf(obj);
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            // Throws when the buffer holds fewer bytes than the struct needs.
            Marshal.Copy(bytearray, 0, buffer, rawsize);
            obj = Marshal.PtrToStructure(buffer, obj.GetType());
            len = rawsize;
            Marshal.FreeHGlobal(buffer);
            Array.Clear(bytearray, 0, bytearray.Length);
            Array.Resize(ref bytearray, tempbytesarr.Length - len);
            Array.Copy(tempbytesarr, len, bytearray, 0, bytearray.Length);
            Array.Resize(ref tempbytesarr, 0);
            tempbytesarr = null;
        }
        #endregion render method
        #region buildStructbuilder


        /// <summary>
        /// Turns a request string into a request body. It appends, by growing barr each time, a
        /// Pricquery block, one prodctrec per product, a symbol count, one symbolrec per symbol and
        /// a zeroed DateTime. Example: "ADD,X,1,P,2,S1,S2" gives 6 + 6 + 2 + 2×12 + 12 = 50 bytes
        /// with RequestType '7', and pikey "XPS1" from fields 1, 3 and 5. Fewer than five fields
        /// return null with an empty key.
        /// </summary>
        public static byte[] buildParam(string pirequest,out string pikey)
        {
            byte[] barr, slbytes;
            string lrequest = pirequest;
            string[] lrequestarr = lrequest.Split(',');
            pikey = "";
            if (lrequestarr.Length < 5)
            {
                return null;
            }
            Pricquery lpricequery;
            lpricequery = new Pricquery();
            pikey = lrequestarr[1] + lrequestarr[3] + lrequestarr[5];
            DateTime _lDateTime;
            _lDateTime = new DateTime();
            lpricequery.CIFCode = "ES";
            // A verb other than ADD or REMOVE leaves RequestType at its default '\0'.
            if (lrequestarr[0] == "ADD")
            {
                lpricequery.RequestType = '7';
            }
            else if (lrequestarr[0] == "REMOVE")
            {
                lpricequery.RequestType = '8';
            }
            short noofprd = Int16.Parse(lrequestarr[2]);
            int lretlen = 0;
            barr = new byte[0];
            // Counts are byte-swapped before marshalling, so they go out big-endian like the
            // header ints.
            lpricequery.NoOfPrds = IPAddress.HostToNetworkOrder(noofprd);
            Object lobj = lpricequery;
            slbytes = getStreamBytes(lobj);
            Array.Resize(ref barr, slbytes.Length + barr.Length);
            Array.Copy(slbytes, 0, barr, 0, slbytes.Length);
            prodctrec[] lprodrec = new prodctrec[noofprd];
            lretlen = slbytes.Length;
            // Each product entry repeats the same exchange and product; the product count only
            // controls how many copies are written.
            for (int i = 0; i < noofprd; i++)
            {
                lprodrec[i].Exch = lrequestarr[1];
                lprodrec[i].Product = lrequestarr[3];
                slbytes = getStreamBytes(lprodrec[i]);
                Array.Resize(ref barr, slbytes.Length + barr.Length);
                Array.Copy(slbytes, 0, barr, lretlen, slbytes.Length);
                lretlen += slbytes.Length;
            }
            symbolcountst lsymbolcountst;
            lsymbolcountst = new symbolcountst();
            short lsymcount = short.Parse(lrequestarr[4]);
            lsymbolcountst.No_of_Symbol = IPAddress.HostToNetworkOrder(lsymcount);
            slbytes = getStreamBytes(lsymbolcountst);
            Array.Resize(ref barr, slbytes.Length + barr.Length);
            Array.Copy(slbytes, 0, barr, lretlen, slbytes.Length);
            symbolrec[] lsymarr = new symbolrec[lsymcount];

            lretlen = lretlen + slbytes.Length;
            for (int i = 0; i < lsymcount; i++)
            {
                // Symbols come from field 5 onward, so a symbol count larger than the number of
                // trailing fields throws IndexOutOfRangeException.
                lsymarr[i].symbol = lrequestarr[i + 5];
                slbytes = getStreamBytes(lsymarr[i]);
                Array.Resize(ref barr, slbytes.Length + barr.Length);
                Array.Copy(slbytes, 0, barr, lretlen, slbytes.Length);
                lretlen = lretlen + slbytes.Length;
            }
            // lobj is boxed here, before the fields are set, so the appended bytes come from this
            // boxed copy; they are zero either way, because the assignments below also write zero.
            lobj = _lDateTime;
            _lDateTime.TransDate = IPAddress.HostToNetworkOrder(0);
            _lDateTime.TransTime = IPAddress.HostToNetworkOrder(0);
            _lDateTime.TxnTime = IPAddress.HostToNetworkOrder(0);
            slbytes = getStreamBytes(lobj);
            Array.Resize(ref barr, slbytes.Length + barr.Length);
            Array.Copy(slbytes, 0, barr, lretlen, slbytes.Length);
            lretlen = lretlen + slbytes.Length;
            return barr;
        }
        #endregion buildStructbuilder

        #region getBytesfromstructure
        /// <summary>
        /// Marshals a struct into a new byte array of exactly Marshal.SizeOf bytes. It goes through
        /// a temporary unmanaged buffer, which is freed before the method returns.
        /// </summary>
        public static byte[] getStreamBytes(object sttucdata)
        {
            int rawsize = Marshal.SizeOf(sttucdata);
            byte[] rawdata = new byte[rawsize];
            IntPtr handle = Marshal.AllocHGlobal(rawsize);
            Marshal.StructureToPtr(sttucdata, handle, true);
            Marshal.Copy(handle, rawdata, 0, rawsize);
            Marshal.FreeHGlobal(handle);
            return rawdata;
        }
        #endregion getBytesfromstructure
        /// <summary>
        /// Offset of the current message within the received buffer; reset for each batch and
        /// advanced by each message's m_MsgLength.
        /// </summary>
        public static int lnextdata = 0;
        #region GETPRICEQUERYFEEDBACK 
        /// <summary>
        /// Holds the most recently popped queue item; replaced on every event.
        /// </summary>
        public static ClientPlugHeader lcpHeader = new ClientPlugHeader(32767);
        /// <summary>
        /// Scratch header, overwritten for each message in a batch.
        /// </summary>
        public static Appheader lAppheaderst = new Appheader();
        
        /// <summary>
        /// Handles the queue's ObjectAdded event by popping one item and acting on its socket
        /// state. Connection failures are only logged, a disconnect starts ReSubscribe, and code
        /// -201 reports -1000 through ResponseUI. On a successful receive, the buffer may hold
        /// several messages back to back, each an Appheader plus a body of m_MsgLength minus the
        /// header size. Each body is parsed, and bodies that yield trade lines are delivered under
        /// the key found in them. Any exception is logged and ends that batch.
        /// </summary>
        public static void ObjQueue_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
                if (e.PropertyName == "ObjectAdded")
                {
                    lcpHeader = (ClientPlugHeader)((ThreadSafeQueue.ThreadSafeQueue)sender).Pop();
                    int lrespcode;
                    string lreqkey;
                    if (lcpHeader.ResponseCode == SocketState.SckConnectError)
                    {
                        Log4FenbeNor.LogError("Streaming socket Connection to Host Failed SckConnectError");
                        // This assignment only changes the local parameter; the queue is left as
                        // it is.
                        sender = null;
                    }
                    else if (lcpHeader.ResponseCode == SocketState.SckUnenableToConnect)
                    {
                        Log4FenbeNor.LogError("Streaming socket Connection to Host Failed");
                        sender = null;
                    }
                    else if (lcpHeader.ResponseCode == SocketState.SckDisconnected)
                    {
                        Log4FenbeNor.LogError("Streaming socket disconnected");
                        sender = null;
                        ReSubscribe();
                    }
                    else if ((int)lcpHeader.ResponseCode == -201)
                    {
                        Log4FenbeNor.LogError("Streaming Socket SubsTuxError");
                        sender = null;
                        ArrayList liArraylist = null;
                        string lsreqType = "ALL";
                        ResponseUI(liArraylist, lsreqType, -1000);
                        return;
                    }
                    if (lcpHeader.ResponseCode == SocketState.SckReceiveSuccess)
                    {

                        Log4FenbeNor.LogInformation("StreamHandler MessageType is: " + lcpHeader.MessageLength);
                        lnextdata = 0;
                        byte[] receivedbytes = lcpHeader.MessageBuff;
                        // backcopy starts as the same array as the received buffer, and the first
                        // header strip zeroes that array. receivedCopy therefore keeps an intact
                        // copy, from which each later message is cut.
                        byte[] backcopy = receivedbytes;
                        byte[] receivedCopy = new byte[backcopy.Length];
                        Array.Copy(backcopy, 0, receivedCopy, 0, backcopy.Length);
                        Boolean lrecieveflag = true;
                        ArrayList lresparr = null;
                        int lconsumedlen = 0;
                        int lidatalen = 0;
                        while (lrecieveflag)
                        {
                            lresparr = null;
                            ObjecticeAppheader(ref backcopy, ref lAppheaderst, out lrespcode);
                            if (backcopy.Length > 0)
                            {
                                // Body length is the total length minus the marshalled header
                                // size; zero or less ends processing of the whole batch.
                                lidatalen = lAppheaderst.m_MsgLength - Marshal.SizeOf(lAppheaderst);
                                if (lidatalen <= 0)
                                {
                                    break;
                                }
                                if (backcopy.Length > lidatalen)
                                {
                                    Log4FenbeNor.LogInformation("More than one price query Response Received");
                                }
                                byte[] lhandlebuffer = new byte[lidatalen];
                                Array.Copy(backcopy, 0, lhandlebuffer, 0, lidatalen);
                                string debugstr = BitConverter.ToString(lhandlebuffer).Replace("-", "").ToString();
                                // The body is copied out first, so parsing consumes only
                                // lhandlebuffer, and backcopy keeps the length the test below
                                // relies on.
                                lresparr = ParsePriceqryData(lhandlebuffer, out lreqkey, lidatalen, lAppheaderst.m_SendingDate,out lconsumedlen);
                                Log4FenbeNor.LogHexDumpData(debugstr, "INTP");
                                Array.Resize(ref lhandlebuffer, 0);

                                // The parser always appends one record line, so a count above 1
                                // means at least one trade line was produced; bodies without
                                // trades are not delivered. A null result from a failed parse
                                // throws here and ends the batch through the outer catch.
                                if (lresparr.Count > 1)
                                {
                                    ResponseUI(lresparr, lreqkey, lrespcode);
                                }
                                else
                                {
                                    lresparr = null;
                                }

                                // After the header strip, backcopy holds this message's body plus
                                // everything after it, so equal lengths mean this was the last
                                // message.
                                if (backcopy.Length == lidatalen)
                                {
                                    lrecieveflag = false;
                                }
                                else
                                {
                                    Array.Clear(backcopy, 0, backcopy.Length);
                                    // For example, a 300-byte buffer whose first message has
                                    // m_MsgLength 120 moves lnextdata to 120 and leaves a 180-byte
                                    // backcopy taken from receivedCopy at offset 120.
                                    lnextdata = lnextdata + lAppheaderst.m_MsgLength;
                                    Array.Resize(ref backcopy, receivedbytes.Length - lnextdata);
                                    Array.Copy(receivedCopy, lnextdata, backcopy, 0, backcopy.Length);
                                    Log4FenbeNor.LogInformation("next buffer len" + backcopy.Length);
                                }
                                
                                
                            }
                            else
                            {
                                lrecieveflag = false;
                            }
                        }
                        Array.Resize(ref receivedCopy, 0);
                    }
                }

            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError("ObjQueue_PropertyChanged in Streamhandler" + ex.Message);
            }
        }
        /// <summary>
        /// Runs after a disconnect. It drops the old sender and context so ConnectStreaming opens a
        /// new connection, then resends each stored request that has a callback. If reconnecting
        /// fails, -1000 is reported through ResponseUI with the key "ALL".
        /// </summary>
        public static void ReSubscribe()
        {
            Boolean isConnected = false;
            mCPsender = null;
            WebInteractiveContext = null;
            isConnected = ConnectStreaming();
            if (isConnected)
            {
                ClientStreamCallback lclientdelegate = null;
                Log4FenbeNor.LogInformation("Streaming Re-connected");
                // Calling SendStreamRequest while enumerating SubcribeList works because each
                // stored request rebuilds the same, already present key, so the ADD branch changes
                // neither dictionary.
                foreach (string ckey in SubcribeList.Keys)
                {
                   
                    if (SubcribeList.ContainsKey(ckey))
                    {
                        string lrequest = SubcribeList[ckey];
                        if (Delegateinfo.ContainsKey(ckey))
                        {
                            lclientdelegate = Delegateinfo[ckey];
                            SendStreamRequest(lrequest, lclientdelegate,"PRICQRYP");
                        }
                    }
                }
            }
            else
            {
                Log4FenbeNor.LogError("Streaming Reconnect Failed -- in streamhandler");
                ArrayList liArraylist = null;
                string lsreqType = "ALL";
                ResponseUI(liArraylist, lsreqType, -1000);
            }
        }
        

        public static  int lrespcouunt = 0;
        /// <summary>
        /// Delivers a result list to callbacks, with validresp true only when respcode is 0. The
        /// key "ALL" invokes just the first subscription, in SubcribeList order, that has a
        /// non-null callback. Any other key invokes its own callback if one is registered.
        /// Exceptions, including those thrown inside a callback, are logged.
        /// </summary>
        public static void ResponseUI(ArrayList piArrayList,string reqKey,int respcode)
        {
            Boolean validrespflag = false;
            if (respcode == 0)
            {
                validrespflag = true;
            }

            Object lobj = piArrayList;
            try
            {
                ClientStreamCallback lclientdelegate = null;
                if (reqKey == "ALL")
                {
                    foreach (string ckey in SubcribeList.Keys)
                    {
                        lclientdelegate = Delegateinfo[ckey];
                        if (lclientdelegate != null)
                        {
                            lclientdelegate.Invoke(lobj, respcode, ckey, validrespflag,1);
                            break;
                        }
                        
                    }
                }
                else
                {
                   
                    if (Delegateinfo.ContainsKey(reqKey))
                    {

                        lclientdelegate = Delegateinfo[reqKey];
                        if (lclientdelegate != null)
                        {
                            lclientdelegate.Invoke(lobj, respcode, reqKey, validrespflag,1);
                        }
                               
                        
                    }
                    
                }
              
              
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


       
        #region responsembedcode

       
        /// <summary>
        /// Static scratch structs reused by every ParsePriceqryData call. Each read overwrites
        /// them, and most are used only for their marshalled size.
        /// </summary>
        public static priceqryResp lpriceqryResp = new priceqryResp();
        public static priceqryRespRec lpriceqryRespRec = new priceqryRespRec();
        public static FragmentType lFragmentType = new FragmentType();
        public static bidnoofstruct lbidnoofstruct = new bidnoofstruct();
        public static BidData lbidoffdata = new BidData();
        public static OfferData lOfferData = new OfferData();
        public static TradeData lTradeData = new TradeData();
        public static Tradevolume lTradevolume = new Tradevolume();
        public static Highprice lHighprice = new Highprice();
        public static Lowprice lLowprice = new Lowprice();
        public static OpenPrice lOpenPrice = new OpenPrice();
        public static ClosePrice lClosePrice = new ClosePrice();
        public static TVWAP lTVWAP = new TVWAP();
        public static IndexFragment lIndexFragment = new IndexFragment();
        public static Indexstat lIndexstat = new Indexstat();
        public static Openint lOpenint = new Openint();
        public static Week52 lWeek52 = new Week52();
        public static Circut lCircut = new Circut();
        public static TEverOpenInt lTEverOpenInt = new TEverOpenInt();
        public static DayTrade lDayTrade = new DayTrade();
        /// <summary>
        /// Parses one response body into an ArrayList of strings: one line per trade fragment, then
        /// a final "exchange,product,symbol,lastTransTime" line from the last stock record read.
        /// pikey is set to that record's exchange + product + symbol, matching the key
        /// SendStreamRequest stores. Bid and offer depth and all other fragment kinds are skipped
        /// by size, not read. Any exception returns null.
        /// </summary>
        public static ArrayList ParsePriceqryData(Byte[] pimsgrecirve, out string pikey
            , Int32 apphmsglen,int piapphdate, out int loutlen)
        {
            ArrayList albbdislist = new ArrayList();
            object lsturcobj = lpriceqryResp;
            int lbytesconsumed;
            int lstructsize = 0;
            pikey = null;
            int lismarketdepth = 0;
            int bidofferdata = 0;
            int lbufferlen = 0;
            int lmaxbidsize = 0;
            int lbidsize = 0;
            loutlen = 0;
            try
            {
                ByteArrayToStructure_tickobj(ref pimsgrecirve, ref lsturcobj, out lbytesconsumed);
                lpriceqryResp = (priceqryResp)lsturcobj;
                // Only numeric fields are byte-swapped; the fixed-width text fields are used as
                // read.
                lpriceqryResp.NoofStocks = IPAddress.HostToNetworkOrder(lpriceqryResp.NoofStocks);
                for (int looprec = 0; looprec < lpriceqryResp.NoofStocks; looprec++)
                {
                    lsturcobj = lpriceqryRespRec;
                    ByteArrayToStructure_tickobj(ref pimsgrecirve, ref lsturcobj, out lbytesconsumed);
                    lpriceqryRespRec = (priceqryRespRec)lsturcobj;
                    lpriceqryRespRec.TickCount = IPAddress.HostToNetworkOrder(lpriceqryRespRec.TickCount);
                    lpriceqryRespRec.CurrentTime = IPAddress.HostToNetworkOrder(lpriceqryRespRec.CurrentTime);
                    lpriceqryRespRec.MarketDate = IPAddress.HostToNetworkOrder(lpriceqryRespRec.MarketDate);
                    lpriceqryRespRec.LastTransTime = IPAddress.HostToNetworkOrder(lpriceqryRespRec.LastTransTime);
                    lpriceqryRespRec.NoFragments = IPAddress.HostToNetworkOrder(lpriceqryRespRec.NoFragments);
                    pikey = lpriceqryRespRec.ExDestination + lpriceqryRespRec.Product + lpriceqryRespRec.Symbol;
                    // Buffer length after this stock record. It stays fixed for all of this
                    // stock's fragments and is one bound in the continue test below.
                    lbufferlen = pimsgrecirve.Length;
                    for (int looprec1 = 0; looprec1 < lpriceqryRespRec.NoFragments; looprec1++)
                    {
                        lismarketdepth = 0;
                        bidofferdata = 0;
                        lsturcobj = lFragmentType;
                        ByteArrayToStructure_tickobj(ref pimsgrecirve, ref lsturcobj, out lbytesconsumed);
                        lFragmentType = (FragmentType)lsturcobj;
                        // A zero tag byte marks market depth: nothing is skipped, and the tally
                        // grows by one.
                        if (lFragmentType.MDEntryType == 0)
                        {
                            lismarketdepth = 1;
                            lstructsize++;
                        }
                        else if (lFragmentType.MDEntryType == '0')// Bid data
                        {
                            lsturcobj = lbidnoofstruct;
                            ByteArrayToStructure_tickobj(ref pimsgrecirve, ref lsturcobj, out lbytesconsumed);
                            lbidnoofstruct = (bidnoofstruct)lsturcobj;
                            lbidnoofstruct.NofBid = IPAddress.HostToNetworkOrder(lbidnoofstruct.NofBid);
                            // Bid levels are skipped as one block of NofBid times the BidData
                            // size; for example, 3 levels × 10 bytes = 30 bytes.
                            bidofferdata = lbidnoofstruct.NofBid * Marshal.SizeOf(lbidoffdata);
                            // The tally adds one for the tag plus NofBid times
                            // Marshal.SizeOf(lsturcobj), which here is the two-byte count struct.
                            lstructsize = lstructsize + 1 + (lbidnoofstruct.NofBid * Marshal.SizeOf(lsturcobj));

                        }
                        else if (lFragmentType.MDEntryType == '1')
                        {

                            lsturcobj = lbidnoofstruct;
                            ByteArrayToStructure_tickobj(ref pimsgrecirve, ref lsturcobj, out lbytesconsumed);
                            lbidnoofstruct = (bidnoofstruct)lsturcobj;
                            lbidsize = IPAddress.HostToNetworkOrder(lbidnoofstruct.NofBid);
                            bidofferdata = lbidsize * Marshal.SizeOf(lbidoffdata);
                            lstructsize = lstructsize + 1 + (lbidsize * Marshal.SizeOf(lsturcobj));
                            lmaxbidsize = lbidsize;
                            // More than five offer levels leave the fragment loop for this stock
                            // before the skip below runs.
                            if (lmaxbidsize > 5)
                            {
                                break;
                            }
                        }
                        else if (lFragmentType.MDEntryType == '2')
                        {
                            lsturcobj = lTradeData;
                            ByteArrayToStructure_tickobj(ref pimsgrecirve, ref lsturcobj, out lbytesconsumed);
                            lTradeData = (TradeData)lsturcobj;
                            lTradeData.TradePrice = IPAddress.HostToNetworkOrder(lTradeData.TradePrice);
                            lTradeData.TradeQty = IPAddress.HostToNetworkOrder(lTradeData.TradeQty);
                            lTradeData.TradeTime = IPAddress.HostToNetworkOrder(lTradeData.TradeTime);
                            lTradeData.NetChangeValue = IPAddress.HostToNetworkOrder(lTradeData.NetChangeValue);
                            lTradeData.NetChangePercentage = IPAddress.HostToNetworkOrder(lTradeData.NetChangePercentage);
                            string lkeystr = "0";
                            string lkeystr1 = "0";
                            string lkeystr2 = "0";
                            string lkeystr3 = "0";
                            string lkeystr4 = "0";
                            string lkeystr5 = "0";
                            
                            // The date in a trade line comes from the local clock as yyyyMMdd,
                            // with month and day padded to two digits, not from the message
                            // header.
                            string lnsecurdate =  System.DateTime.Today.Year.ToString();
                            string lntick =  System.DateTime.Today.Month.ToString();
                            string lnhighprice =  System.DateTime.Today.Day.ToString();
                            if(lntick.Length < 2)
                            {
                                lntick = "0" + lntick;
                            }
                            if(lnhighprice.Length < 2)
                            {
                                lnhighprice = "0" + lnhighprice;
                            }
                            string lBPDate = lnsecurdate + lntick + lnhighprice;
                            // For example, price 12345 and time 93000 give
                            // "<yyyyMMdd>,93000,0,0,0,12345,0,0,0"; every other column is a
                            // constant zero.
                            string ldatastr1 = lkeystr + "," + lkeystr1 + "," + lkeystr2 + "," + lTradeData.TradePrice.ToString() + "," + lkeystr5 +
                                "," + lkeystr4 + "," + lkeystr3;
                            string ldatastr2 = lBPDate + "," + lTradeData.TradeTime.ToString() + "," + ldatastr1;
                                                        
                            albbdislist.Add(ldatastr2);
                            // TradeData was already consumed by the read above, so no further
                            // bytes are skipped.
                            bidofferdata = 0;
                            lstructsize = lstructsize + Marshal.SizeOf(lTradeData);
                            lstructsize = lstructsize + 1;
                        }
                        else if (lFragmentType.MDEntryType == '3')
                        {
                            // From here on, each tag's body is skipped by the size of its matching
                            // struct, and only one is added to the tally for the tag.
                            bidofferdata = Marshal.SizeOf(lIndexFragment);
                            lstructsize = lstructsize + 1;
                        }
                        else if (lFragmentType.MDEntryType == '4')
                        {
                            bidofferdata = Marshal.SizeOf(lOpenPrice);
                            lstructsize = lstructsize + 1;
                        }
                        else if (lFragmentType.MDEntryType == '5')
                        {
                            bidofferdata = Marshal.SizeOf(lClosePrice);
                            lstructsize = lstructsize + 1;
                        }
                        else if (lFragmentType.MDEntryType == '6')
                        {
                            bidofferdata = Marshal.SizeOf(lTEverOpenInt);
                            lstructsize = lstructsize + 1;
                        }

                        else if (lFragmentType.MDEntryType == '7')
                        {
                            bidofferdata = Marshal.SizeOf(lHighprice);
                            lstructsize = lstructsize + 1;
                        }

                        else if (lFragmentType.MDEntryType == '8')
                        {
                            bidofferdata = Marshal.SizeOf(lLowprice);
                            lstructsize = lstructsize + 1;
                        }
                        else if (lFragmentType.MDEntryType == '9')
                        {
                            bidofferdata = Marshal.SizeOf(lTVWAP);
                            lstructsize = lstructsize + 1;
                        }
                        else if (lFragmentType.MDEntryType == 'C')
                        {
                            bidofferdata = Marshal.SizeOf(lOpenint);
                            lstructsize = lstructsize + 1;
                        }
                        else if (lFragmentType.MDEntryType == 'B')
                        {
                            bidofferdata = Marshal.SizeOf(lTradevolume);
                            lstructsize = lstructsize + 1;
                        }
                        else if (lFragmentType.MDEntryType == 'D')
                        {
                            bidofferdata = Marshal.SizeOf(lIndexstat);
                            lstructsize = lstructsize + 1;
                        }
                        else if (lFragmentType.MDEntryType == 'E')
                        {
                            bidofferdata = Marshal.SizeOf(lCircut);
                            lstructsize = lstructsize + 1;
                        }
                        else if (lFragmentType.MDEntryType == 'F')
                        {
                            bidofferdata = Marshal.SizeOf(lWeek52);
                            lstructsize = lstructsize + 1;
                        }
                        else if (lFragmentType.MDEntryType == 'A')
                        {
                            bidofferdata = Marshal.SizeOf(lLowprice);
                            lstructsize = lstructsize + 1;
                        }
                        else if (lFragmentType.MDEntryType == 'G')
                        {
                            bidofferdata = Marshal.SizeOf(lDayTrade);
                            lstructsize = lstructsize + 1;
                        }
                        else if (lFragmentType.MDEntryType == 'H')
                        {
                            bidofferdata = Marshal.SizeOf(lLowprice);
                            lstructsize = lstructsize + 1;
                        }
                        else
                        {
                            // An unknown tag skips no bytes but still adds one to the tally.
                            lismarketdepth = 1;
                            bidofferdata = 1;
                        }
                        if (lismarketdepth == 0)
                        {
                            MovesByte(ref pimsgrecirve, bidofferdata);
                        }
                        lstructsize = lstructsize + bidofferdata;
                        loutlen = lstructsize;
                        // Another fragment is read only while the tally stays below both the
                        // buffer length after the stock record and the message length passed in;
                        // otherwise the next stock, if any, is read. lstructsize is not reset
                        // between stocks.
                        if (lbufferlen > (lstructsize) && apphmsglen > (lstructsize))
                        {
                            continue;
                        }
                        break;
                    }
                }
                string lrecbreak = lpriceqryRespRec.ExDestination + "," + lpriceqryRespRec.Product + "," +
                    lpriceqryRespRec.Symbol + "," + lpriceqryRespRec.LastTransTime;
                albbdislist.Add(lrecbreak);

                return albbdislist;

            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogInformation("exception in Priceqry objectise " + ex.Message );
                albbdislist = null;
                return albbdislist;
            }
        }
        /// <summary>
        /// Drops the first pilen bytes of bytearray by replacing it with a new, shorter array
        /// holding the rest; for example, skipping 4 bytes of a 20-byte buffer leaves 16. A pilen
        /// larger than the array throws inside the try, and the error is logged with a hex dump.
        /// </summary>
        public static void MovesByte(ref byte[] bytearray, int pilen)
        {
            try
            {
                byte[] tempbytesarr = new byte[bytearray.Length];
                Array.Copy(bytearray, tempbytesarr, bytearray.Length);
                Array.Clear(bytearray, 0, bytearray.Length);
                Array.Resize(ref bytearray, tempbytesarr.Length - pilen);
                Array.Clear(bytearray, 0, bytearray.Length);
                Array.Copy(tempbytesarr, pilen, bytearray, 0, (tempbytesarr.Length - pilen));
                Array.Resize(ref tempbytesarr, 0);
              
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError("in Reading MovesByte" + ex.Message);
                string debugstr = BitConverter.ToString(bytearray).Replace("-", "").ToString();
                Log4FenbeNor.LogHexDumpData(debugstr, "INTP");
            }
        }
        #endregion responsembedcode
        #endregion GETPRICEQUERYFEEDBACK


        private static ClientPlug.Context m_WebInteractiveContext = null;
        /// <summary>
        /// Connection context shared by sending and reconnecting; null makes the next
        /// ConnectStreaming call open a new connection.
        /// </summary>
        public static ClientPlug.Context WebInteractiveContext
        {
            get { return m_WebInteractiveContext; }
            set { m_WebInteractiveContext = value; }
        }
        public static Dictionary<string, string> ReqURLMap;
        public static Dictionary<string, string> ReqResptypeMap;
        /// <summary>
        /// Callback per subscription key, added and removed together with SubcribeList by
        /// SendStreamRequest and read by ResponseUI.
        /// </summary>
        public static Dictionary<string, ClientStreamCallback> Delegateinfo;
        /// <summary>
        /// Request text per subscription key; ReSubscribe resends these after a reconnect.
        /// </summary>
        public static Dictionary<string, string> SubcribeList;


    }
}
