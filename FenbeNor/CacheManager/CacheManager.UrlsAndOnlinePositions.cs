/*
 * Builds page URLs from stored templates, converts between display strings and API values for
 * product, board, settlement, time-in-force and SOR type, and keeps the local trade-position cache
 * current as fills arrive. UpdateOnlinePosition reads the rows returned by GetLocalPositionData
 * and offsets a fill against the client's INTRADAY rows. It moves the matched quantity into a
 * DELIVERY row for EQUITY or a CARYFWD row for other products, posting each leg through
 * UpdateLocalPosition. UpdateLocalPosition finds or creates the LocalPosition in
 * m_ObjLocalPositionItems under the key ClientID+Product+Symbol+CashMargin. It then recomputes
 * buy, sell and net totals, moves the row to the front of m_LocalTradePosition and calls the
 * investor, stock and symbol-segment updates before raising events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Dapfor.Net.Data;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.ObjectFactory.DB_Layers;
using System.Web;
using System.Runtime.InteropServices;
#region CacheManager
using System.Xml;


namespace FenbeNor.CacheManager
{
    public static partial class CacheManager
    {
        #region "Private Methods"
        #region "URL Formatting"
        /// <summary>
        /// For a STATIC entry the stored URL is returned unchanged; any other entry is split on '|'
        /// and the pieces are joined in order. Token pieces are replaced by a value and all other
        /// pieces are kept as trimmed literal text. Values is positional: 0 email, 1 password, 2
        /// verification code, 3 verification id, 4 input code, 5 eKYC id, 6 logon type, 7 logon
        /// result, 8 message, 9 first name, 10 last name, 11 full name. For example, the template
        /// "WEBURL|:|WEBPORT|/p?u=|USERCODE" yields the Web host, ":", the port, "/p?u=" and the
        /// encoded user code.
        /// </summary>
        public static string GetURL(string URLKey, params object[] Values)
        {
            // Stays null when URLKey is not in m_WebPageURL. Concatenating onto null acts as an
            // empty string, so the first piece starts the result. When an exception is swallowed
            // below, the text built up to that point is what gets returned.
            string strURL = null;
            try
            {
                if (m_WebPageURL.ContainsKey(URLKey))
                {
                    WebURL ObjWebURL = m_WebPageURL[URLKey];
                    if (ObjWebURL.UrlType == WebURLType.STATIC)
                    {
                        strURL = ObjWebURL.URL;
                    }
                    else
                    {
                        // Tokens are matched exactly and case-sensitively against the
                        // WebPageURLParams member names, so a piece with stray spaces around a
                        // token name is treated as literal text instead.
                        string[] strParam = ObjWebURL.URL.Split('|');
                        if (strParam != null)
                        {
                            for (int iTemp = 0; iTemp < strParam.Length; iTemp++)
                            {
                                if (strParam[iTemp].Equals(WebPageURLParams.WEBURL.ToString()))
                                {
                                    // Host and port both come from the Web connection attribute.
                                    // If the attribute is missing, nothing is appended for the
                                    // piece and nothing is logged; if only its URL is missing, a
                                    // log line is written instead.
                                    FenbeNor.ObjectFactory.Attributes _Attribute = CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.Web);
                                    if (_Attribute != null)
                                    {
                                        if (_Attribute.URL != null)
                                        {
                                            strURL = strURL + _Attribute.URL.Trim();
                                        }
                                        else
                                        {
                                            Utilities.Log4FenbeNor.LogInformation("Web URL NOT FOUND !!!");
                                        }
                                    }
                                    continue;
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.WEBPORT.ToString()))
                                {
                                    FenbeNor.ObjectFactory.Attributes _Attribute = CacheManager.ConnectionAttributes.GetConnectionAttribute(ConnectionAttributesType.Web);
                                    if (_Attribute != null)
                                    {
                                        if (_Attribute.WebPort != null)
                                        {
                                            // The port is appended as plain text, so the template
                                            // itself must supply any ":" separator before it.
                                            strURL = strURL + _Attribute.WebPort.Trim();
                                        }
                                        else
                                        {
                                            Utilities.Log4FenbeNor.LogInformation("Web URL PORT NOT FOUND !!!");
                                        }
                                    }
                                    continue;
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.EMAILID.ToString()))
                                {
                                    // Encoding keeps characters such as '&', '=' or spaces in user
                                    // input from splitting the query string. Values must hold at
                                    // least one item for a template that contains this token.
                                    strURL = strURL + HttpUtility.UrlEncode(Values[0].ToString());
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.PASSWORD.ToString()))
                                {
                                    strURL = strURL + HttpUtility.UrlEncode(Values[1].ToString());
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.VERIFICATIONCODE.ToString()))
                                {
                                    strURL = strURL + HttpUtility.UrlEncode(Values[2].ToString());
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.VERIFICATIONID.ToString()))
                                {
                                    strURL = strURL + HttpUtility.UrlEncode(Values[3].ToString());
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.INPUTCODE.ToString()))
                                {
                                    strURL = strURL + HttpUtility.UrlEncode(Values[4].ToString());
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.EKYCID.ToString()))
                                {
                                    // Unlike the other caller-supplied values, the eKYC id is
                                    // appended without URL encoding, so it must already be safe
                                    // for a URL.
                                    strURL = strURL + Values[5].ToString();
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.USERCODE.ToString()))
                                {
                                    // These three values come from the current UserContext, not
                                    // from Values, so templates that use only these tokens need no
                                    // arguments.
                                    strURL = strURL + HttpUtility.UrlEncode(CacheManager.UserContext.UserCode);
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.OFFICEID.ToString()))
                                {
                                    strURL = strURL + HttpUtility.UrlEncode(CacheManager.UserContext.OfficeID.Trim());
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.PARTICIPANTID.ToString()))
                                {
                                    strURL = strURL + HttpUtility.UrlEncode(CacheManager.UserContext.ParticipantID.Trim());
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.SESSIONCONTEXT.ToString()))
                                {
                                    // The session context is appended exactly as stored, with no
                                    // encoding or trimming.
                                    strURL = strURL + UserContext.SessionContext;
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.LOGONTYPE.ToString()))
                                {
                                    strURL = strURL + HttpUtility.UrlEncode(Values[6].ToString());
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.LOGONRESULT.ToString()))
                                {
                                    strURL = strURL + HttpUtility.UrlEncode(Values[7].ToString());
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.MESSAGE.ToString()))
                                {
                                    strURL = strURL + HttpUtility.UrlEncode(Values[8].ToString());
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.FIRSTNAME.ToString()))
                                {
                                    strURL = strURL + HttpUtility.UrlEncode(Values[9].ToString());
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.LASTNAME.ToString()))
                                {
                                    strURL = strURL + HttpUtility.UrlEncode(Values[10].ToString());
                                }
                                else if (strParam[iTemp].Equals(WebPageURLParams.FULLNAME.ToString()))
                                {
                                    strURL = strURL + HttpUtility.UrlEncode(Values[11].ToString());
                                }
                                else
                                {
                                    // Any piece that is not a token is literal text such as a
                                    // path, "?" or "&name=". Only its surrounding whitespace is
                                    // removed.
                                    strURL = strURL + strParam[iTemp].Trim();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return strURL;
        }

        #endregion URL Formatting

        #region "Internal Cache Operation"
        /// <summary>
        /// Gets the Product.
        /// </summary>
        /// <param name="product">Displayed Product</param>
        /// <returns></returns>
        public static string GetProductEnumAPIValue(string product)
        {
            // Returns null when product is null or does not parse; the exception is swallowed.
            string val = null;
            try
            {
                // Parses the member name, then returns the enum's integer value as text; a member
                // whose value is 3 gives "3". Enum.Parse also accepts a numeric string, which is
                // returned as that number.
                object board = (int)Enum.Parse(typeof(Product), product);
                val = board.ToString();
            }
            catch
            {
            }
            return val;
        }

        /// <summary>
        /// Gets the Board.
        /// </summary>
        /// <param name="boardApi">Message API Value</param>
        /// <returns></returns>
        public static string GetBoardEnumStringValue(string boardApi)
        {
            string val = null;
            try
            {
                // The API value is parsed as an OrderQryBoardID member name or number, and its
                // display text comes from GetStringValue. A parse failure is logged and the method
                // returns null.
                Type stringValues = typeof(OrderQryBoardID);
                object board = Enum.Parse(stringValues, boardApi);
                if (board != null)
                {
                    val = GetStringValue(board);
                }
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return val;
        }

        /// <summary>
        /// Gets the Board.
        /// </summary>
        /// <param name="board">Displayed Board</param>
        /// <returns></returns>
        public static string GetBoardEnumAPIValue(string board)
        {
            string val = null;
            try
            {
                // Matching ignores case by lowering both sides, and the first matching entry in
                // BoardData wins. A null board throws inside the try and the method returns null.
                foreach (FenbenorEnum item in BoardData)
                {
                    if (item.DisplayString.ToLower().Equals(board.ToLower()))
                    {
                        val = item.APIValue;
                        break;
                    }
                }
            
                
            }
            catch
            {
            }
            return val;
        }
        /// <summary>
        /// Gets the Settlement.
        /// </summary>
        /// <param name="SettlementApi">Message API Value</param>
        /// <returns></returns>
        public static string GetSettlementEnumStringValue(string SettlementApi)
        {
            string val = null;
            try
            {
                // Works like the board lookup above, but with OrderQrySettlementID; an unknown
                // value is logged and gives null.
                Type stringValues = typeof(OrderQrySettlementID);
                object settlement = Enum.Parse(stringValues, SettlementApi);
                if (settlement != null)
                {
                    val = GetStringValue(settlement);
                }
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return val;
        }
        /// <summary>
        /// Gets the Settlement.
        /// </summary>
        /// <param name="settlement">Displayed Settlement</param>
        /// <returns></returns>
        public static string GetSettlementEnumAPIValue(string settlement)
        {
            string val = null;
            try
            {
                foreach (FenbenorEnum item in SettlementData)
                {
                    // Unlike the board lookup, this comparison is case-sensitive, so the display
                    // text must match SettlementData exactly.
                    if (item.DisplayString.Equals(settlement))
                    {
                        val = item.APIValue;
                        break;
                    }
                }
            }
            catch
            {
            }
            return val;
        }
        /// <summary>
        /// Gets the Time in Force Display String.
        /// </summary>
        /// <param name="APIValue">Time in Force API Value</param>
        /// <returns></returns>
        public static string GetTimeInForceEnumDisplayString(string APIValue)
        {
            string val = null;
            try
            {
                // Parses the value into TimeInForce and returns GetStringValue of the result.
                // Errors are logged and give null.
                Type stringValues = typeof(TimeInForce);
                object tif = Enum.Parse(stringValues, APIValue);
                if (tif != null)
                {
                    val = GetStringValue(tif);
                }
            }
            catch (System.Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return val;
        }

        /// <summary>
        /// Gets the SOR Type Value.
        /// </summary>
        /// <param name="value">SOR Type Value</param>
        /// <returns></returns>
        public static string GetSORTypeValue(string value)
        {
            string val = null;
            try
            {
                // Converts in both directions. If value equals an item's APIValue, that item's
                // DisplayString is returned; if it equals the DisplayString, the APIValue is
                // returned. Each item is checked API value first, and the earliest item matching
                // either way wins. No match gives null.
                foreach (FenbenorEnum item in SORType)
                {
                    if (item.APIValue.Equals(value))
                    {
                        val = item.DisplayString;
                        break;
                    }
                    else if (item.DisplayString.Equals(value))
                    {
                        val = item.APIValue;
                        break;
                    }
                }
            }
            catch
            {
            }
            return val;
        }
        #endregion "Internal Cache Operation"

        #region "Position Cache Operations"

        /// <summary>
        /// JustSfter placeing order trade localPositin table should get update
        /// </summary>
        /// <param name="item"></param>
        public static void UpdateOnlinePositionOLD(BaseObject item)
        {

            // Offsets the order against the client's INTRADAY row and then books the same quantity
            // into DELIVERY for EQUITY or CARYFWD otherwise. The caller's order is changed in
            // place: its CashMargin, TradedQty and Price are overwritten.
            Orders itemOrder = (Orders)item;
            Orders opositeOrder = new Orders();
            //----Get Local Position item...
            LocalPosition posUpdate = new LocalPosition();
            LocalPosition carryFwdPosition = new LocalPosition();
            long criteriaQty = 0;
            double criteriaPrice = 0;
            long oppositeSegQty = 0;
            double matchingOrderPrice = 0;


            #region "get matching local position data"
            
            //get cf or trade or delivery as its matching policy if mathing positive quantity is there.--BUY

            if (m_ObjLocalPositionItems.ContainsKey(itemOrder.ClientID + itemOrder.Product + itemOrder.Symbol + "INTRADAY"))
            {
                // When this key is missing, posUpdate remains the empty LocalPosition created
                // above. Its traded quantities are then zero, so the matched quantity below stays
                // 0.
                posUpdate = m_ObjLocalPositionItems[itemOrder.ClientID + itemOrder.Product + itemOrder.Symbol + "INTRADAY"];
                itemOrder.CashMargin = "INTRADAY";
            }
            else
            {
                
                Log4FenbeNor.LogError("Unable to Fetch the Position Record from Local Position Dictioanary");
            }

            #endregion

            #region " if localposition is not null then populate for first segment.."
            if (posUpdate != null)
            {
                if (itemOrder.Side == "BUY")
                {
                    // BUY reads the row's buy quantity and average price, while SELL and SHORTSELL
                    // read the sell side. Math.Abs matters because UpdateLocalPosition stores sell
                    // quantities as negatives.
                    oppositeSegQty = Math.Abs((posUpdate).BuyTradedQty);
                    matchingOrderPrice = (double)(posUpdate).BuyTradedPrice;

                }
                else if (itemOrder.Side == "SELL")
                {
                    oppositeSegQty = Math.Abs((posUpdate).SellTradedQty);
                    matchingOrderPrice = (double)(posUpdate).SellTradedPrice;

                }
                else if (itemOrder.Side == "SHORTSELL")
                {
                    oppositeSegQty = Math.Abs((posUpdate).SellTradedQty);
                    matchingOrderPrice = (double)(posUpdate).SellTradedPrice;

                }


                if (oppositeSegQty > 0) // its opposite matched..
                {
                    // The matched quantity is the smaller of the row's quantity and
                    // ConvertedOrderQty. For example, with a row of 100 and an order of 40 it is
                    // 40; with a row of 30 and an order of 40 it is 30.
                    if (oppositeSegQty > itemOrder.ConvertedOrderQty)
                    {
                        criteriaQty = itemOrder.ConvertedOrderQty;
                    }
                    else
                    {
                        criteriaQty = oppositeSegQty;

                    }
                }

                // Posting the negative of the matched quantity at the row's average price takes it
                // back out of INTRADAY. UpdateLocalPosition adds TradedQty to the side totals, so
                // a negative value lowers them.
                itemOrder.TradedQty = criteriaQty * -1;
                criteriaPrice = matchingOrderPrice;
                itemOrder.Price = (double)matchingOrderPrice;
                
                //update the order, logic should be inside
                UpdateLocalPosition(itemOrder);

                ///if quantity is more, please populate it in Delivery or CF segment and also borrow it from delivery/CF if it is there..
                if (posUpdate.Product == "EQUITY")
                {
                    //currently just opposite position of trade is equity only but delivery positin not created
                    if (m_ObjLocalPositionItems.ContainsKey(itemOrder.ClientID + itemOrder.Product + itemOrder.Symbol + "DELIVERY"))
                    {
                        //get the delivery position and do all the stuff for that..for remaining qty
                        carryFwdPosition = m_ObjLocalPositionItems[itemOrder.ClientID + itemOrder.Product + itemOrder.Symbol + "DELIVERY"];
                        // Both branches post the same positive leg. UpdateLocalPosition creates
                        // the DELIVERY row itself when the key is absent.
                        itemOrder.CashMargin = "DELIVERY";
                        itemOrder.Price = criteriaPrice;//oppisitWithMatch 
                        itemOrder.TradedQty = criteriaQty;
                        UpdateLocalPosition(itemOrder);
                    }
                    else//there is no delivery position then enter a new position in delivery..
                    {
                        itemOrder.CashMargin = "DELIVERY";
                        itemOrder.TradedQty = criteriaQty;
                        itemOrder.Price = criteriaPrice;// oppisitWithMatch
                        UpdateLocalPosition(itemOrder);
                    }
                }
                else //CF OR TRADE..
                {
                    if (m_ObjLocalPositionItems.ContainsKey(itemOrder.ClientID + itemOrder.Product + itemOrder.Symbol + "CARYFWD"))
                    {
                        carryFwdPosition = m_ObjLocalPositionItems[itemOrder.ClientID + itemOrder.Product + itemOrder.Symbol + "CARYFWD"];

                        // For non-EQUITY products the positive leg goes to CARYFWD at the same
                        // matched price and quantity. As with DELIVERY, the row is created when
                        // missing.
                        itemOrder.CashMargin = "CARYFWD";
                        itemOrder.Price = criteriaPrice;//oppisitWithMatch 
                        itemOrder.TradedQty = criteriaQty;
                        UpdateLocalPosition(itemOrder);
                        
                    }
                    else
                    {
                        itemOrder.CashMargin = "CARYFWD";
                        itemOrder.TradedQty = criteriaQty;
                        itemOrder.Price = criteriaPrice;// oppisitWithMatch
                        UpdateLocalPosition(itemOrder);
                    }
                }
            }
            #endregion
            else
            {

                if (itemOrder.Side == "SELL")
                {
                    if (posUpdate.SellTradedQty > 0)
                    {
                        //this position is satisfied in INTRADAY
                        return;
                    }
                }
                else if (itemOrder.Side == "SHORTSELL")
                {
                    oppositeSegQty = (posUpdate).SellTradedQty;
                }
            }
        }

        /// <summary>
        /// Spreads one fill over the client's INTRADAY rows that have the same symbol and side and
        /// a positive TradedQty. Each match is posted as a negative INTRADAY leg and a positive
        /// DELIVERY or CARYFWD leg. For example, with a fill of 150 and INTRADAY rows of 100 and
        /// 80, the first row gets -100 and 0 remains on it. The second row gets -50 and keeps 30.
        /// Each amount is booked into the other segment at the INTRADAY row's price.
        /// </summary>
        public static void UpdateOnlinePosition(BaseObject item)
        {
            #region Update Position
            Orders obj_Order = (Orders)item;
            List<Orders> posUpdate = new List<Orders>();
            Orders posRow = new Orders();

            try
            {
                long criteriaQty = 0;
                long deliveryCfSegRemainingQty = 0;
                double matchingOrderPrice = 0;
                long totQty = 0;
                string SegmentToCreatePosition = null;
                // The rows read here are Orders objects whose TradedQty and Price are rewritten in
                // place while matching.
                posUpdate = GetLocalPositionData;

                totQty = obj_Order.TradedQty;
                // Negative fills are ignored. A zero fill still reaches the first matching row,
                // posts zero-quantity legs and then stops.
                if (totQty < 0)
                {
                    return;
                }
                //Check the INTRADAY first
                for (int i = 0; i < posUpdate.Count; i++)
                {
                    posRow = posUpdate.ElementAt(i);
                    if (posRow.ClientID == obj_Order.ClientID && posRow.ClientID == obj_Order.ClientID && posRow.Symbol == obj_Order.Symbol && posRow.CashMargin == "INTRADAY"
                        && posRow.Side == obj_Order.Side && posRow.TradedQty > 0)
                    {
                        // The branch where the row has more than the fill leaves the surplus on
                        // the row. Otherwise the whole row is consumed, and the loop carries the
                        // rest of the fill to the next matching row.
                        if (posRow.TradedQty > totQty)
                        {
                            criteriaQty = totQty;
                            deliveryCfSegRemainingQty = posRow.TradedQty - totQty;
                        }
                        else  // Short Covering Case
                        {
                            criteriaQty = posRow.TradedQty;
                            deliveryCfSegRemainingQty = 0;
                        }
                        // The row goes to UpdateLocalPosition with a negative quantity under its
                        // own INTRADAY key. Afterwards TradedQty is set to what remains, so the
                        // list row shows the unmatched quantity.
                        posRow.TradedQty = criteriaQty * -1;
                        matchingOrderPrice = posRow.Price;
                        UpdateLocalPosition(posRow);
                        posRow.TradedQty = deliveryCfSegRemainingQty;
                        Orders obj_intradayLocalPosition = null;

                        if (obj_Order.Product == "EQUITY")
                        {
                            SegmentToCreatePosition = "DELIVERY";
                            // Looks for an existing DELIVERY (EQUITY) or CARYFWD (other products)
                            // row for the same client, symbol and side.
                            obj_intradayLocalPosition = GetPosObject(posUpdate, obj_Order, SegmentToCreatePosition);
                        }
                        else
                        {
                            SegmentToCreatePosition = "CARYFWD";
                            obj_intradayLocalPosition = GetPosObject(posUpdate, obj_Order, SegmentToCreatePosition);
                        }
                        if (obj_intradayLocalPosition != null)
                        {
                            // The row's own quantity is saved first, and TradedQty is set to just
                            // the matched amount so UpdateLocalPosition adds only that. The row
                            // then holds old plus matched: a DELIVERY row of 20 with 30 matched
                            // ends at 50.
                            deliveryCfSegRemainingQty = obj_intradayLocalPosition.TradedQty;
                            obj_intradayLocalPosition.TradedQty = criteriaQty;
                            obj_intradayLocalPosition.Price = matchingOrderPrice;
                            UpdateLocalPosition(obj_intradayLocalPosition);
                            obj_intradayLocalPosition.TradedQty = deliveryCfSegRemainingQty + criteriaQty;
                        }
                        else
                        {
                            // With no existing row, the incoming order itself is rewritten to the
                            // matched quantity, the INTRADAY price and the target segment, and
                            // then posted. This changes the caller's object.
                            obj_Order.Price = matchingOrderPrice; ;
                            obj_Order.TradedQty = criteriaQty;
                            if (obj_Order.Product == "EQUITY")
                            {
                                obj_Order.CashMargin = "DELIVERY";
                            }
                            else
                            {
                                obj_Order.CashMargin = "CARYFWD";
                            }
                            UpdateLocalPosition(obj_Order);
                        }
                        // totQty counts what is still unmatched. Matching continues with the next
                        // row only while some remains.
                        totQty = totQty - criteriaQty;
                        if ((totQty > 0))
                        {

                            continue;
                        }
                        else
                        {
                            break;
                        }
                    }
                    else
                    {
                        continue;
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so legs already posted before the failure
                // stay in the cache.
                Log4FenbeNor.LogError(ex.ToString());
            }
            #endregion Update Position
        }

        /// <summary>
        /// Returns the first row in list order whose ClientID, Symbol, Side and CashMargin equal
        /// the given ones; Product is not compared. It returns null when nothing matches or when
        /// the scan throws, and in the second case the error is logged.
        /// </summary>
        public static Orders GetPosObject(List<Orders> ObjLocalPosData, Orders ObjTrades, string lSegment) // condition for delivery and cf..lSegment will be either DELIVERY  or CARYFWD
        {
            Orders internalObject = null;
            Orders posRow = new Orders();
            try
            {
                for (int i = 0; i < ObjLocalPosData.Count; i++)
                {
                    posRow = ObjLocalPosData.ElementAt(i);
                    if (posRow.ClientID == ObjTrades.ClientID && posRow.Symbol == ObjTrades.Symbol && posRow.CashMargin == lSegment && posRow.Side == ObjTrades.Side)
                    {
                        return posRow;

                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return internalObject;
        }


        /// <summary>
        /// Update Local Position on each fill.
        /// </summary>
        /// <param name="item">Orders</param>
        public static void UpdateLocalPosition(BaseObject item)
        {
            // The multipliers stay 1 for EQUITY, BILL, ZBOND and CORPBOND, so those products use
            // plain quantity times price. Other products overwrite them from the instrument's
            // contract fields.
            double dMultiplier = 1;
            double dQtyMultiplier = 1;
            double dPriceMultiplier = 1;
            bool isBuyTradedQtyZero = false;
            bool isSellTradedQtyZero = false;
            try
            {
                Orders fill = (Orders)item;
                LocalPosition posUpdate; InstrumentMaster objInstrMaster = null;
				// The cache key is the plain concatenation of ClientID, Product, Symbol and
				// CashMargin with no separator. The same key is rebuilt further down to replace
				// the stored row.
				if (m_ObjLocalPositionItems.ContainsKey(fill.ClientID + fill.Product + fill.Symbol + fill.CashMargin))
                {
                    #region Update Existing Position

				
                    // An existing row is updated in place, so the changes below affect the cached
                    // object directly.
                    posUpdate = m_ObjLocalPositionItems[fill.ClientID + fill.Product + fill.Symbol + fill.CashMargin];
                    #endregion Update
                }
                else
                {
                 
                        #region Add Position
                        // A new row copies its identity from the fill. It is added to the
                        // dictionary only near the end, after its totals are calculated.
                        posUpdate = new LocalPosition();
                        posUpdate.UniqueSymbol = fill.UniqueSymbol;
                        posUpdate.DisplaySymbol = fill.ExchangeSymbol;
                        posUpdate.Product = fill.Product;
                        posUpdate.ExDestination = fill.ExDestination;
                        posUpdate.CashMargin = fill.CashMargin;
                        posUpdate.ClientID = fill.ClientID;
                        #endregion
                }
				// Instrument data refreshes the display name, board, group and trade info. When
				// the symbol is unknown, only a log line is written and the values from the fill
				// are kept.
				if (m_ObjInsrumentMaster.ContainsKey(posUpdate.UniqueSymbol))
                {
                    objInstrMaster = m_ObjInsrumentMaster[posUpdate.UniqueSymbol];

                }
                if (objInstrMaster != null)
                {
                    posUpdate.IsCurrency = objInstrMaster.StockItemData.IsCurrency;
                    posUpdate.IsSpreadContract = objInstrMaster.StockItemData.IsSpreadContract;
                    posUpdate.DisplaySymbol = objInstrMaster.StockItemData.DisplayName;
                    posUpdate.CIFCode = objInstrMaster.StockItemData.CIFFCode;
                    posUpdate.InstrumentGroup = objInstrMaster.StockItemData.InstrumentGroup;
                    if (objInstrMaster.StockItemData.Board != null)
                    {
                        posUpdate.Board = objInstrMaster.StockItemData.Board;
                    }

                    posUpdate.TradeDetailsInfo = m_ObjInsrumentMaster[posUpdate.UniqueSymbol].MarketItemData.TradeInfo;
                  
                }



				else
                {

                    Log4FenbeNor.LogError("Unable to Fetch Market Instrument");
                }

                // Any product outside the four cash-style products gets its value scaled by the
                // instrument's quantity and price fractions and its trade lot.
                if (posUpdate.Product != "EQUITY"
                    && posUpdate.Product != "BILL"
                    && posUpdate.Product != "ZBOND"
                    && posUpdate.Product != "CORPBOND"
                    )
                {
                    // A zero quantity denominator becomes 1 so the quantity ratio below cannot
                    // divide by zero.
                    if (objInstrMaster.StockItemData.QuantityDenominator == 0)
                    { objInstrMaster.StockItemData.QuantityDenominator = 1; }
                    // When both price fields are zero the method returns before any quantity or
                    // value changes. For an existing row, the instrument fields written above have
                    // already reached the cached object.
                    if ((objInstrMaster.StockItemData.PriceNumerator / 10000d == 0) && (objInstrMaster.StockItemData.PriceDenominator / 10000d) == 0)
                    //price when parsed last details by default becomes 0 because UI was not able to cache so SRP should not come to this logic which is only for non equity products because of devide by zero
                    {
                        return;
                    }
                    // dMultiplier is QuantityNumerator / QuantityDenominator; for example, 100 / 1
                    // gives 100. The /10000 scaling cancels in dPriceMultiplier, which is
                    // PriceNumerator / PriceDenominator; for example, 10000 / 100000 gives 0.1.
                    dMultiplier = (double)(objInstrMaster.StockItemData.QuantityNumerator) / (double)(objInstrMaster.StockItemData.QuantityDenominator);
                    dPriceMultiplier = (objInstrMaster.StockItemData.PriceNumerator / 10000d) / (objInstrMaster.StockItemData.PriceDenominator / 10000d);
                    double quantityDenominator, quantityNumerator;
                    double.TryParse(objInstrMaster.StockItemData.QuantityDenominator.ToString(), out quantityDenominator);
                    double.TryParse(objInstrMaster.StockItemData.QuantityNumerator.ToString(), out quantityNumerator);
                    // dQtyMultiplier is the reciprocal of dMultiplier * dPriceMultiplier *
                    // TradeLot, so it undoes the scaling applied to values. For example, 5 @ 200
                    // with multipliers 100 and 0.1 and a lot of 1 gives a value of 10000, and
                    // 10000 / 5 * 0.1 returns the price 200.
                    dQtyMultiplier = quantityDenominator / quantityNumerator * ((objInstrMaster.StockItemData.PriceDenominator / 10000d) / (objInstrMaster.StockItemData.PriceNumerator / 10000d)) * (1d / objInstrMaster.StockItemData.TradeLot);
                }



                if (fill.Side == "BUY")
                {
                    // Buy quantity is kept positive and buy value negative. For example, 10 @ 50
                    // and then 10 @ 60 give a quantity of 20, a value of -1100 and an average of
                    // 55.
                    posUpdate.BuyTradedQty = posUpdate.BuyTradedQty + fill.TradedQty;
                    if (posUpdate.Product == "EQUITY"
                        || posUpdate.Product == "BILL"
                        || posUpdate.Product == "ZBOND"
                        || posUpdate.Product == "CORPBOND"
                        )
                    {
                        //Should divide totalvalue / totalqty to find avgpirce ,so while calc should not let it as 0
                        posUpdate.BuyTradedValue = posUpdate.BuyTradedValue + fill.TradedQty * fill.Price * -1;
                        // A zero total (for example, a buy of 10 followed by a reversal of −10) is
                        // replaced by 1 so the average can be divided. The flag later keeps this
                        // row out of the displayed list, and the quantity is set back to 0
                        // before the net and total quantities are worked out.
                        if (posUpdate.BuyTradedQty == 0)
                        {
                            isBuyTradedQtyZero = true;
                            posUpdate.BuyTradedQty = 1;
                        }
                        // The NaN check covers 0/0, which would otherwise leave the average
                        // undefined; in that case the average is set to 0.
                        if (!(double.IsNaN(Math.Abs(posUpdate.BuyTradedValue / posUpdate.BuyTradedQty * dMultiplier))))
                        {
                            posUpdate.BuyTradedPrice = Math.Abs(posUpdate.BuyTradedValue / posUpdate.BuyTradedQty * dMultiplier);
                        }
                        else
                        {
                            posUpdate.BuyTradedPrice = 0;
                        }
                    }
                    else
                    {
                        //Should divide totalvalue / totalqty to find avgpirce ,so while calc should not let it as 0
                        posUpdate.BuyTradedValue = posUpdate.BuyTradedValue + fill.TradedQty * fill.Price * -1 * dMultiplier * dPriceMultiplier * objInstrMaster.StockItemData.TradeLot;
                        if (posUpdate.BuyTradedQty == 0)
                        {
                            isBuyTradedQtyZero = true;
                            posUpdate.BuyTradedQty = 1;
                        }
                        if (!(double.IsNaN(Math.Abs(posUpdate.BuyTradedValue / posUpdate.BuyTradedQty * dQtyMultiplier))))
                        {
                            posUpdate.BuyTradedPrice = Math.Abs(posUpdate.BuyTradedValue / posUpdate.BuyTradedQty * dQtyMultiplier);
                        }
                        else
                        {
                            posUpdate.BuyTradedPrice = 0;
                        }
                    }
                   
                }

                else if (fill.Side == "SELL")
                {
                    if (posUpdate.Product == "EQUITY"
                        || posUpdate.Product == "BILL"
                        || posUpdate.Product == "ZBOND"
                        || posUpdate.Product == "CORPBOND"
                        )
                    {
                        //Should divide totalvalue / totalqty to find avgpirce ,so while calc should not let it as 0
                        posUpdate.SellTradedQty = posUpdate.SellTradedQty + fill.TradedQty * -1;
                        posUpdate.SellTradedValue = posUpdate.SellTradedValue + fill.TradedQty * fill.Price;
                        // Same zero guard as the buy side: the quantity becomes 1 for the average,
                        // is set back to 0 below, and the row is dropped from the displayed list.
                        if (posUpdate.SellTradedQty == 0)
                        {
                            isSellTradedQtyZero = true;
                            posUpdate.SellTradedQty = 1;
                        }
                        if (!(double.IsNaN(Math.Abs(posUpdate.SellTradedValue / posUpdate.SellTradedQty))))
                        {
                            posUpdate.SellTradedPrice = Math.Abs(posUpdate.SellTradedValue / posUpdate.SellTradedQty);
                        }
                        else
                        {
                            posUpdate.SellTradedPrice = 0;
                        }
                    }
                    else
                    {
                        //Should divide totalvalue / totalqty to find avgpirce ,so while calc should not let it as 0
                        posUpdate.SellTradedQty = posUpdate.SellTradedQty + fill.TradedQty * -1;
                        // The sell value uses the same scaling as the buy side but with a positive
                        // sign, so the buy and sell values add up to a net cash amount.
                        posUpdate.SellTradedValue = posUpdate.SellTradedValue + fill.TradedQty * fill.Price * 1 * dMultiplier * dPriceMultiplier * objInstrMaster.StockItemData.TradeLot;
                        if (posUpdate.SellTradedQty == 0)
                        {
                            isSellTradedQtyZero = true;
                            posUpdate.SellTradedQty = 1;
                        }
                        if (!(double.IsNaN(Math.Abs(posUpdate.SellTradedValue / posUpdate.SellTradedQty * dQtyMultiplier))))
                        {
                            posUpdate.SellTradedPrice = Math.Abs(posUpdate.SellTradedValue / posUpdate.SellTradedQty * dQtyMultiplier);
                        }
                        else
                        {
                            posUpdate.SellTradedPrice = 0;
                        }
                    }
                    
                }

                // The placeholder 1 from the zero guard is set back to 0 so the net and total
                // quantities below are correct.
                if (isBuyTradedQtyZero)
                {
                    posUpdate.BuyTradedQty = 0;
                }
                if (isSellTradedQtyZero)
                {
                    posUpdate.SellTradedQty = 0;
                }
                // Buys are positive and sells negative, so the sum is the open position. Buying 20
                // for -1100 and selling 10 for 500 gives a net of 10, a value of -600 and an
                // average of 60.
                posUpdate.NetTradedQty = posUpdate.BuyTradedQty + posUpdate.SellTradedQty;
                if (posUpdate.NetTradedQty != 0)
                {
                    posUpdate.NetTradedValue = posUpdate.BuyTradedValue + posUpdate.SellTradedValue;
                }
                else
                {
                    // A flat position clears both net value and average. The division below is
                    // then 0/0, which is NaN, and the average stays 0.
                    posUpdate.NetTradedValue = 0;
                    posUpdate.NetAvgPrice = 0;
                }

                if (posUpdate.Product == "EQUITY"
                    || posUpdate.Product == "BILL"
                    || posUpdate.Product == "ZBOND"
                    || posUpdate.Product == "CORPBOND"
                    )
                {
                    if (!(double.IsNaN(Math.Abs(posUpdate.NetTradedValue / posUpdate.NetTradedQty))))
                    {

                        posUpdate.NetAvgPrice = Math.Abs(posUpdate.NetTradedValue / posUpdate.NetTradedQty);

                    }
                    else
                    {
                        posUpdate.NetAvgPrice = 0;
                    }
                }
                else
                {
                    if (!(double.IsNaN(Math.Abs(posUpdate.NetTradedValue / posUpdate.NetTradedQty * dQtyMultiplier))))
                    {

                        posUpdate.NetAvgPrice = Math.Abs(posUpdate.NetTradedValue / posUpdate.NetTradedQty * dQtyMultiplier);

                    }
                    else
                    {
                        posUpdate.NetAvgPrice = 0;
                    }
                }
                // TotalQty and TotalValue measure both sides together, ignoring sign.
                posUpdate.TotalQty = Math.Abs(posUpdate.BuyTradedQty) + Math.Abs(posUpdate.SellTradedQty);
                posUpdate.TotalValue = Math.Abs(posUpdate.BuyTradedValue) + Math.Abs(posUpdate.SellTradedValue);

                if (m_ObjLocalPositionItems.ContainsKey(fill.ClientID + fill.Product + fill.Symbol + fill.CashMargin))
                {
					// The old row is removed from the display list by reference before the
					// dictionary entry is replaced. The "MarketwatchScriptRemove" event carries
					// the fill's UniqueSymbol so subscribers can drop it first.
					m_LocalTradePosition.Remove(m_ObjLocalPositionItems[fill.ClientID + fill.Product + fill.Symbol + fill.CashMargin]);
                    m_ObjLocalPositionItems.Remove(fill.ClientID + fill.Product + fill.Symbol + fill.CashMargin);
                    m_ObjLocalPositionItems.Add(fill.ClientID + fill.Product + fill.Symbol + fill.CashMargin, posUpdate);
                    if (CacheManagerDataPublished != null)
                    {
                        BaseObject baseObject = new BaseObject();
                        baseObject.APITopic = fill.UniqueSymbol;
                        CacheManagerDataPublished(baseObject, "MarketwatchScriptRemove", null);
                    }
                }
                else
                {
                    m_ObjLocalPositionItems.Add(fill.ClientID + fill.Product + fill.Symbol + fill.CashMargin, posUpdate);
                }

                // Rows whose buy or sell quantity was zeroed stay in the dictionary but are not
                // put back into m_LocalTradePosition.
                if (isBuyTradedQtyZero || isSellTradedQtyZero)
                {
                    Log4FenbeNor.LogInformation("A row Deleted -- Received Zero Quantity");
                }
                else
                {
					// Inserting at index 0 puts the most recently updated position at the top of
					// the list.
					m_LocalTradePosition.Insert(0, posUpdate);
                }
                // The downstream position views receive the original fill, not the recomputed row.
                UpdateInvesWisePosition(item);
                UpdateStockWisePosition(item);
                UpdateSymbSegmentPosition(item);

                // While the offline DB feed is being replayed, the market-watch add event is
                // skipped. A log line is written only when parser logging is on. Outside replay,
                // the event needs a subscriber, a UIManager and a hidden logon form.
                if (AllTradeFacility.APITopic != "Offline DB Feed in Process")
                {
                    if (CacheManagerDataPublished != null && UIManager != null && !UIManager.LogonForm().Visible)
                    {
                        BaseObject scriptObject = new BaseObject();
                        scriptObject.APITopic = fill.UniqueSymbol;
                        CacheManagerDataPublished(scriptObject, "MarketwatchScriptAdd", null);
                    }
				}
				else
                {
                    if (EnableMessageParserLog){
						Log4FenbeNor.LogInformation(string.Format("ALL-TRADE : {0} : CacheManager.UpdateLocalPosition", AllTradeFacility.APITopic));
					}
                  
                }
				// The position book refresh is raised after every pass that gets this far. The
				// early return on zero price fields and any exception both skip it.
				FireServerDataRecived(null, "LOCALPOSITIONBOOKCACHEUPDATE", null);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, and changes already made to the cached row
                // are kept.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion "Position Cache Operations"
        #endregion "Private Methods"
    }
    #endregion "CacheManager"
}
