using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.ComponentModel;
using FenbeNor.ThreadSafeQueue;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ClientPlug;
using FenbeNor.Adaptor;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.Transactional;
using Dapfor.Net.Data;
using FenbeNor.Utilities;

namespace FenbeNor.Controller
{
    /// <summary>
    /// Instances share one static ratio counter (m_lRatioCount), but each one owns its own timers,
    /// subscription table and pending batch dictionary.
    /// </summary>
    public class PollingController : BaseObject, IDisposable
    {

        /// <summary>
        /// Drives the stock query poll and, through the ratio counter, the index/news poll. Its
        /// Elapsed handler runs on the UI form's thread because the constructor sets
        /// SynchronizingObject.
        /// </summary>
        private Timer m_PollingTimer;
        /// <summary>
        /// Drives OtherMarketPollingRequest. It uses the same interval as the polling timer and is
        /// marshalled to the same UI form.
        /// </summary>
        private Timer m_OtherMarketTimer;
        private Sender m_ObjSender;
        private ThreadSafeQueue.ThreadSafeQueue m_OutGoingObjQueue;
        /// <summary>
        /// Every request built in this class is pushed onto one of this adaptor's two queues, so it
        /// must be set before any send method runs; the constructor sets it.
        /// </summary>
        private Adaptor.Adaptor m_ObjAdaptor;

        //local count variable for last date and last time
        private long m_lTransDate = 0;
        //localcount variable for last time and last time
        private long m_lTransTime = 0;

        /// <summary>
        /// Gate for the stock poll. It starts false, so no stock query is sent until something sets
        /// it true through MarketProcessCompleted.
        /// </summary>
        private bool m_bMarketProcessCompleted;
        /// <summary>
        /// Gate for the index/news poll. The polling handler clears it before each index/news
        /// request, and its catch block sets it back to true after an exception.
        /// </summary>
        private bool m_bIndexProcessCompleted;

        #region "Public properties"
        private long newNumber;
        public long NewNumber
        {
            get { return newNumber; }
            set { newNumber = value; }
        }

        private string stringNewNumber;
        public string StringNewNumber
        {
            get { return stringNewNumber; }
            set { stringNewNumber = value; }
        }

        public bool IndexProcessCompleted
        {
            get { return m_bIndexProcessCompleted; }
            set { m_bIndexProcessCompleted = value; }
        }
        public Adaptor.Adaptor ObjAdaptor
        {
            get { return m_ObjAdaptor; }
            set { m_ObjAdaptor = value; }
        }

        public ThreadSafeQueue.ThreadSafeQueue OutGoingObjQueue
        {
            get { return m_OutGoingObjQueue; }
            set { m_OutGoingObjQueue = value; }
        }        

        public long TransDate
        {
            get { return m_lTransDate; }
            set { m_lTransDate = value; }
        }

        public long TransTime
        {
            get { return m_lTransTime; }
            set { m_lTransTime = value; }
        }

        public bool MarketProcessCompleted
        {
            get { return m_bMarketProcessCompleted; }
            set { m_bMarketProcessCompleted = value; }
        }

        /// <summary>
        /// Being static, the count is shared by every PollingController. It counts stock queries
        /// sent since the last index/news check and is reset to 0 once it reaches PriceIndexRatio.
        /// </summary>
        private static long m_lRatioCount;
        /// <summary>
        /// Reads and writes the static counter, so setting it through one instance changes it for
        /// all instances.
        /// </summary>
        public long RatioCount
        {
            get { return m_lRatioCount; }
            set { m_lRatioCount = value; }
            
        }

        /// <summary>
        /// Key is an exchange-product string that the send methods split on "_" into exchange (part
        /// 0) and product (part 1). Each value's NoOfSubscription maps a unique symbol to its
        /// SubscriptionCount (how many watch-list registrations hold it) and its SentFlag (whether
        /// SendStockQuery includes it).
        /// </summary>
        private Dictionary<string, MarketInfoRequestHelper> m_SubcriptionList =
            new Dictionary<string, MarketInfoRequestHelper>();
        /// <summary>
        /// The setter replaces the whole table. Dispose sets it to null.
        /// </summary>
        public Dictionary<string, MarketInfoRequestHelper> SubcriptionList
        {
            get { return m_SubcriptionList; }
            set { m_SubcriptionList = value; }
        }

        /// <summary>
        /// Instruments of batch requests sent by SendMultipleInstrumentRequest, merged in by
        /// AmendMWScripts. It is null until the first batch, and the first non-empty batch becomes
        /// this very dictionary object, not a copy.
        /// </summary>
        private Dictionary<string, List<InstrumentMaster>> _TempMWScripts = null;
        public Dictionary<string, List<InstrumentMaster>> TempMWScripts
        {
            get { return _TempMWScripts; }
            set { _TempMWScripts = value; }
        }

        /// <summary>
        /// Builds the KRITIKA ticker entry in DELTA mode, sends its first recovery request at once,
        /// and only then registers it in OtherMarketRequestInfo. With Subcribed false,
        /// OtherMarketPollingRequest skips this entry until Subcribed is set true and its state
        /// leaves INITIAL.
        /// </summary>
        public void IntialiseTickerRequest()
        {
            OtherMarketInfo QInfo = new OtherMarketInfo();
            QInfo = new OtherMarketInfo();
            QInfo.OtherMarket = OtherMarket.KRITIKA;
            Type type = typeof(OtherMarketMode);
            // Parsing the name of DELTA gives back DELTA itself, so the mode assigned is simply
            // OtherMarketMode.DELTA.
            object tempVal = Enum.Parse(type, OtherMarketMode.DELTA.ToString());
            QInfo.OtherMarketMode = (OtherMarketMode)tempVal;
            QInfo.NoOfSubcribtions = 1;
            QInfo.Subcribed = false;
            QInfo.CacheBuild = false;
            QInfo.IsBookOpened = true;
            // In MULTICAST_MARKETDATA mode this only logs for KRITIKA. In any other mode it pushes
            // a RECREQ request that starts from QInfo.LastSequenceNo.
            PopulateOtherMarketRequest(QInfo);

            CacheManager.CacheManager.OtherMarketRequestInfo.Add(OtherMarket.KRITIKA, QInfo);
        }

        #endregion


        #region "public Factory methods"

