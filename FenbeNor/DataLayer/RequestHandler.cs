/*
 * Static request/response dispatcher over a ClientPlug connection that sends one HTTP-style
 * request at a time and delivers each reply to a caller-supplied callback. initHandler copies host
 * and proxy settings from MTASHConfiguration, builds request-type maps from requesturl.xml and
 * creates the queue on which the connection posts received data. MTASRequest appends session
 * parameters, records the request type and callback in shared static fields, connects when needed
 * and sends, with ReqCount marking a request in flight. ObjQueue_PropertyChanged pops each reply,
 * strips its headers with the ByteArrayTo methods, decompresses and unpacks it, and RespToUI
 * invokes the callback registered for mReqType. Because all state is static and shared,
 * initHandler must succeed before MTASRequest is used.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.ComponentModel;
using System.Collections;
using System.Data;
using FenbeNor.Utilities;
using FenbeNor.ClientPlug;
using FenbeNor.CacheManager;
using FenbeNor.ThreadSafeQueue;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Strategies;


namespace FenbeNor.DataLayer
{
    /// <summary>
    /// Every member is static, so all callers share one connection, one queue and one outstanding
    /// request.
    /// </summary>
    public class RequestHandler
    {
        #region VariableDeclaration

        public static System.Windows.Forms.Timer ObjTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Receives ClientPlugHeader items from the connection; created by initHandler, passed by
        /// ref to Connect and set to null by UnSbscribeHandler.
        /// </summary>
        public static ThreadSafeQueue.ThreadSafeQueue InteractiveObjQueue = null;
        /// <summary>
        /// One connector instance used for every connect and disconnect, so a new context always
        /// replaces the previous one.
        /// </summary>
        public static ClientPlug.ClientPlug m_ServerPlug = new ClientPlug.ClientPlug();
        public static Sender mCPsender = null;
        /// <summary>
        /// Set true whenever a queue event arrives and false on connection failures and
        /// disconnects, so it reflects the last event seen.
        /// </summary>
        public static bool ConectStatus = false;
        /// <summary>
        /// Replaced with a new empty list on every initHandler call, including the failure paths,
        /// because the assignment sits in the finally block.
        /// </summary>
        public static List<RequestProcess> RequestQueue = new List<RequestProcess>();
        private static Context m_InteractiveContext = null;
        private static Context m_WebInteractiveContext = null;
        /// <summary>
        /// Bound of the connect loop in TryEstablishContext; with a value of 1 a single connect
        /// attempt is made per call.
        /// </summary>
        private const int RETRYCOUNT = 1;
        
        /// <summary>
        /// mhostip through mSSLtype are copies of MTASHConfiguration values taken by initHandler;
        /// an empty mhostip makes MTASRequest refuse to send.
        /// </summary>
        public static string mhostip;
        public static int mhostport;
        public static string mProxyip;
        public static int mProxyport;
        public static string musercode;
        public static string msessioncontext;
        public static bool mproxytype;
        public static bool mSSLtype;
        /// <summary>
        /// Zero means no request is outstanding; MTASRequest raises it to 1 before sending, and a
        /// successful reply or most RespToUI calls set it back to zero.
        /// </summary>
        public static int ReqCount = 0;
        /// <summary>
        /// RespToUI passes datalen 0 on its normal path, the current mReqType as reqtype, and the
        /// response type or an error code such as 200, 202, -1000 or -5000 as piDataType.
        /// </summary>
        public delegate void ClientCallback(object data, short datalen, string reqtype, bool validresp, int piDataType);
        public static ClientCallback mClientCallback;
        /// <summary>
        /// Request type of the outstanding request; replies carry no type this code reads, so
        /// incoming data is interpreted and routed by this value.
        /// </summary>
        public static string mReqType = String.Empty;
        /// <summary>
        /// The caller's parameter string before session values were appended; passed to
        /// MTASBusiness.UnpackData with the reply.
        /// </summary>
        public static string mClientURL = null;
        /// <summary>
        /// ReqURLMap and ReqResptypeMap are keyed by request type and filled by LoadDictonary;
        /// Delegateinfo starts empty there and is filled by MTASRequest.
        /// </summary>
        public static Dictionary<string, string> ReqURLMap;
        public static Dictionary<string, string> ReqResptypeMap;
        public static Dictionary<string, ClientCallback> Delegateinfo;


        #endregion

        #region Properties

        /// <summary>
        /// This property provides a global connection state
        /// </summary>
        public static Context InteractiveContext
        {
            get
            {
                return m_InteractiveContext;
            }
            set
            {
                m_InteractiveContext = value;
            }
        }

        public static Context WebInteractiveContext
        {
            get
            {
                return m_WebInteractiveContext;
            }
            set
            {
                m_WebInteractiveContext = value;
            }
        }

        #endregion

        #region Event, Delegate, deligates Callbacks

        /// <summary>
        /// This method initialises the configuration, the request dictionary and the response queue
        /// </summary>
        /// <param name="piusercode">Usercode</param>
        /// <param name="pisession">Session context</param>
        /// <param name="HttpParams">Optional connection parameters</param>
        /// <returns>Return true if initialisation succeeded</returns>
        public static bool initHandler(string piusercode, string pisession, string[] HttpParams = null)
        {
            // Settings are cleared before the configuration is read, so if UpdateConfig throws,
            // mhostip stays null and later MTASRequest calls are refused.
            mhostip = null;
            mhostport = 0;
            mProxyip = null;
            mProxyport = 0;
            ReqCount = 0;
            mproxytype = false;
            mSSLtype = false;
            mReqType = String.Empty;
            bool isLoaded = false;


            try
            {
                // All connection values come from MTASHConfiguration after this update; the fields
                // below only mirror them.
                MTASHConfiguration.UpdateConfig(piusercode, pisession, HttpParams);
                mhostip = MTASHConfiguration.mhostip;
                mhostport = MTASHConfiguration.mhostport;
                mproxytype = MTASHConfiguration.mproxytype;
                mProxyip = MTASHConfiguration.mProxyip;
                mProxyport = MTASHConfiguration.mProxyport;
                mSSLtype = MTASHConfiguration.mSSLtype;

                Log4FenbeNor.InitializeLogs("11111");
                
                // LoadDictonary recreates all three maps, so callbacks registered before a
                // repeated initHandler call are dropped.
                isLoaded = LoadDictonary();

                if (!isLoaded)
                {
                    Log4FenbeNor.LogError("Error in Loading the Dictionary");

                    return false;
                }

                // Replies are read only through this subscription; without it, data pushed by the
                // connection would sit in the queue unread.
                InteractiveObjQueue = new ThreadSafeQueue.ThreadSafeQueue();
                InteractiveObjQueue.PropertyChanged += new PropertyChangedEventHandler(ObjQueue_PropertyChanged);

                
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("Error in connect: " + ex.Message);
                return false;
            }
            finally
            {
                RequestQueue = new List<RequestProcess>();
            }


            return true;

        }




        /// <summary>
        /// This method is a handler to UnSubscribe Handler on Dispose Event  
        /// </summary>
        /// <returns>Return true if successfully completed</returns>
        public static bool UnSbscribeHandler()
        {
            bool returnvalue = false;
            try
            {
                if (InteractiveObjQueue != null)
                {
                    // Removing a newly created delegate works because delegates compare equal when
                    // they share target and method, and a static method has no target.
                    InteractiveObjQueue.PropertyChanged -= new PropertyChangedEventHandler(ObjQueue_PropertyChanged);
                }
                InteractiveObjQueue = null;

                // Disconnect needs the context's Sender, so it runs before the context is cleared.
                if (m_ServerPlug != null && InteractiveContext != null)
                {
                    m_ServerPlug.DisConnect(InteractiveContext.Sender, false);
                }
                InteractiveContext = null;

                ConectStatus = false;

                returnvalue = true;

            }
            catch (Exception ex)
            {
                returnvalue = false;
                Log4FenbeNor.LogError("Error in UnSbscribeHandler: " + ex.ToString());
            }

            return returnvalue;
        }

        /// <summary>
        /// This method is a handler to DisConnectHandler 
        /// </summary>
        /// <returns>Return true if successfully completed</returns>
        public static bool DisConnectHandler()
        {
            bool returnvalue = false;
            try
            {
                // Unlike UnSbscribeHandler, this keeps the context and the queue; MTASRequest then
                // sees a disconnected socket and reconnects through TryEstablishContext.
                if (m_ServerPlug != null && InteractiveContext != null)
                {
                    m_ServerPlug.DisConnect(InteractiveContext.Sender, false);
                }

                ConectStatus = false;

                returnvalue = true;

            }
            catch (Exception ex)
            {
                returnvalue = false;
                Log4FenbeNor.LogError("Error in DisConnectHandler: " + ex.ToString());
            }

            return returnvalue;
        }


        /// <summary>
        /// This method is a handler to destory DataLayer class on Dispose Event
        /// </summary>
        /// <returns>Return true if successfully completed</returns>
        public static bool UnloadMTASHandler()
        {
            Dispose();
            return true;
        }

        /// <summary>
        /// This method is a handler to destory DataLayer class on Dispose Event
        /// </summary>
        public static void Dispose()
        {
            // Environment.Exit ends the whole process with exit code 0, so nothing after this call
            // in any caller runs.
            Environment.Exit(0);
        }


        /// <summary>
        /// This method is to load the Request in the dictionary
        /// </summary>
        public static bool LoadDictonary()
        {
            try
            {
                DataSet ds1 = new DataSet("DS");
                // The relative path is resolved against the process's current working directory.
                ds1.ReadXml("requesturl.xml");

                ArrayList Reqst = new ArrayList();
                ArrayList arlst = new ArrayList();
                ArrayList arObj = new ArrayList();

                int i = 0;
                // Only the first column of each row is read from the REQTYPE, URL and OBJTYPE
                // tables.
                for (i = 0; i < ds1.Tables["REQTYPE"].Rows.Count; i++)
                {
                    Reqst.Add(ds1.Tables["REQTYPE"].Rows[i][0].ToString());
                   
                }
                for (i = 0; i < ds1.Tables["URL"].Rows.Count; i++)
                {
                    arlst.Add(ds1.Tables["URL"].Rows[i][0].ToString());
                }
                for (int j = 0; j < ds1.Tables["OBJTYPE"].Rows.Count; j++)
                {
                    arObj.Add(ds1.Tables["OBJTYPE"].Rows[j][0].ToString());
                }

                // The maps are assigned before they are filled, so a failure in the loop below
                // leaves them partly filled while the method returns false.
                ReqURLMap = new Dictionary<string, string>();
                ReqResptypeMap = new Dictionary<string, string>();
                Delegateinfo = new Dictionary<string, ClientCallback>();

                // Rows are paired by position: if the third REQTYPE row is a given type, the third
                // URL and OBJTYPE rows become its URL and response type. Too few URL or OBJTYPE
                // rows, or a repeated request type, throws and is caught below.
                for (i = 0; i < Reqst.Count; i++)
                {
                    ReqURLMap.Add(Reqst[i].ToString(), arlst[i].ToString());
                    ReqResptypeMap.Add(Reqst[i].ToString(), arObj[i].ToString());
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("Error Response :" + ex.Message);
                return false;
            }

            return true;

        }


        /// <summary>
        /// This method is a callback for reading the data coming from Server through Queue
        /// </summary>
        public static void ObjQueue_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            try
            {
               string hexdata;
                string resptype = null;
                ArrayList respobjlist = null;
                byte[] compressedarr, uncompdata, unencryptdata;
                // The buffer allocated here is discarded when an item is popped below.
                ClientPlugHeader receivedAll = new ClientPlugHeader(32767);
                MidHeader mw = new MidHeader();
                // These arrays are replaced by the header parsers; they only guarantee non-null
                // fields if parsing fails partway.
                mw.m_VersionNo = new char[4];
                mw.Msgtype = new char[2];
                Appheader app = new Appheader();
                app.AppMsgType = new char[8];
                app.APIVersion = new char[4];
                app.SessionContext = new char[18];
                app.SenderLocationID = new char[6];
                app.SenderSubID = new char[20];
                app.OnBehalfOfSubID = new char[20];
                ClientCallback RespDel = null;
                // Set true on every event, then set back to false in the connection-failure
                // branches below.
                ConectStatus = true;

                // Other property names are ignored, and each event pops exactly one item.
                if (e.PropertyName == "ObjectAdded")
                {
                    receivedAll = (ClientPlugHeader)((ThreadSafeQueue.ThreadSafeQueue)sender).Pop();
                    
                    
                        // A failed connection clears the business list and logs, but no callback
                        // is invoked and ReqCount is left unchanged.
                        if (receivedAll.ResponseCode == SocketState.ConnectionFailed)
                        {
                            MTASBusiness.lList.Clear();
                            Log4FenbeNor.LogInformation("MTAS Handler: Connection to the Host Failed");
                            sender = null;

                            ConectStatus = false;
                        }
                        else if (receivedAll.ResponseCode == SocketState.ConnectionNA)
                        {
                            MTASBusiness.lList.Clear();
                            Log4FenbeNor.LogInformation("MTAS Handler: Try to Connection Host Failed, Error code: 202");
                            sender = null;

                            ConectStatus = false;

                            respobjlist = null;
                            RespToUI(respobjlist, 202, mReqType);
                        }
                        else if ((int)receivedAll.ResponseCode == -201)
                        {
                            MTASBusiness.lList.Clear();
                            Log4FenbeNor.LogInformation("MTAS Handler: Socket Disconnected Failed, Error code: -1000");
                            sender = null;
                            respobjlist = null;
                            RespToUI(respobjlist, -1000, mReqType);
                        }
                        else if (receivedAll.ResponseCode == SocketState.SocketClosed)
                        {
                            MTASBusiness.lList.Clear();
                            Log4FenbeNor.LogInformation("MTAS Handler: Socket Disconnected, Error code: -5000");
                            MTASBusiness.lList = new ArrayList();
                            GC.Collect();
                            sender = null;
                            respobjlist = null;
                            byte[] responsedta = null;
                            RespToUI(responsedta, -5000, mReqType);
                        }
                        else if (receivedAll.ResponseCode == SocketState.ConnectionSuccess)
                        {
                            Log4FenbeNor.LogInformation("MTASHandlerClass MessageType is: [" + mReqType + "] Size : " + receivedAll.MessageLength);
                            
                            hexdata = BitConverter.ToString(receivedAll.MessageBuff).Replace("-", "").ToString();
                            Log4FenbeNor.LogHexDumpData(hexdata);
                            
                            byte[] RecievedData = receivedAll.MessageBuff;

                            // The reply arrived, so the single-request slot is freed before it is
                            // decoded.
                            ReqCount = 0;
                            // If mReqType has no entry, resptype stays null and the reply takes
                            // the non-binary branch below.
                            if ((ReqResptypeMap.ContainsKey(mReqType) == true))
                                resptype = ReqResptypeMap[mReqType];

                            // A binary reply is a 12-byte middleware header, then an 82-byte
                            // application header, then a body that may be compressed.
                            if (resptype == "BINARY")
                            {
                                RecievedData = receivedAll.MessageBuff;
                                byte[] copyData = new byte[RecievedData.Length];
                                compressedarr = new byte[copyData.Length];
                                hexdata = BitConverter.ToString(RecievedData).Replace("-", "").ToString();
                                // Strips the middleware header in place; for a 200-byte reply
                                // RecievedData becomes 188 bytes.
                                ByteArrayToMWClass(ref RecievedData, ref mw);
                                copyData = RecievedData;
                                // Strips the application header; continuing the example, 188 bytes
                                // become a 106-byte body.
                                ByteArrayToAppHeaderClass(ref copyData, ref app);
                                compressedarr = copyData;
                                hexdata = BitConverter.ToString(compressedarr).Replace("-", "").ToString();
                                // A non-zero response code in the application header ends
                                // processing: the connection is closed and the code itself is
                                // passed to the callback instead of data.
                                if (app.m_ResponseCode != 0)
                                {
                                    DisConnectHandler();
                                    MTASBusiness.lList.Clear();
                                    respobjlist = null;
                                    RespToUI(respobjlist, app.m_ResponseCode, mReqType);
                                    return;
                                }

                                CompressionStramLib compress = new CompressionStramLib();
                                // A Filler of 'Y' in the middleware header marks a compressed
                                // body; buildurl always asks for compression with isCompressed=Y.
                                if (mw.Filler == 'Y')
                                {
                                    hexdata = BitConverter.ToString(compressedarr).Replace("-", "").ToString();
                                    Log4FenbeNor.LogHexDumpData(hexdata);
                                    compress.DecompressData(compressedarr, out uncompdata);
                                }
                                else
                                {
                                    uncompdata = compressedarr;
                                }

                                hexdata = BitConverter.ToString(uncompdata).Replace("-", "").ToString();
                                Log4FenbeNor.LogHexDumpData(hexdata);
  
                                // Throws KeyNotFoundException if the callback was removed, for
                                // example by DisposeDelegate; the outer catch then logs it and no
                                // callback runs.
                                RespDel = Delegateinfo[mReqType];

                                string Apptype = new String(app.AppMsgType).TrimNonAscii();

                                // The payoff, strategy finder and option chain types are decoded
                                // by their own classes after disconnecting; if UnPackData returns
                                // false, no callback is invoked.
                                if (Apptype == GatewayControlMessages.MSG_PAYOFFPUT || Apptype == GatewayControlMessages.MSG_PAYOFFGET)
                                {
                                    DisConnectHandler();
                                    StrategyPayoffDetails objStrategy = new StrategyPayoffDetails();
                                    if (objStrategy.UnPackData(ref uncompdata))
                                    {
                                        RespToUI(objStrategy, (int)ResponseTypes.CommonResponse, mReqType);
                                    }
                                }
                                else if (Apptype == GatewayControlMessages.MSG_STRATEGYFINDERPUT || Apptype == GatewayControlMessages.MSG_STRATEGYFINDERGET)
                                {
                                    DisConnectHandler();
                                    StrategyFinderResponse objStrategy = new StrategyFinderResponse();
                                    if (objStrategy.UnPackData(ref uncompdata))
                                    {
                                        RespToUI(objStrategy, (int)ResponseTypes.CommonResponse, mReqType);
                                    }
                                }
                                else if (Apptype == GatewayControlMessages.MSG_PAYOFFOPTIONCHAINPUT || Apptype == GatewayControlMessages.MSG_PAYOFFOPTIONCHAINGET)
                                {
                                    DisConnectHandler();
                                    PayoffOptionChainDetails objStrategy = new PayoffOptionChainDetails();
                                    if (objStrategy.UnPackData(ref uncompdata))
                                    {
                                        RespToUI(objStrategy, (int)ResponseTypes.CommonResponse, mReqType);
                                    }
                                }
                                else
                                {
                                    // Other message types are decoded by MTASBusiness, which also
                                    // receives the callback; a null result means RespToUI is not
                                    // called here.
                                    respobjlist = MTASBusiness.UnpackData(uncompdata, 0, mReqType, true, mClientURL, RespDel);
                                    if (respobjlist != null)
                                    {
                                        RespToUI(respobjlist, (int)ResponseTypes.CommonResponse, mReqType);
                                        // The list is cleared after the callback returns, so a
                                        // callback that keeps the reference later sees it empty.
                                        respobjlist.Clear();
                                        MTASBusiness.lList.Clear();
                                        respobjlist = null;
                                    }
                                }
                            }
                            else
                            {
                                // Non-binary replies are passed through raw with data type 0,
                                // which makes RespToUI unregister the callback afterwards.
                                DisConnectHandler();
                                System.Text.Encoding.UTF8.GetString(RecievedData, 0, receivedAll.MessageBuff.Length);
                                Log4FenbeNor.LogInformation("Message Length received in handler [" + receivedAll.MessageBuff.Length + "]");
                                RespToUI(RecievedData, 0, mReqType);
                                RecievedData = null;
                            }
                        }
                                      
                }
               
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("MTAS Handler: Error in Reading the data: " + ex.Message);
            }
        }

        #endregion

        #region Data CONVERSION

        /// <summary>
        /// Drops the first byte in place: a 5-byte array becomes 4 bytes holding the original bytes
        /// 1 to 4. For an empty array, Resize to -1 throws after the clear, so the caller keeps a
        /// zeroed array of the original length.
        /// </summary>
        public static void RemoveSessionByte(ref byte[] bytearray)
        {
            try
            {
                byte[] actualbytearray = new byte[bytearray.Length];
                System.Array.Copy(bytearray, actualbytearray, bytearray.Length);
                System.Array.Clear(bytearray, 0, bytearray.Length);    //remove messageheader part of bytearray
                System.Array.Resize(ref bytearray, actualbytearray.Length - 1);  //resize to the remaining message length
                System.Array.Copy(actualbytearray, 1, bytearray, 0, actualbytearray.Length - 1);
                System.Array.Resize(ref actualbytearray, 0);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("Error in Reading MWHeader: " + ex.Message);
            }
        }

        /// <summary>
        /// This method is to convert the MiddleWareHEader byte array to MiddleWareHeader class
        /// </summary>
        /// <param name="bytearray">Data to be converted to Class</param>
        /// <param name="piMiddleWareHeader">Header object to be filled</param>
        public static void ByteArrayToMWClass(ref byte[] bytearray, ref MidHeader piMiddleWareHeader)
        {
            
            try
            {
                byte[] actualbytearray = new byte[bytearray.Length];
                System.Array.Copy(bytearray, actualbytearray, bytearray.Length);  

                // Layout: bytes 0-3 version, 4-5 message type, 6-9 length, 10 notify flag, 11
                // filler.
                piMiddleWareHeader.m_VersionNo = System.Text.UTF8Encoding.UTF8.GetString(bytearray, 0, 4).ToCharArray();
                piMiddleWareHeader.Msgtype = System.Text.UTF8Encoding.UTF8.GetString(bytearray, 4, 2).ToCharArray();
                // HostToNetworkOrder reverses bytes on a little-endian host, which also converts
                // big-endian wire data to host order: bytes 00 00 01 00 give 256.
                piMiddleWareHeader.msglength = IPAddress.HostToNetworkOrder(BitConverter.ToInt32(bytearray, 6));
                piMiddleWareHeader.notififlag = (char)bytearray[10];
                piMiddleWareHeader.Filler = (char)bytearray[11];

                // The caller's array is replaced with a new one holding bytes 12 onward; if a read
                // above throws first, the array is left unchanged and the header may be only
                // partly filled.
                System.Array.Clear(bytearray, 0, bytearray.Length);    //remove messageheader part of bytearray
                System.Array.Resize(ref bytearray, actualbytearray.Length - 12);  //resize to the remaining message length
                System.Array.Copy(actualbytearray, 12, bytearray, 0, actualbytearray.Length - 12);
                System.Array.Resize(ref actualbytearray, 0);
            }
            catch (Exception ex)
            {
                 Log4FenbeNor.LogError("Error in Reading MWHeader" + ex.Message);
            }
           
        }

        /// <summary>
        /// This method is to convert the AppHEader byte array to AppHeader class
        /// </summary>
        /// <param name="bytearray">Data to be converted to Class</param>
        /// <param name="piAppHeader">Header object to be filled</param>
        /// <returns>Always null</returns>
        public static byte[] ByteArrayToAppHeaderClass(ref byte[] bytearray, ref Appheader piAppHeader)
        {
            byte[] remainingData = null;
            try
            {
                byte[] actualbytearray = new byte[bytearray.Length];
                System.Array.Copy(bytearray, actualbytearray, bytearray.Length);
                
                // read app header
                piAppHeader.AppMsgType = System.Text.UTF8Encoding.UTF8.GetString(bytearray, 0, 8).ToCharArray();
                piAppHeader.MsgLength = IPAddress.HostToNetworkOrder(BitConverter.ToInt32(bytearray, 8));
                piAppHeader.MaxBufferSize = IPAddress.HostToNetworkOrder(BitConverter.ToInt32(bytearray, 12));
                piAppHeader.APIVersion = System.Text.UTF8Encoding.UTF8.GetString(bytearray, 16, 4).ToCharArray();
                piAppHeader.SessionContext = System.Text.UTF8Encoding.UTF8.GetString(bytearray, 20, 18).ToCharArray();
                piAppHeader.SenderLocationID = System.Text.UTF8Encoding.UTF8.GetString(bytearray, 38, 6).ToCharArray();
                // Only 12 bytes are read here, and the 20-char array set by the caller is replaced
                // by the 12-char result.
                piAppHeader.SenderSubID = System.Text.UTF8Encoding.UTF8.GetString(bytearray, 44, 12).ToCharArray();
                piAppHeader.OnBehalfOfSubID = System.Text.UTF8Encoding.UTF8.GetString(bytearray, 56, 12).ToCharArray();
                piAppHeader.PosResend = (char)bytearray[68];
                piAppHeader.Filler = (char)bytearray[69];

                // read error code
                piAppHeader.m_ResponseCode = IPAddress.HostToNetworkOrder(BitConverter.ToInt32(bytearray, 70));
                piAppHeader.m_SendingDate = IPAddress.HostToNetworkOrder(BitConverter.ToInt32(bytearray, 74));
                piAppHeader.m_SendingTime = IPAddress.HostToNetworkOrder(BitConverter.ToInt32(bytearray, 78));

                // The remaining body is passed back through the ref parameter, not the return
                // value.
                System.Array.Clear(bytearray, 0, bytearray.Length);    //remove messageheader part of bytearray
                System.Array.Resize(ref bytearray, actualbytearray.Length - 82);  //resize to the remaining message length
                System.Array.Copy(actualbytearray, 82, bytearray, 0, actualbytearray.Length - 82);
                System.Array.Resize(ref actualbytearray, 0);

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("Error in Reading APP Header" + ex.Message);
            }

            return remainingData;

        }

        #endregion

        #region Response Handler
        /// <summary>
        /// This method is to handle the response to UI based on response type
        /// </summary>
        /// <param name="msg">Given data based on response</param>
        /// <param name="pidatatype">Response type or error code passed to UI</param>
        /// <param name="pireqtpe">Request Type</param>
        public static void RespToUI(object msg, int pidatatype, string pireqtpe)
        {
            ClientCallback RespDel = null;
            byte[] emptydata = null;
            Int16 datalen = 0;

          
            try
            {
                try
                {

                    // Code -1000 leaves ReqCount as it was, so a request whose socket disconnect
                    // failed still blocks new requests.
                    if (pidatatype != -1000)
                    {
                        ReqCount = 0;
                    }



                    // The callback is looked up by pireqtpe but always told mReqType, so these
                    // differ when MTASRequest rejects a second request type while another is
                    // pending.
                    if (Delegateinfo.ContainsKey(pireqtpe))
                    {
                        RespDel = Delegateinfo[pireqtpe];
                        if (RespDel != null)
                        {
                            RespDel(msg, datalen, mReqType, true, pidatatype);
                            Log4FenbeNor.LogInformation("Client Delegate Invoked");
                        }
                        else
                        {
                            Log4FenbeNor.LogError("Delegate Removed from the context not called");
                        }
                    }


                }
                catch (Exception ex)
                {
                    // If the callback throws, it is invoked once more with null data, length 10,
                    // validresp false and type 0; an exception from that call goes to the outer
                    // catch, which also skips the removal below.
                    Log4FenbeNor.LogError("Exception in calling UI response :" + ex.Message);
                    emptydata = null;
                    RespDel(emptydata, 10, mReqType, false, 0);

                }

                // Data type 0 marks a final response and unregisters the callback; any other code
                // leaves it registered for further replies.
                if (pidatatype == 0)
                {
                    if (Delegateinfo.ContainsKey(pireqtpe))
                        Delegateinfo.Remove(pireqtpe);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// This method removes the registered callbacks of the given request types
        /// </summary>
        /// <param name="RequestType">Request types whose callbacks are removed</param>
        public static void DisposeDelegate(string[] RequestType)
        {
            try
            {
                
                // A null array throws here and is only logged; empty or unknown entries are
                // skipped.
                foreach (string reqType in RequestType)
                {
                    if(!string.IsNullOrEmpty(reqType) && Delegateinfo.ContainsKey(reqType))
                    {
                        Delegateinfo.Remove(reqType);
                    }
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

       

        /// <summary>
        /// This method is to convert a string to byte arry Binary conversion
        /// </summary>
        /// <param name="str">string to be converted to bytearray</param>
        /// <returns>byte array</returns>
        public static byte[] ConvertToBinary(string str)
        {
            // ASCIIEncoding replaces each character outside the ASCII range with a question mark.
            System.Text.ASCIIEncoding encoding = new System.Text.ASCIIEncoding();
             return encoding.GetBytes(str);

        }



        #endregion

        #region Request Handler

        public static bool MTASRequest(string piParam, string piReqType, ClientCallback picpcall, string UID = "")
        {
            // Stored on every call, including calls that are rejected below.
            mClientCallback = picpcall;
            string URL;
            string finalData;
            MsgPacket df;

           

            try
            {
                // Guards against use before a successful initHandler, since initHandler clears
                // mhostip first.
                if (string.IsNullOrEmpty(mhostip))
                {
                    Log4FenbeNor.LogError(string.Format("MTASRequest In-Complete : Invalid Host IP [{0}] Port [{1}]",mhostip,mhostport));
                    return false;
                }

                byte[] emptydata = null;
                finalData = null;
                string clientURL = piParam;
                // clientURL keeps the caller's parameters for logging and for
                // MTASBusiness.UnpackData, while the sent body carries the appended session
                // values.
                finalData = buildurl(piParam);
                piParam = finalData;

                df = new MsgPacket();
                df.AppendData(System.Text.UTF8Encoding.UTF8.GetBytes(piParam));
                // An unknown request type throws KeyNotFoundException, caught below, so false is
                // returned before the slot or callback changes.
                URL = ReqURLMap[piReqType];

                Log4FenbeNor.LogInformation("Request URL [" + MTASHConfiguration.mhostip.ToString() + ":" + MTASHConfiguration.mhostport.ToString() + URL.TrimNonAscii().Trim() + "?" + clientURL + "]");
                
                // A new request is accepted only when no other is outstanding.
                if (ReqCount == 0)
                {

                    mReqType = piReqType;
                    mClientURL = clientURL;
                    // Any earlier callback for this request type is replaced, so only the latest
                    // caller receives the reply.
                    if (Delegateinfo.ContainsKey(piReqType))
                    {
                        Delegateinfo.Remove(piReqType);
                    }

                    Delegateinfo.Add(piReqType, picpcall);
                    // The slot is taken before connecting so a re-entrant call during the connect
                    // is treated as pending.
                    ReqCount++;


                    // The null check comes first so the socket checks are skipped when no context
                    // exists.
                    if (InteractiveContext == null || InteractiveContext.Sender.SenderSocket.sock.Connected == false || InteractiveContext.Sender.SenderSocket.SocketState != State.CONNECTED)
                    {
                        TryEstablishContext();
                    }
                    if (InteractiveContext != null)
                    {
                        if (InteractiveContext.Sender.SenderSocket.sock.Connected == false || InteractiveContext.Sender.SenderSocket.SocketState != State.CONNECTED)
                        {
                            // ReqCount is reset here because nothing was sent; after a send the
                            // slot stays taken until the reply comes.
                            ReqCount = 0;
                            Log4FenbeNor.LogError("Reconnect Failed !!");
                            emptydata = null;
                            RespToUI(emptydata, 200, mReqType);
                            return false;
                        }
                        else
                        {
                            // The reply arrives later on InteractiveObjQueue and is handled by
                            // ObjQueue_PropertyChanged.
                            InteractiveContext.Sender.WebSend(df, URL, false);
                        }
                    }
                    else
                    {
                        // Code 202 means no context could be created; RespToUI also resets
                        // ReqCount to zero because the code is not -1000.
                        RespToUI(null, 202, mReqType);
                        Log4FenbeNor.LogError("Request is not sent. Connecting to Host failed!");
                        Log4FenbeNor.LogError("InteractiveContext is null");
                        return false;
                    }

                }
                else
                {
                    
                    if (InteractiveContext != null)
                    {
                        // If the pending request's connection is gone, the slot is freed, but this
                        // caller gets no callback and false is returned at the end of this branch.
                        if (InteractiveContext.Sender.SenderSocket.sock.Connected == false || InteractiveContext.Sender.SenderSocket.SocketState != State.CONNECTED)
                        {
                            ReqCount = 0;
                            Log4FenbeNor.LogError("Reconnect Failed !!");
                        }
                        else
                        {
                            // RespToUI resets ReqCount, so it is saved and restored to keep the
                            // outstanding request's slot: 1 becomes 0 inside RespToUI and is set
                            // back to 1. Code 200 goes to the callback registered for piReqType,
                            // if any.
                            int pendingCount = ReqCount;
                            RespToUI(null, 200, piReqType);
                            ReqCount = pendingCount;
                            Log4FenbeNor.LogError("Request is pending !!");
                            Log4FenbeNor.LogError("Request is not sent");
                        }

                    }
                    else
                    {
                        RespToUI(null, 202, piReqType);
                        Log4FenbeNor.LogError("Request is not sent. Connecting to Host failed!");
                        Log4FenbeNor.LogError("InteractiveContext is null");
                        return false;
                    }

                    return false;
                }
                
                
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("Message is not sent : " + ex.Message);
                return false;
            }

            return true;
        }
     
        /// <summary>
        /// This method is to EstablishContext to the Server
        /// </summary>

        public static bool TryEstablishContext()
        {
            bool status = false;
            int count = 0;
           
            try
            {
                for (count = 0; count < RETRYCOUNT; count++)
                {
                    // Any previous connection is closed before a new context replaces it.
                    DisConnectHandler();
                    // Both branches ask for ConnectionType.HTTPS and differ only in the layer, SSL
                    // or TCP; InteractiveObjQueue is passed by ref so Connect can assign it.
                    if (MTASHConfiguration.mSSLtype == true)
                    {
                        InteractiveContext = m_ServerPlug.Connect(ConnectionType.HTTPS,
                            mhostip,
                            mhostport,
                            ref InteractiveObjQueue, LayerType.SSL, false, "", 0, "");
                    }
                    else
                    {
                        InteractiveContext = m_ServerPlug.Connect(ConnectionType.HTTPS,
                            mhostip,
                            mhostport,
                            ref InteractiveObjQueue, LayerType.TCP, false, "", 0, "");
                    }

                    Log4FenbeNor.LogInformation(string.Format("EstablishContext Attempt: try={0} result={1} Connection={2}", count
                                                                            , status, ConectStatus));
                    // Success means a non-null context, not a connected socket; MTASRequest checks
                    // the socket state itself afterwards.
                    if (InteractiveContext != null)
                    {
                        status = true;
                        break;
                    }
                    else
                    {
                        status = false;
                    }
                }
            }
            catch (Exception ex)
            {
                status = false;
                Log4FenbeNor.LogError("EstablishContext: " + ex.Message);
            }

            Log4FenbeNor.LogInformation(string.Format("EstablishContext Exit: try={0} result={1} Connection={2}", count
                                                                        , status, ConectStatus));
            count = 0;
            return status;
        }


        public static string buildurl(string param)
        {
            string qry=null;
            // For param a=1 the result is a=1 followed by the session context, the user code as
            // both sendersubid and onbehalfid, the lowercased session type, useSessionValues=false
            // and isCompressed=Y.
            qry = "&sessioncontext=" + MTASHConfiguration.msessioncontext+"&sendersubid="+MTASHConfiguration.musercode+"&onbehalfid="+MTASHConfiguration.musercode+"&indiSessionInfo="+MTASHConfiguration.mSessionType.ToString().ToLower()+"&useSessionValues=false&isCompressed=Y";
            return param + qry;
        }


        #endregion
    }
}