        /// <summary>
        /// Both timers are only created and wired here; nothing is sent until StartPolling. Any
        /// exception is logged and swallowed, so the fields assigned after the failing step keep
        /// their defaults, for example null timers or a null adaptor.
        /// </summary>
        public PollingController(Adaptor.Adaptor Adaptor)
        {
            try
            {
                // Timer intervals are in milliseconds. A configured PriceInterval of 0 falls back
                // to 1000 ms (one tick a second); any other value, such as 500, is used as is for
                // both timers.
                if (CacheManager.CacheManager.ConnectionAttributes.PriceInterval == 0)
                {
                    m_PollingTimer = new Timer(1000);
                    m_OtherMarketTimer = new Timer(1000);
                }
                else
                {
                    m_PollingTimer = new Timer(CacheManager.CacheManager.ConnectionAttributes.PriceInterval);
                    m_OtherMarketTimer = new Timer(CacheManager.CacheManager.ConnectionAttributes.PriceInterval);
                }
                // Removing the handler first keeps a single subscription even if this wiring runs
                // twice. On a new timer the removal does nothing.
                m_PollingTimer.Elapsed -=new ElapsedEventHandler(m_PollingTimer_Elapsed);
                m_PollingTimer.Elapsed += new ElapsedEventHandler(m_PollingTimer_Elapsed);
                // With a SynchronizingObject, Elapsed is raised through that object's Invoke on
                // the UI thread, so the handlers run one at a time alongside UI code. The cast
                // throws if the form object does not implement ISynchronizeInvoke, and the catch
                // below logs it.
                m_PollingTimer.SynchronizingObject = (ISynchronizeInvoke)CacheManager.CacheManager.UIManagerForm;

                m_OtherMarketTimer.Elapsed -= new ElapsedEventHandler(m_OtherMarketTimer_Elapsed);
                m_OtherMarketTimer.Elapsed += new ElapsedEventHandler(m_OtherMarketTimer_Elapsed);
                m_OtherMarketTimer.SynchronizingObject = (ISynchronizeInvoke)CacheManager.CacheManager.UIManagerForm;

                ObjAdaptor = Adaptor;

                //SYVOTIX specific
                CacheManager.CacheManager.m_lLastNewsDate = CacheManager.CacheManager.ApplicationCache.SystemDate;                
                // The system time is followed by six zeros and parsed as a number. For example, a
                // SystemCurrentTime of 1430 gives 1430000000. A non-numeric time makes long.Parse
                // throw, and the catch logs it.
                CacheManager.CacheManager.m_lLastNewsTime = long.Parse(string.Format("{0}{1}", CacheManager.CacheManager.ConnectionAttributes.SystemCurrentTime,"000000"));

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


		#endregion

        #region "public methods"

        /// <summary>
        /// Start the Polling Request
        /// </summary>
        public void StartPolling()
        {
            // Neither timer method catches exceptions, so calling them when the constructor failed
            // to create the timers, or after Dispose has nulled the polling timer, throws
            // NullReferenceException to the caller.
            m_PollingTimer.Start();
            m_OtherMarketTimer.Start();
        }

        /// <summary>
        /// Stop the Polling Request
        /// </summary>
        public void StopPolling()
        {
            // A handler that is running when Stop is called still sets Enabled back to true in its
            // finally block, and that restarts its timer.
            m_PollingTimer.Stop();
            m_OtherMarketTimer.Stop();
        }

		#endregion

        #region "Private Events Handler"

        /// <summary>
        /// Disabling the timer while the request is built keeps ticks from piling up. Re-enabling
        /// it in finally restarts the interval, so the real period is the work time plus the
        /// interval.
        /// </summary>
        private void m_OtherMarketTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                m_OtherMarketTimer.Enabled = false;
                OtherMarketPollingRequest();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                m_OtherMarketTimer.Enabled = true;
            }
        }
        /// <summary>
        /// Worked example with PriceIndexRatio 5: each tick that finds MarketProcessCompleted true
        /// sends one stock query and adds 1 to the counter. After the fifth such query the counter
        /// is reset to 0, and an index/news request is sent if IndexProcessCompleted is true.
        /// </summary>
        private void m_PollingTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                m_PollingTimer.Enabled = false;

                if (MarketProcessCompleted)
                {
                    MarketProcessCompleted = false;
                    SendStockQuery(TransDate, TransTime);
                    m_lRatioCount++;

                }
                // This check runs even on ticks that sent no stock query. If PriceIndexRatio is 0
                // or negative, it passes on every tick. If IndexProcessCompleted is false at that
                // moment, the counter is still reset, so the index/news poll waits another full
                // ratio of stock queries.
                if (m_lRatioCount >= CacheManager.CacheManager.ConnectionAttributes.PriceIndexRatio)
                {
                    m_lRatioCount = 0;
                    if (IndexProcessCompleted)
                    {
                        IndexProcessCompleted = false;
                        IndexNewsPollingRequest();
                    }
                }
            }
            catch (Exception Ex)
            {
                // IndexNewsPollingRequest has no handler of its own, so its failure lands here.
                // The gate is reopened so later index/news polls can still run.
                // MarketProcessCompleted is left as it was.
                IndexProcessCompleted = true;
                Log4FenbeNor.LogError(Ex.ToString());
            }
            finally
            {
                // Re-enables the timer even after an exception, so one failing tick does not stop
                // the poll.
                m_PollingTimer.Enabled = true;
            }
        }

        #endregion

        #region "Private Methods"

        /// <summary>
        /// Send a price request for a instrument to the server
        /// </summary>
        /// <param name="ObjItem">Instrument Details</param>
        /// <param name="SubscribeMode">Subscribe Mode</param>
        public void SendSingleRequest(InstrumentMaster ObjItem, SubscriptionMode SubscribeMode)
        {
            // Builds a PRICQRYQ request holding one product with one symbol and hands it to
            // RequestQuery. Subscribe uses request type "7" in UNICAST mode and "5" otherwise;
            // UnSubscribe uses "8"; any other mode leaves the type unset. An Exchange_Product
            // without "_" makes index 1 throw, the catch logs it, and nothing is sent.
            try
            {


                char[] _splitChar = "_".ToCharArray();
                string[] _splitData = ObjItem.StockItemData.Exchange_Product.Split(_splitChar);
                MarketInfoRequest Item = new MarketInfoRequest();
                Item.APITopic = FenbeNor.ObjectFactory.APITopic.PRICQRYQ.ToString();
                Item.APIVersion = "1.0";
                Item.CIFCode = ObjItem.StockItemData.CIFFCode.Trim();
                Item.NoOfProducts = 1;

                switch (SubscribeMode)
                {
                    case SubscriptionMode.Subscribe:
                        {
                            if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.UNICAST)
                                Item.RequestType = "7";
                            else
                                Item.RequestType = "5";

                            // The instrument is marked subscribed before the request is queued, so
                            // the flag stays set even if a later step throws.
                            ObjItem.MarketItemData.TradeInfo.IsSubscribed = true;
                            break;
                        }
                    case SubscriptionMode.UnSubscribe:
                        Item.RequestType = "8";
                        break;
                }

                //'Build Product Request Item
                ProductRequest objProduct = new ProductRequest();
                objProduct.APIVersion = "1.0";


                string ProdCode = "";
                // An exchange missing from ExchangeDictonary leaves ExDestination as an empty
                // string. A product GetProduct cannot resolve leaves Product unset.
                if (CacheManager.CacheManager.ExchangeDictonary.ContainsKey(_splitData[0]))
                {
                    ProdCode = CacheManager.CacheManager.ExchangeDictonary[_splitData[0]].APIValue;
                }
                objProduct.ExDestination = ProdCode;
                FenbenorEnum objproTag = CacheManager.CacheManager.GetProduct(_splitData[0], _splitData[1]);
                if (objproTag != null)
                {
                    objProduct.Product = objproTag.APIValue;
                }
                objproTag = null;

                objProduct.NoOfSymbols = 1;

                //'Stock Request
                StockRequest objScrip = new StockRequest();
                objScrip.APIVersion = "1.0";
                objScrip.UniqueSymbol = ObjItem.StockItemData.UniqueSymbol;
                objScrip.UniqueSymbolAPI = ObjItem.StockItemData.UniqueSymbolAPI;

                objProduct.AddSymbolList(objScrip);

                Item.AddProductList(objProduct);

                // Zero date and time go out with this request. SendStockQuery sends date and time
                // only with request type "6", when a positive last request date is given.
                Item.TransDate = 0;
                Item.TransTime = 0;

                // RequestQuery overwrites the topic again and picks the queue from PriceQueryFlag.
                RequestQuery(Item);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// This code in executed when the user registers a request froom the watch list
        /// we call this from UI.
        /// </summary>
        /// <param name="USymbol">Unique Symbol</param>
        /// <param name="SubscribeMode">Subscribe Mode</param>
        public void ProcessListItems(string USymbol, SubscriptionMode SubscribeMode)
        {
            // Keeps the reference counts for one watch-list symbol. A symbol missing from the
            // instrument master is ignored in both modes. A request goes out only when the symbol
            // is new to the table (subscribe), or, in UNICAST mode, when its last registration is
            // removed (unsubscribe).
            try
            {
                    if (SubscribeMode == SubscriptionMode.Subscribe)
                    {

                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(USymbol))
                        {
                            InstrumentMaster TempInstRec = CacheManager.CacheManager.GetInstrumentMaster[USymbol];

                            if (SubcriptionList.ContainsKey(TempInstRec.StockItemData.Exchange_Product))
                            {
                                MarketInfoRequestHelper TempRequest = SubcriptionList[TempInstRec.StockItemData.Exchange_Product];

                                // Repeat registration: for example, a symbol shown in two watch
                                // lists ends with a count of 2, and no second request is sent.
                                if (TempRequest.NoOfSubscription.ContainsKey(USymbol))
                                {
                                    MarketSubcribtionInfo scrbinfo = new MarketSubcribtionInfo();
                                    // The entry is replaced by a new object rather than changed in
                                    // place; it keeps the old entry's SentFlag, so the symbol stays in the poll.
                                    scrbinfo.SubscriptionCount = TempRequest.NoOfSubscription[USymbol].SubscriptionCount + 1;
                                    scrbinfo.SentFlag = TempRequest.NoOfSubscription[USymbol].SentFlag;

                                    TempRequest.NoOfSubscription.Remove(USymbol);
                                    TempRequest.NoOfSubscription.Add(USymbol, scrbinfo);
                                }
                                else
                                {
                                    //'Send instrument request have more than one instrument
                                    MarketSubcribtionInfo NewScriptList = new MarketSubcribtionInfo();

                                    NewScriptList.SentFlag = true;
                                    // Every path in this class that adds a new subscription entry
                                    // clears this notification flag on the instrument.
                                    TempInstRec.MarketItemData.ResetTradeFragmentNotification = false;
                                    NewScriptList.SubscriptionCount = 1;
                                    TempRequest.NoOfSubscription.Add(USymbol, NewScriptList);
                                    SendSingleRequest(TempInstRec, SubscriptionMode.Subscribe);
                                }
                            }
                            //'if the exch_Product is not subscribed
                            else
                            {
                                //'Send instrument request 
                                MarketInfoRequestHelper TempReq = new MarketInfoRequestHelper();

                                //Create a new record for the instrument
                                MarketSubcribtionInfo sInfo = new MarketSubcribtionInfo();
                                sInfo.SubscriptionCount = 1;
                                sInfo.SentFlag = true;
                                TempInstRec.MarketItemData.ResetTradeFragmentNotification = false;
                                TempReq.NoOfSubscription.Add(USymbol, sInfo);

                                SubcriptionList.Add(TempInstRec.StockItemData.Exchange_Product, TempReq);
                                SendSingleRequest(TempInstRec, SubscriptionMode.Subscribe);
                                TempReq = null;
                            }
                        }
                    }
                    else
                    {
                        // Unsubscribe leaves the table untouched when the product or symbol is not
                        // subscribed.
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(USymbol))
                        {
                            InstrumentMaster TempInstRec = CacheManager.CacheManager.GetInstrumentMaster[USymbol];

                            string[] spltval = TempInstRec.StockItemData.Exchange_Product.Split("_".ToCharArray());

                            if (SubcriptionList.ContainsKey(TempInstRec.StockItemData.Exchange_Product))
                            {
                                MarketInfoRequestHelper TempRequest = SubcriptionList[TempInstRec.StockItemData.Exchange_Product];

                                if (TempRequest.NoOfSubscription.ContainsKey(USymbol))
                                {
                                    int iSubscriptionCnt = TempRequest.NoOfSubscription[USymbol].SubscriptionCount;
                                    // A count of 1 (or less) removes the symbol. When no symbols
                                    // remain, the product key is dropped too.
                                    if (iSubscriptionCnt <= 1)
                                    {
                                        TempRequest.NoOfSubscription.Remove(USymbol);
                                        if (TempRequest.NoOfSubscription.Count <= 0)
                                        {
                                            SubcriptionList.Remove(TempInstRec.StockItemData.Exchange_Product);
                                        }
                                        // Unicast Area
                                        if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.UNICAST)
                                        {
                                            SendSingleRequest(TempInstRec, SubscriptionMode.UnSubscribe);
                                        }
                                    }
                                    else
                                    {
                                        //'Decrement the Subscribe Count
                                        MarketSubcribtionInfo iScrbData = TempRequest.NoOfSubscription[USymbol];
                                        TempRequest.NoOfSubscription.Remove(USymbol);
                                        iScrbData.SubscriptionCount = iScrbData.SubscriptionCount - 1;
                                        TempRequest.NoOfSubscription.Add(USymbol, iScrbData);
                                    }
                                }
                            }
                            TempInstRec = null;
                            spltval = null;
                        }
                    }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// _Item refers to the same object as Item, so the topic overwrite is visible to the
        /// caller. MULTICAST_MARKETDATA mode uses the adaptor's OutGoingObjQueue; every other mode
        /// uses MarketDataOutGoingObjQueue.
        /// </summary>
        public void RequestQuery(MarketInfoRequest Item)	
        {
            try
            {
                MarketInfoRequest _Item = Item;
                _Item.APITopic = FenbeNor.ObjectFactory.APITopic.PRICQRYQ.ToString();

                if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.MULTICAST_MARKETDATA)
                {
                    ObjAdaptor.OutGoingObjQueue.Push(_Item);
                }
                else
                {
                    ObjAdaptor.MarketDataOutGoingObjQueue.Push(_Item);
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }        
        public Sender SocketSender
        {
            get { return m_ObjSender; }
            set { m_ObjSender = value; }

        }

        /// <summary>
        /// Copies the header fields of the product's stored MarketRequest into a new request. It
        /// also copies the exchange and product of that request's first product into one new
        /// product with NoOfSymbols 1, even when no symbol is added. Returns null when the product
        /// is not in the table, or when a step throws, for example with no stored request.
        /// </summary>
        private MarketInfoRequest GetRequestItemObject(string Exch_Prod, string USymbol, bool IncludeScript = false)
        {
            MarketInfoRequest RetRequest = null;

            try
            {
                if (SubcriptionList.ContainsKey(Exch_Prod))
                {
                    MarketInfoRequestHelper TempRequest = SubcriptionList[Exch_Prod];

                    MarketInfoRequest StoredRequest = TempRequest.MarketRequest;
                    MarketInfoRequest PItem = new MarketInfoRequest();

                    PItem.APITopic = StoredRequest.APITopic;
                    PItem.APIVersion = StoredRequest.APIVersion;
                    PItem.CIFCode = StoredRequest.CIFCode;
                    PItem.NoOfProducts = StoredRequest.NoOfProducts;
                    PItem.RequestType = StoredRequest.RequestType;
                    PItem.TransDate = StoredRequest.TransDate;
                    PItem.TransTime = StoredRequest.TransTime;

                    ProductRequest PM = StoredRequest.GetObjectFromList(0) as ProductRequest;
                    ProductRequest PR = new ProductRequest();
                    PR.NoOfSymbols = 1;
                    PR.APIVersion = PM.APIVersion;
                    PR.ExDestination = PM.ExDestination;
                    PR.Product = PM.Product;

                    // With IncludeScript, the stored StockRequest whose UniqueSymbol matches is
                    // attached. If none matches, null is passed to AddSymbolList.
                    if (IncludeScript)
                    {
                        StockRequest STRQ = null;

                        foreach (StockRequest stq in PM.StockObjects)
                        {
                            if (stq.UniqueSymbol == USymbol)
                            {
                                STRQ = stq;
                                break;
                            }
                        }

                        PR.AddSymbolList(STRQ);
                    }

                    PItem.AddProductList(PR);
                    RetRequest = PItem;
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return RetRequest;
        }



        /// <summary>
        /// Returns the master record of the spot symbol only when the spot symbol and the
        /// instrument are both in the instrument master and the instrument is not a currency.
        /// Otherwise it returns null.
        /// </summary>
        private InstrumentMaster GetSpotInstrument(string Symbol, string USymbol)
        {
            InstrumentMaster SpotInst = null;
            try
            {
                if (Symbol != null)
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(Symbol))
                    {
                        if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(USymbol))
                        {
                            InstrumentMaster Temp = CacheManager.CacheManager.GetInstrumentMaster[USymbol];
                            if (!Temp.StockItemData.IsCurrency)
                            {
                                // The returned object is the cached record itself. Copying the
                                // instrument's ExDestination and Exchange_Product onto it changes
                                // that record for later lookups as well, and it places the spot
                                // under the instrument's product in the batch.
                                SpotInst = CacheManager.CacheManager.GetInstrumentMaster[Symbol];
                                SpotInst.StockItemData.ExDestination = Temp.StockItemData.ExDestination;
                                SpotInst.StockItemData.Exchange_Product = Temp.StockItemData.Exchange_Product;
                            }
                        }
                    }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return SpotInst;
        }


        /// <summary>
        /// Groups a watch list by exchange-product, adds each instrument's spot record to the same
        /// product, and lets ProcessMWItems update the counts and drop what needs no request. Empty
        /// products are removed, and the rest is sent as one batch request. Placeholder rows with
        /// the unique symbol "DUMMYLINE" are skipped.
        /// </summary>
        public void PopulateMWScrips(ThreadSafeBindingList<InstrumentMaster> objSymbolList, SubscriptionMode Mode)
        {
            try
            {
                Dictionary<string, List<InstrumentMaster>> NewScripts = new Dictionary<string, List<InstrumentMaster>>();
                Dictionary<string, List<InstrumentMaster>> MWScripts = new Dictionary<string, List<InstrumentMaster>>();

                string ProdCode = string.Empty;

                foreach (InstrumentMaster objData in objSymbolList)
                {
                    if (objData.StockItemData.UniqueSymbol == "DUMMYLINE")
                    {
                        continue;
                    }

                    List<InstrumentMaster> Symbols = null;
                    InstrumentMaster Spot = null;

                    if (MWScripts.ContainsKey(objData.StockItemData.Exchange_Product))
                    {
                        //'In the Market Watch there exist more than one instruments for the same market
                        //'append instruments into the Existing collection
                        Symbols = MWScripts[objData.StockItemData.Exchange_Product];
                        if (Symbols == null)
                        {
                            Symbols = new List<InstrumentMaster>();
                            Symbols.Add(objData);
                            Spot = GetSpotInstrument(objData.StockItemData.SpotSymbol, objData.StockItemData.UniqueSymbol);

                            //'if the iSpot Is null then there is no spot instrument for the instrument
                            //'which is added now, so those instruments are not processed
                            if (Spot != null)
                            {
                                // GetSpotInstrument has just set the spot's Exchange_Product equal
                                // to objData's, so the key checked here and the key indexed on the
                                // next line are the same string.
                                if (NewScripts.ContainsKey(Spot.StockItemData.Exchange_Product))
                                {
                                    NewScripts[objData.StockItemData.Exchange_Product].Add(Spot);
                                }
                                else
                                {
                                    List<InstrumentMaster> SpotSym = new List<InstrumentMaster>();
                                    SpotSym.Add(Spot);
                                    NewScripts.Add(Spot.StockItemData.Exchange_Product, SpotSym);
                                }
                            }
                            MWScripts.Add(objData.StockItemData.Exchange_Product, Symbols);
                            ProdCode = objData.StockItemData.Exchange_Product;

                        }
                        else
                        {
                            // A further instrument of a product already seen is appended to that
                            // product's list. Its spot, if any, is collected separately.
                            Symbols.Add(objData);
                            Spot = GetSpotInstrument(objData.StockItemData.SpotSymbol, objData.StockItemData.UniqueSymbol);

                            //'if the iSpot Is null then there is no spot instrument for the instrument
                            //'which is added now, so those instruments are not processed
                            if (Spot != null)
                            {
                                if (NewScripts.ContainsKey(Spot.StockItemData.Exchange_Product))
                                {
                                    NewScripts[objData.StockItemData.Exchange_Product].Add(Spot);
                                }
                                else
                                {
                                    List<InstrumentMaster> SpotSym = new List<InstrumentMaster>();
                                    SpotSym.Add(Spot);
                                    NewScripts.Add(Spot.StockItemData.Exchange_Product, SpotSym);
                                }
                            }

                        }
                        Symbols = null;


                    }
                    else
                    {
                        //'if there is no Instrument with same market exist add it
                        Symbols = new List<InstrumentMaster>();
                        Symbols.Add(objData);

                        Spot = GetSpotInstrument(objData.StockItemData.SpotSymbol, objData.StockItemData.UniqueSymbol);

                        //'if the iSpot Is null then there is no spot instrument for the instrument
                        //'which is added now, so those instruments are not processed
                        if (Spot != null)
                        {
                            if (NewScripts.ContainsKey(Spot.StockItemData.Exchange_Product))
                            {
                                NewScripts[objData.StockItemData.Exchange_Product].Add(Spot);
                            }
                            else
                            {
                                List<InstrumentMaster> SpotSym = new List<InstrumentMaster>();
                                SpotSym.Add(Spot);
                                NewScripts.Add(Spot.StockItemData.Exchange_Product, SpotSym);
                            }
                        }

                        MWScripts.Add(objData.StockItemData.Exchange_Product, Symbols);
                        ProdCode = objData.StockItemData.Exchange_Product;

                    }

                }

                // Spot records are appended after the watch-list instruments of the same product.
                // A spot shared by two instruments is appended twice, and ProcessMWItems then
                // counts it twice.
                foreach (string Str in NewScripts.Keys)
                {
                    if (MWScripts.ContainsKey(Str))
                    {
                        MWScripts[Str].AddRange(NewScripts[Str]);
                    }
                }

                // ProcessMWItems changes MWScripts in place. For Subscribe it removes symbols that
                // were already subscribed. For UnSubscribe it removes symbols whose count stays
                // above zero.
                ProcessMWItems(ref MWScripts, Mode);

                // Empty products are collected first and removed afterwards, because removing keys
                // while enumerating a Dictionary throws InvalidOperationException.
                List<string> EmptyProducts = new List<string>();
                foreach (string str in MWScripts.Keys)
                {
                    if (MWScripts[str].Count <= 0)
                    {
                        EmptyProducts.Add(str);
                    }
                }

                foreach (string str in EmptyProducts)
                {
                    MWScripts.Remove(str);
                }

                if (MWScripts.Count > 0)
                {
                    // UNICAST mode sends both subscribe and unsubscribe batches; the other modes
                    // send only subscribe batches.
                    if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.UNICAST)
                    {
                        SendMultipleInstrumentRequest(MWScripts, Mode);
                    }
                    else
                    {
                        //Multicast
                        if (Mode == SubscriptionMode.Subscribe)
                        {
                            SendMultipleInstrumentRequest(MWScripts, Mode);
                        }
                        else
                        {
                            // NO NEED TO SEND ANY UNSUBSCRIPTION REQUEST IN MULTICAST AS THEY CONTINUE
                            // TO SEND UPDATES FOR RECOVERY ALSO 
                        }
                    }

                }

                NewScripts = null;

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Rebuilds the whole subscription table as a batch and resends it as a subscribe,
        /// including symbols whose SentFlag is off. The thread id is logged as four hex digits; for
        /// example, 26 becomes "001A".
        /// </summary>
        public void SendReconnectRequest()
        {
            SendMultipleInstrumentRequest(PrepareSubcribtionList(SubcriptionList), SubscriptionMode.Subscribe);

            Log4FenbeNor.LogInformation(string.Format("[TXTID={0}] Send Reconnect Request.....",System.Threading.Thread.CurrentThread.ManagedThreadId.ToString("X4")));
        }

        /// <summary>
        /// Keys come from piSubList, but each helper is read from the SubcriptionList field, so
        /// every key of piSubList must also be in that field. Symbols missing from the instrument
        /// master are skipped, and a product whose symbols are all missing maps to an empty list.
        /// </summary>
        public Dictionary<string, List<InstrumentMaster>> PrepareSubcribtionList(Dictionary<string, MarketInfoRequestHelper> piSubList)
        {
            Dictionary<string, List<InstrumentMaster>> opSubList = new Dictionary<string, List<InstrumentMaster>>();
            List<InstrumentMaster> smInst = null;

            foreach (KeyValuePair<string, MarketInfoRequestHelper> item in piSubList)
            {
                MarketInfoRequestHelper miReh = SubcriptionList[item.Key];
                smInst = new List<InstrumentMaster>();

                foreach (KeyValuePair<string, MarketSubcribtionInfo> msi in miReh.NoOfSubscription)
                {
                    if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(msi.Key))
                    {
                        smInst.Add(CacheManager.CacheManager.GetInstrumentMaster[msi.Key]);
                    }
                }

                opSubList.Add(item.Key, smInst);
            }

            return opSubList;
        }

        /// <summary>
        /// When nothing is pending, the caller's dictionary object becomes TempMWScripts itself, so
        /// later changes to either one show in both. Otherwise each list is appended to the pending
        /// list of its key, or added under a new key.
        /// </summary>
        private void AmendMWScripts(Dictionary<string, List<InstrumentMaster>> MWScripts)
        {
            try
            {
                if ((TempMWScripts == null) || (TempMWScripts.Count == 0))
                {
                    TempMWScripts = MWScripts;
                }
                else
                {
                    foreach (KeyValuePair<string, List<InstrumentMaster>> item in MWScripts)
                    {
                        if (TempMWScripts.ContainsKey(item.Key))
                        {
                            TempMWScripts[item.Key].AddRange(item.Value);
                        }
                        else
                        {
                            TempMWScripts.Add(item.Key, item.Value);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Returns true when no pending product has any instrument, including when the dictionary
        /// has no keys. If TempMWScripts is null, the loop throws, and the catch returns true. The
        /// logged count is the number of product keys.
        /// </summary>
        public bool IsMWScriptEmpty()
        {
            bool ret_val = true;

            try
            {
                foreach (KeyValuePair<string, List<InstrumentMaster>> item in TempMWScripts)
                {
                    if (item.Value.Count > 0)
                    {
                        ret_val = false;
                        break;
                    }
                }

                Log4FenbeNor.LogInformation(string.Format("IsMWScriptEmpty : TempMWScripts.Values.Count={0}", TempMWScripts.Values.Count));

            }
            catch (Exception ex)
            {
                ret_val = true;
                Log4FenbeNor.LogError(ex.ToString());
            }

            return ret_val;
        }

        /// <summary>
        /// This method constructs a stock query request for multiple instruments. 
        /// This method is called while subscribe and unsubscribe requests needs to be initiated for multiple instruments.
        /// </summary>
        /// <param name="MWScripts">Dictiionary of List of Instruments</param>
        /// <param name="Mode">Subscribe Mode (Subscribe/ Unsubscribe)</param>
        public void SendMultipleInstrumentRequest(Dictionary<string, List<InstrumentMaster>> MWScripts, SubscriptionMode Mode)
        {

            // Marks a new watch as started, closes the stock poll gate, and records the batch in
            // TempMWScripts before the request is built; AmendMWScripts logs its own errors.
            CacheManager.CacheManager.NewWatchInitiated = true;

            //'To disable poll till the reply is received for the query           
            MarketProcessCompleted = false;

            AmendMWScripts(MWScripts);

            try
            {
                // A Count is never negative, so only a null dictionary skips the body.
                if (MWScripts != null && MWScripts.Count >= 0)
                {
                    MarketInfoRequest Item = new MarketInfoRequest();
                    Item.APITopic = FenbeNor.ObjectFactory.APITopic.PRICQRYQ.ToString();
                    Item.APIVersion = "1.0";
                    Item.CIFCode = "ES";

                    // Subscribe uses request type "7" in UNICAST mode and "1" otherwise;
                    // UnSubscribe uses "8".
                    switch (Mode)
                    {
                        case SubscriptionMode.Subscribe:
                            // Unicast
                            if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.UNICAST)
                            {
                                Item.RequestType = "7";
                            }
                            else // Multicast
                            {
                                Item.RequestType = "1";
                            }
                            break;
                        case SubscriptionMode.UnSubscribe:
                            Item.RequestType = "8";
                            break;
                    }

                    Item.TransDate = 0;
                    Item.TransTime = 0;
                    // NoOfProducts is the number of product keys, and each product's NoOfSymbols
                    // is its list length. For example, two products with 3 and 1 instruments give
                    // NoOfProducts 2 and symbol counts 3 and 1.
                    Item.NoOfProducts = (short)MWScripts.Count;

                    foreach (KeyValuePair<string, List<InstrumentMaster>> item in MWScripts)
                    {
                        ProductRequest ProdReq = new ProductRequest();
                        List<InstrumentMaster> ObjInstruments = item.Value;
                        ProdReq.NoOfSymbols = (short)ObjInstruments.Count;

                        foreach (InstrumentMaster instrument in ObjInstruments)
                        {
                            if (instrument.StockItemData != null)
                            {
                                //'Split Exch and Prod from key
                                char[] _splitChar = "_".ToCharArray();
                                string[] _splitData = instrument.StockItemData.Exchange_Product.Split(_splitChar);

                                string ProdCode = "";

                                // ExDestination and Product are set again for every instrument in
                                // the list, so the last instrument's exchange and product are the
                                // ones sent.
                                if (CacheManager.CacheManager.ExchangeDictonary.ContainsKey(_splitData[0]))
                                {
                                    ProdCode = CacheManager.CacheManager.ExchangeDictonary[_splitData[0]].APIValue;
                                }
                                ProdReq.ExDestination = ProdCode;

                                FenbenorEnum ObjproTag = CacheManager.CacheManager.GetProduct(_splitData[0], _splitData[1]);
                                if (ObjproTag != null)
                                {
                                    ProdReq.Product = ObjproTag.APIValue;
                                }

                                StockRequest stockRequest = new StockRequest();
                                stockRequest.UniqueSymbol = instrument.StockItemData.UniqueSymbol;
                                stockRequest.UniqueSymbolAPI = instrument.StockItemData.UniqueSymbolAPI;
                                ProdReq.AddSymbolList(stockRequest);
                            }
                        }
                        Item.AddProductList(ProdReq);
                    }

                    // An empty dictionary gives NoOfProducts 0. That case is logged, and nothing
                    // is queued.
                    if (Item.NoOfProducts > 0)
                    {
                        //'Create the request to the server 
                        if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.MULTICAST_MARKETDATA)
                        {
                            ObjAdaptor.OutGoingObjQueue.Push(Item);
                        }
                        else
                        {
                            ObjAdaptor.MarketDataOutGoingObjQueue.Push(Item);
                        }
                    }
                    else
                    {
                        Log4FenbeNor.LogInformation(string.Format("SendMultipleInstrumentRequest : There is no product available, skipping request"));

                    }

                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Like SendMultipleInstrumentRequest, but it leaves out instruments whose APITopic is
        /// "DONE", which ResetSentFlag_TempList sets. A product left with no instruments is not
        /// added and is taken off NoOfProducts. For example, three products where one has only
        /// "DONE" instruments go out as NoOfProducts 2. It also leaves TempMWScripts and
        /// NewWatchInitiated unchanged.
        /// </summary>
        public void SendMultipleInstrumentRequest_MultipleHub(Dictionary<string, List<InstrumentMaster>> MWScripts, SubscriptionMode Mode)
        {
            // Multiple hub request the instrument one product by product
            try
            {

                //'To disable poll till the reply is received for the query           
                MarketProcessCompleted = false;


                if (MWScripts != null && MWScripts.Count >= 0)
                {

                    Log4FenbeNor.LogInformation(string.Format("SendMultipleInstrumentRequest_MultipleHub : MWScripts.Values.Count={0}", MWScripts.Values.Count));


                    MarketInfoRequest Item = new MarketInfoRequest();
                    Item.APITopic = FenbeNor.ObjectFactory.APITopic.PRICQRYQ.ToString();
                    Item.APIVersion = "1.0";
                    Item.CIFCode = "ES";

                    switch (Mode)
                    {
                        case SubscriptionMode.Subscribe:
                            // Unicast
                            if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.UNICAST)
                            {
                                Item.RequestType = "7";
                            }
                            else // Multicast
                            {
                                Item.RequestType = "1";
                            }
                            break;
                        case SubscriptionMode.UnSubscribe:
                            Item.RequestType = "8";
                            break;
                    }

                    Item.TransDate = 0;
                    Item.TransTime = 0;
                    Item.NoOfProducts = (short)MWScripts.Count;

                    foreach (KeyValuePair<string, List<InstrumentMaster>> item in MWScripts)
                    {
                        ProductRequest ProdReq = new ProductRequest();
                        List<InstrumentMaster> ObjInstruments = item.Value;
                        // Counts only the instruments actually added, so NoOfSymbols matches the
                        // symbols in the request.
                        short dataCount = 0;

                        foreach (InstrumentMaster instrument in ObjInstruments)
                        {
                            //if not to DONE, means ID has been retrieved already from server
                            if ((instrument.StockItemData != null) && (instrument.StockItemData.APITopic != "DONE"))
                            {
                                dataCount++;

                                //'Split Exch and Prod from key
                                char[] _splitChar = "_".ToCharArray();
                                string[] _splitData = instrument.StockItemData.Exchange_Product.Split(_splitChar);

                                string ProdCode = "";
                                if (CacheManager.CacheManager.ExchangeDictonary.ContainsKey(_splitData[0]))
                                {
                                    ProdCode = CacheManager.CacheManager.ExchangeDictonary[_splitData[0]].APIValue;
                                }
                                ProdReq.ExDestination = ProdCode;

                                FenbenorEnum ObjproTag = CacheManager.CacheManager.GetProduct(_splitData[0], _splitData[1]);
                                if (ObjproTag != null)
                                {
                                    ProdReq.Product = ObjproTag.APIValue;
                                }

                                StockRequest stockRequest = new StockRequest();
                                stockRequest.UniqueSymbol = instrument.StockItemData.UniqueSymbol;
                                stockRequest.UniqueSymbolAPI = instrument.StockItemData.UniqueSymbolAPI;
                                ProdReq.AddSymbolList(stockRequest);
                            }
                        }

                        if (dataCount > 0)
                        {
                            ProdReq.NoOfSymbols = dataCount;
                            Item.AddProductList(ProdReq);
                        }
                        else
                        {
                            Item.NoOfProducts = (short)(Item.NoOfProducts - 1);/*decrementing the noofproducts*/
                        }

                    }

                    if (Item.NoOfProducts > 0)
                    {
                        //'Create the request to the server 
                        if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.MULTICAST_MARKETDATA)
                        {
                            ObjAdaptor.OutGoingObjQueue.Push(Item);
                        }
                        else
                        {
                            ObjAdaptor.MarketDataOutGoingObjQueue.Push(Item);
                        }
                    }
                    else
                    {
                        Log4FenbeNor.LogInformation(string.Format("SendMultipleInstrumentRequest_MultipleHub : There is no product available, skipping request"));

                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// This will send request to known subscription list of the instruments,
        /// This is polling request for the latest data
        /// This method is called from timer event
        /// And it will be cyclic, can't be used for new instruments
        /// </summary>
        /// <param name="LastRequestDate">Transaction Date</param>
        /// <param name="LastRequestTime">Transaction Time</param>
        public void SendStockQuery(long LastRequestDate, long LastRequestTime)
        {
            // Builds one poll request over every product in the table, holding only the symbols
            // whose SentFlag is true. Products with no flagged symbol are left out, and nothing is
            // queued when no product qualifies.
            MarketInfoRequest Item = new MarketInfoRequest();

            try
            {
                int _NoOfProducts = 0, _NoOfSymbols = 0;
                bool _SentFlag = false;

                Item.APITopic = FenbeNor.ObjectFactory.APITopic.PRICQRYQ.ToString();
                Item.APIVersion = "1.0";
                Item.CIFCode = "ES";

                // A positive last request date sends request type "6" with that date and time.
                // Zero or a negative date sends type "5" with date and time left at their
                // defaults.
                if (LastRequestDate > 0)
                {
                    Item.TransDate = LastRequestDate;
                    Item.TransTime = LastRequestTime;
                    Item.RequestType = "6";
                }
                else
                {
                    Item.RequestType = "5";
                }

                _NoOfProducts = 0;

                foreach (KeyValuePair<string, MarketInfoRequestHelper> item in SubcriptionList)
                {
                    ProductRequest ProdReq = new ProductRequest();
                    _NoOfSymbols = 0;
                    _SentFlag = false;

                    foreach (KeyValuePair<string, MarketSubcribtionInfo> Msi in item.Value.NoOfSubscription)
                    {
                        if (Msi.Value.SentFlag == true)
                        {
                            _SentFlag = true;
                            // The indexer throws if the symbol has since left the instrument
                            // master. The catch below logs it, and no request is sent for this
                            // poll.
                            InstrumentMaster Instrument = CacheManager.CacheManager.GetInstrumentMaster[Msi.Key];

                            //'Split Exch and Prod from key
                            char[] _splitChar = "_".ToCharArray();
                            string[] _splitData = Instrument.StockItemData.Exchange_Product.Split(_splitChar);

                            if (CacheManager.CacheManager.ExchangeDictonary.ContainsKey(_splitData[0]))
                            {
                                ProdReq.ExDestination = (CacheManager.CacheManager.ExchangeDictonary[_splitData[0]].APIValue);
                            }

                            FenbenorEnum objProTag = CacheManager.CacheManager.GetProduct(_splitData[0], _splitData[1]);
                            if (objProTag != null)
                            {
                                ProdReq.Product = objProTag.APIValue;
                            }

                            StockRequest objScrpTag = new StockRequest();
                            objScrpTag.UniqueSymbol = Instrument.StockItemData.UniqueSymbol;
                            objScrpTag.UniqueSymbolAPI = Instrument.StockItemData.UniqueSymbolAPI;

                            // Every symbol included in the poll is marked subscribed on its trade
                            // info.
                            Instrument.MarketItemData.TradeInfo.IsSubscribed = true;
                            ProdReq.AddSymbolList(objScrpTag);

                            _NoOfSymbols++;
                        }
                    }



                    if (_SentFlag)
                    {
                        _NoOfProducts++;
                        ProdReq.NoOfSymbols = (Int16)_NoOfSymbols;
                        Item.AddProductList(ProdReq);
                    }
                }

                // NoOfProducts counts only the products that had at least one flagged symbol.
                // Queue choice follows the same PriceQueryFlag rule as RequestQuery.
                if (_NoOfProducts > 0)
                {
                    Item.NoOfProducts = (Int16)_NoOfProducts;
                    //'Create the request to the server
                    if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.MULTICAST_MARKETDATA)
                    {
                        ObjAdaptor.OutGoingObjQueue.Push(Item);
                    }
                    else
                    {
                        ObjAdaptor.MarketDataOutGoingObjQueue.Push(Item);
                    }
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// With ResetAll, every subscribed symbol is put back into the poll. Otherwise only the
        /// given instrument's SentFlag is cleared, so SendStockQuery stops asking for it while its
        /// count is kept. A null Instrument with ResetAll false throws, and the exception is
        /// logged.
        /// </summary>
        public void ResetSentFlag(bool ResetAll,InstrumentMaster Instrument = null)
        {
            try
            {
                if (ResetAll)
                {
                    foreach (KeyValuePair<string, MarketInfoRequestHelper> item in SubcriptionList)
                    {
                        foreach (KeyValuePair<string, MarketSubcribtionInfo> Msi in item.Value.NoOfSubscription)
                        {
                            Msi.Value.SentFlag = true;
                        }
                    }
                }
                else
                {
                    // The product key here comes from MarketItemData.Exchange_Product, while the
                    // symbol key comes from StockItemData.UniqueSymbol.
                    if (SubcriptionList.ContainsKey(Instrument.MarketItemData.Exchange_Product))
                    {
                        MarketInfoRequestHelper TempRequest = SubcriptionList[Instrument.MarketItemData.Exchange_Product];
                        if (TempRequest.NoOfSubscription.ContainsKey(Instrument.StockItemData.UniqueSymbol))
                        {
                            MarketSubcribtionInfo Msi = TempRequest.NoOfSubscription[Instrument.StockItemData.UniqueSymbol];
                            Msi.SentFlag = false;

                            Instrument.MarketItemData.ResetTradeFragmentNotification = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// With ResetAll, every pending instrument is marked "DONE", so
        /// SendMultipleInstrumentRequest_MultipleHub skips it; the new-watch flag is then cleared
        /// and the pending dictionary emptied. Because that dictionary may be the same object a
        /// caller passed in earlier, the caller's copy is emptied too.
        /// </summary>
        public void ResetSentFlag_TempList(bool ResetAll, InstrumentMaster Instrument = null)
        {
            try
            {
                if (_TempMWScripts == null)
                    return;

                if (ResetAll)
                {
                    foreach (KeyValuePair<string, List<InstrumentMaster>> item in _TempMWScripts)
                    {
                        List<InstrumentMaster> Instruments = item.Value;

                        foreach (InstrumentMaster instrument in Instruments)
                        {
                            if (instrument.StockItemData != null)
                            {
                                instrument.StockItemData.APITopic = "DONE";
                            }
                        }
                    }

                    CacheManager.CacheManager.NewWatchInitiated = false;
                    _TempMWScripts.Clear();
                }
                else
                {
                    List<string> EmptyKeys = new List<string>();
                    foreach (KeyValuePair<string, List<InstrumentMaster>> item in _TempMWScripts)
                    {
                        List<InstrumentMaster> Instruments = item.Value;
                        // List.Remove takes out only the first match, so in BOTH or
                        // MULTICAST_MARKETDATA mode a pending list [A, B, A] becomes [B, A]. In
                        // UNICAST mode RemoveAll gives [B]. Any other mode removes nothing.
                        if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.BOTH ||
                             CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.MULTICAST_MARKETDATA)
                        {
                            Instruments.Remove(Instrument);
                        }
                        else if (CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.UNICAST)
                        {
                            Instruments.RemoveAll(item1 => item1.Equals(Instrument));
                        }

                        if (Instruments.Count > 0)
                        {
                            continue;
                        }
                        else
                        {
                            EmptyKeys.Add(item.Key);
                            continue;
                        }
                    }



                    // Empty keys are removed after the loop, because changing the dictionary while
                    // enumerating it throws.
                    foreach (string str in EmptyKeys)
                    {
                        _TempMWScripts.Remove(str);
                    }
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Applies a batch to the reference counts and trims MWScripts down to the symbols that
        /// need a request. For Subscribe, only symbols new to the table stay. For UnSubscribe,
        /// symbols whose last registration is removed stay, as do symbols not found in the table.
        /// </summary>
        private void ProcessMWItems(ref Dictionary<string, List<InstrumentMaster>> MWScripts, SubscriptionMode SubscribeMode)
        {
            try
            {
                if (SubscribeMode == SubscriptionMode.Subscribe)
                {
                    List<string> KeysToRemove = new List<string>();
                    foreach (KeyValuePair<string, List<InstrumentMaster>> item in MWScripts)
                    {
                        if (SubcriptionList.ContainsKey(item.Key))
                        {
                            List<InstrumentMaster> Instruments = item.Value;
                            List<InstrumentMaster> RemoveInstruments = new List<InstrumentMaster>();

                            foreach (InstrumentMaster instrument in Instruments)
                            {
                                MarketInfoRequestHelper TempRequest = SubcriptionList[item.Key];

                                // An already-subscribed symbol gets its count raised, is taken out
                                // of the batch so it is not requested again, and has IsSubscribed
                                // cleared.
                                if (TempRequest.NoOfSubscription.ContainsKey(instrument.StockItemData.UniqueSymbol))
                                {
                                    MarketSubcribtionInfo scrbinfo = TempRequest.NoOfSubscription[instrument.StockItemData.UniqueSymbol];
                                    scrbinfo.SubscriptionCount = scrbinfo.SubscriptionCount + 1;
                                    TempRequest.NoOfSubscription.Remove(instrument.StockItemData.UniqueSymbol);
                                    TempRequest.NoOfSubscription.Add(instrument.StockItemData.UniqueSymbol, scrbinfo);
                                    RemoveInstruments.Add(instrument);
                                    instrument.MarketItemData.TradeInfo.IsSubscribed = false;
                                }
                                else
                                {
                                    //Send instrument request 
                                    MarketSubcribtionInfo NewScriptList = new MarketSubcribtionInfo();
                                    NewScriptList.SubscriptionCount = 1;
                                    NewScriptList.SentFlag = true;
                                    instrument.MarketItemData.ResetTradeFragmentNotification = false;

                                    TempRequest.NoOfSubscription.Add(instrument.StockItemData.UniqueSymbol, NewScriptList);
                                    instrument.MarketItemData.TradeInfo.IsSubscribed = true;

                                }
                            }

                            // Removal happens after the inner loop, because changing the list
                            // while enumerating it throws.
                            foreach (InstrumentMaster instrument in RemoveInstruments)
                            {
                                Instruments.Remove(instrument);
                            }
                            RemoveInstruments.Clear();
                            RemoveInstruments = null;
                            // A product left with no new symbols is dropped from the batch after
                            // the outer loop.
                            if (Instruments.Count == 0)
                            {
                                KeysToRemove.Add(item.Key);
                            }
                        }
                        else
                        {
                            List<InstrumentMaster> Instruments = item.Value;
                            MarketInfoRequestHelper TempRequest = new MarketInfoRequestHelper();

                            foreach (InstrumentMaster instrument in Instruments)
                            {
                                //Record not found
                                //processing individual records
                                MarketSubcribtionInfo scrbinfo = new MarketSubcribtionInfo();
                                scrbinfo.SubscriptionCount = 1;
                                scrbinfo.SentFlag = true;
                                instrument.MarketItemData.ResetTradeFragmentNotification = false;

                                // Inside a new product, a symbol that appears twice in the batch,
                                // such as a spot added for two instruments, ends with a count of
                                // 2. It stays in the list both times.
                                if (!TempRequest.NoOfSubscription.ContainsKey(instrument.StockItemData.UniqueSymbol))
                                {
                                    TempRequest.NoOfSubscription.Add(instrument.StockItemData.UniqueSymbol, scrbinfo);
                                    instrument.MarketItemData.TradeInfo.IsSubscribed = true;
                                }
                                else
                                {
                                    TempRequest.NoOfSubscription[instrument.StockItemData.UniqueSymbol].SubscriptionCount = TempRequest.NoOfSubscription[instrument.StockItemData.UniqueSymbol].SubscriptionCount + 1;
                                    instrument.MarketItemData.TradeInfo.IsSubscribed = false;
                                }
                            }
                            SubcriptionList.Add(item.Key, TempRequest);
                        }
                    }

                    foreach (string key in KeysToRemove)
                    {
                        MWScripts.Remove(key);
                    }

                }
                else if (SubscribeMode == SubscriptionMode.UnSubscribe)
                {

                    Dictionary<string, List<InstrumentMaster>> TempInstList = new Dictionary<string, List<InstrumentMaster>>();
                    List<InstrumentMaster> TempInstruments = null;

                    //Collect Instrument from the given list
                    foreach (KeyValuePair<string, List<InstrumentMaster>> item in MWScripts)
                    {
                        List<InstrumentMaster> Instruments = item.Value;
                        string ProdCode = item.Key;

                        TempInstruments = new List<InstrumentMaster>();

                        foreach (InstrumentMaster instrument in Instruments)
                        {
                            string USymbol = instrument.StockItemData.UniqueSymbol;

                            if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(USymbol))
                            {
                                InstrumentMaster TempInstRec = CacheManager.CacheManager.GetInstrumentMaster[USymbol];

                                char[] _splitChar = "_".ToCharArray();
                                string[] _splitData = TempInstRec.StockItemData.Exchange_Product.Split(_splitChar);

                                if (SubcriptionList.ContainsKey(TempInstRec.StockItemData.Exchange_Product))
                                {
                                    MarketInfoRequestHelper TempRequest = SubcriptionList[TempInstRec.StockItemData.Exchange_Product];

                                    if (TempRequest.NoOfSubscription.ContainsKey(USymbol))
                                    {
                                        //'Decrement the Subscribe Count
                                        int SubscriptionCount = TempRequest.NoOfSubscription[USymbol].SubscriptionCount;

                                        // Last registration: the entry (and the product, when it
                                        // becomes empty) is removed. The instrument stays in the
                                        // batch so that an unsubscribe can be sent for it.
                                        if (SubscriptionCount <= 1)
                                        {
                                            //'if single count inform the instrument to MC
                                            TempRequest.NoOfSubscription.Remove(USymbol);

                                            if (TempRequest.NoOfSubscription.Count <= 0)
                                            {
                                                SubcriptionList.Remove(TempInstRec.StockItemData.Exchange_Product);
                                            }
                                            instrument.MarketItemData.TradeInfo.IsSubscribed = false;

                                        }
                                        else
                                        {
                                            //'Decrement the Subscribe Count
                                            MarketSubcribtionInfo iScrbData = TempRequest.NoOfSubscription[USymbol];
                                            TempRequest.NoOfSubscription.Remove(USymbol);
                                            iScrbData.SubscriptionCount = iScrbData.SubscriptionCount - 1;
                                            TempRequest.NoOfSubscription.Add(USymbol, iScrbData);
                                            TempInstruments.Add(TempInstRec);
                                        }
                                    }
                                }
                                TempInstRec = null;
                                _splitChar = null;
                            }

                        }

                        // Removal runs after the inner loop, because changing a list while
                        // enumerating it throws.
                        if (TempInstruments.Count > 0)
                        {
                            foreach (InstrumentMaster instrument in TempInstruments)
                            {
                                Instruments.Remove(instrument);
                            }
                            TempInstruments.Clear();
                        }

                        TempInstruments = null;

                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

		#endregion

        #region IDisposable Members

        /// <summary>
        /// Both timers are stopped here, and the other-market timer is also disposed. The
        /// subscription list is set to null, so later calls that read it throw, and those
        /// exceptions are logged by their own handlers.
        /// </summary>
        public void Dispose()
        {
            // The polling timer reference is set to null, while the other-market timer keeps its
            // reference after disposal.
            if (m_PollingTimer != null)
            {
                m_PollingTimer.Stop();
                m_PollingTimer = null;
            }

            if (m_OtherMarketTimer != null)
            {
                m_OtherMarketTimer.Stop();
                m_OtherMarketTimer.Dispose();
            }

            SubcriptionList = null;

        }

        #endregion

        #region "SYVOTIX Specific Methods"

        /// <summary>
        /// Send request to server
        /// </summary>
        public void OtherMarketPollingRequest()
        {
            // Sends nothing unless a user context exists, its logged-on status is "1" and no
            // logoff has been requested. It then sends a recovery request for each other market
            // that is subscribed and has left the INITIAL state.
            if (CacheManager.CacheManager.EnableMessageParserLog)
            {
                Log4FenbeNor.LogInformation("UserContext.....OtherMarketPollingRequest....."
                               + CacheManager.CacheManager.UserContext);
                Log4FenbeNor.LogInformation("UserContext.....OtherMarketPollingRequest....."
                               + (CacheManager.CacheManager.UserContext != null ? CacheManager.CacheManager.UserContext.UserLoggedOnStatus : null));
                Log4FenbeNor.LogInformation("LogoffRequested.....IndexNewsPollingRequest....."
                               + CacheManager.CacheManager.LogoffRequested);
            }
 
            if (CacheManager.CacheManager.UserContext == null)
            {
                return;
            }
            if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus == null)
            {
                return;
            }
            if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != "1")
            {
                return;
            }
            if (CacheManager.CacheManager.LogoffRequested)
            {
                return;
            }

            // Runs on each other-market timer tick, through the handler that disables and
            // re-enables that timer.
            foreach (KeyValuePair<OtherMarket, OtherMarketInfo> item in CacheManager.CacheManager.OtherMarketRequestInfo)
            {
                OtherMarketInfo Info = item.Value;
                if ((Info.Subcribed) && (Info.OtherMarketState != OtherMarketState.INITIAL))
                {
                    PopulateOtherMarketRequest(Info);
                }

            }
        }


        /// <summary>
        /// Recovery requests always go to OutGoingObjQueue, whatever the feed mode. The start
        /// sequence is the market's last sequence number, the end sequence is 0, the subject id is
        /// the market's numeric enum value, and the date is the system date.
        /// </summary>
        public void PopulateOtherMarketRequest(OtherMarketInfo _OtherMarketInfo)
        {


            // Check for Kritika. If market is Kritika and M/C mode.
            if (_OtherMarketInfo.OtherMarket == OtherMarket.KRITIKA &&
                CacheManager.CacheManager.ConnectionAttributes.PriceQueryFlag == PriceFeedMode.MULTICAST_MARKETDATA
                )
            {
                // Kritika Ticker not required in M/C mode
                if (CacheManager.CacheManager.EnableMessageParserLog)
                {
                    Log4FenbeNor.LogInformation("Skipping Ticker recovery request in Multicast mode.");
                }
            }
            else // else send the GAP recovery request
            {
                OtherMarketOrder OtherMarket = new OtherMarketOrder();

                OtherMarket.SubjectId = (short)_OtherMarketInfo.OtherMarket;
                OtherMarket.Mode = _OtherMarketInfo.OtherMarketMode.ToString();
                OtherMarket.StartSequnceNUM = _OtherMarketInfo.LastSequenceNo;
                OtherMarket.EndSequnceNUM = 0;
                OtherMarket.Date = CacheManager.CacheManager.ApplicationCache.SystemDate;
                OtherMarket.APITopic = FenbeNor.ObjectFactory.APITopic.RECREQ.ToString();

                ObjAdaptor.OutGoingObjQueue.Push(OtherMarket);
            }
        }

        /// <summary>
        /// Applies the same login checks as OtherMarketPollingRequest. When a check returns early,
        /// IndexProcessCompleted, which the polling handler has already set false, stays false, so
        /// later index/news polls wait until it is set true again.
        /// </summary>
        public void IndexNewsPollingRequest()
        {
            if (CacheManager.CacheManager.EnableMessageParserLog)
            {
                if (CacheManager.CacheManager.EnableMessageParserLog)
                {
                    Log4FenbeNor.LogInformation("UserContext.....IndexNewsPollingRequest....."
                                   + CacheManager.CacheManager.UserContext);
                    Log4FenbeNor.LogInformation("UserContext.....IndexNewsPollingRequest....."
                                   + (CacheManager.CacheManager.UserContext != null ? CacheManager.CacheManager.UserContext.UserLoggedOnStatus : null));

                    Log4FenbeNor.LogInformation("LogoffRequested.....IndexNewsPollingRequest....."
                                   + CacheManager.CacheManager.LogoffRequested);
                }
            }

            if (CacheManager.CacheManager.UserContext == null)
            {
                return;
            }
            if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus == null)
            {
                return;
            }
            if (CacheManager.CacheManager.UserContext.UserLoggedOnStatus != "1")
            {
                return;
            }
            if (CacheManager.CacheManager.LogoffRequested)
            {
                return;
            }
            IndexInfoRequest TempRequest = new IndexInfoRequest();

            // Request type "4" carries the last index date and time kept in CacheManager. Both
            // news dates are the current system date, with their own last times.
            TempRequest.RequestType = "4";
            TempRequest.LastIndexDate = CacheManager.CacheManager.m_lLastIndexDate;
            TempRequest.LastIndexTime = CacheManager.CacheManager.m_lLastIndexTime;

            TempRequest.LastNewsDate = CacheManager.CacheManager.ApplicationCache.SystemDate;
            TempRequest.LastNewsTime = CacheManager.CacheManager.m_lLastNewsTime;

            //'Market News
            TempRequest.LastMarketNewsDate = CacheManager.CacheManager.ApplicationCache.SystemDate;
            TempRequest.LastMarketNewsTime = CacheManager.CacheManager.m_lLastMarketNewsTime;

            TempRequest.APITopic = FenbeNor.ObjectFactory.APITopic.IDXNEWSQ.ToString();
            // Index/news requests always go to OutGoingObjQueue, whatever PriceQueryFlag is.
            ObjAdaptor.OutGoingObjQueue.Push(TempRequest);
        }

        #endregion
    }
}
