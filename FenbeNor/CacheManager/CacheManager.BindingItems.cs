/*
 * Builds data-binding lists for screens out of the static caches this partial class keeps. The
 * stock filters each walk the instrument codes stored for one exchange in
 * m_ObjExchangeProdTrdItems, look each code up in GetInstrumentMaster and copy every match into a
 * new ThreadSafeBindingList. They log any error and return what was gathered. The mutual fund and
 * sector getters read keyed maps or m_ObjSectordetails instead. The Process…FromDB methods point
 * fields at collections already loaded into m_EnumDB or m_MenuDB, so those must be filled before
 * the fields are used.
 */
#region NS
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using System.Data.Common;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.Utilities;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ObjectFactory.InvestmentMaster;
using System.Windows.Forms;
#endregion

namespace FenbeNor.CacheManager
{
     public static partial class CacheManager
    {
        #region Private functions

        #region "Bind Stock With Call and Put Options"

     /// <summary>
     /// Collects the underlying stocks that allow derivatives, plus at most one futures or option
     /// row for each run of items sharing an exchange symbol. An active EQUITY item whose
     /// DerivativeAllowed is "+" is added every time it appears. Any other item is only examined
     /// when its ExchangeSymbol, or its CompanyName if it has no symbol, differs from the previous
     /// examined item's. That examined item is added if it is "FX" and FUTFLAG is true, or if it is
     /// "OCE" or "OPE".
     /// </summary>
     public static ThreadSafeBindingList<StockInfo> GetDerivativeStockBindingItems(string Exchange, string Product,  bool FUTFLAG, ref string ExchSym,string Status = "A")
        {
               // A fresh list is built on every call, so callers never share it with each other.
               // On a failure it is still returned, holding whatever was added before the error.
               ThreadSafeBindingList<StockInfo> StkListBindings = new ThreadSafeBindingList<StockInfo>();
            try
            {
                // A null exchange, or one absent from m_ObjExchangeProdInstrumentDictionary,
                // yields an empty list rather than null.
                if (Exchange != null && m_ObjExchangeProdInstrumentDictionary.ContainsKey(Exchange))
                {
                       IList<string> mXProdItems = m_ObjExchangeProdTrdItems[Exchange];
                    string mExchangeSymbol = "";
                    InstrumentMaster mInstrument = null;

                    // Codes are visited in the order stored for the exchange. The symbol grouping
                    // below depends on that order, since only neighbouring items with the same
                    // symbol are merged.
                    foreach(string Code in mXProdItems)
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(Code)) continue;
                           


                            // Reset before each lookup so that a code missing from
                            // GetInstrumentMaster cannot reuse the previous code's instrument.
                            mInstrument = null;
                            if (GetInstrumentMaster.ContainsKey(Code))
                            {
                                mInstrument = GetInstrumentMaster[Code];
                            }


                            // An item with no Status or no Product is skipped before any symbol
                            // tracking, so it neither adds a row nor changes mExchangeSymbol.
                            if (mInstrument != null && mInstrument.StockItemData.Status != null && mInstrument.StockItemData.Product != null)
                            {
                                // An equity taking this branch leaves mExchangeSymbol as it was,
                                // so it does not break a run of contracts on one symbol.
                                if (mInstrument.StockItemData.Status.Equals(Status) && mInstrument.StockItemData.Product == "EQUITY" && mInstrument.StockItemData.DerivativeAllowed.Equals("+"))

                                {
                                    StkListBindings.Add(mInstrument.StockItemData);
                                }
                                else if (mInstrument.StockItemData.ExchangeSymbol != null)
                                {
                                    // mExchangeSymbol holds the symbol of the last item that
                                    // reached this test, so only a change of symbol lets an item
                                    // through. A symbol that comes back after a different one is
                                    // examined again. Example with Status "A" and FUTFLAG true:
                                    // codes with symbol X and "OCE", symbol X and "OPE", then
                                    // symbol Y and "FX" add the first and third items. The second
                                    // is skipped because X is unchanged.
                                    if (mExchangeSymbol != mInstrument.StockItemData.ExchangeSymbol || mExchangeSymbol == "")
                                    {
                                        // With FUTFLAG false, an "FX" row falls to the next test,
                                        // which accepts only "OCE" or "OPE", so it is not added.
                                        // Its symbol is still recorded below, which blocks the
                                        // option rows that follow it with the same symbol.
                                        if (mInstrument.StockItemData.Status.Equals(Status) && mInstrument.StockItemData.CIFFCode == "FX" && FUTFLAG != false)
                                        {
                                            StkListBindings.Add(mInstrument.StockItemData);
                                        }
                                        else if (mInstrument.StockItemData.Status.Equals(Status))
                                        {
                                            if (mInstrument.StockItemData.CIFFCode == "OCE" || mInstrument.StockItemData.CIFFCode == "OPE")
                                            {
                                                StkListBindings.Add(mInstrument.StockItemData);
                                            }
                                        }
                                        // Recorded whether or not the item was added, including
                                        // when its status differs from Status.
                                        mExchangeSymbol = mInstrument.StockItemData.ExchangeSymbol;
                                        // ExchSym ends up holding the last symbol recorded on this
                                        // branch. The CompanyName branch below does not touch it,
                                        // and it keeps the caller's value when no item reaches
                                        // here.
                                        ExchSym = mExchangeSymbol;

                                    }
                                }
                                else if (mInstrument.StockItemData.CompanyName != null)
                                {
                                    // Items without an ExchangeSymbol are grouped by CompanyName
                                    // against the same mExchangeSymbol variable. A company name
                                    // equal to the previous symbol therefore also counts as a
                                    // repeat.
                                    if (mExchangeSymbol != mInstrument.StockItemData.CompanyName || mExchangeSymbol == "")
                                    {
                                        if (mInstrument.StockItemData.Status.Equals(Status) && mInstrument.StockItemData.CIFFCode == "FX" && FUTFLAG != false)
                                        {
                                            StkListBindings.Add(mInstrument.StockItemData);
                                        }
                                        else if (mInstrument.StockItemData.Status.Equals(Status))
                                        {
                                            if (mInstrument.StockItemData.CIFFCode == "OCE" || mInstrument.StockItemData.CIFFCode == "OPE")
                                            {
                                                StkListBindings.Add(mInstrument.StockItemData);
                                            }
                                        }
                                        // Unlike the symbol branch, this does not update ExchSym.
                                        mExchangeSymbol = mInstrument.StockItemData.CompanyName;

                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logging and continuing means one faulty instrument only drops
                            // itself. The outer catch covers failures outside the loop and still
                            // returns the list built so far.
                            Log4FenbeNor.LogError(ex.ToString());
                        }
                    }


                }



            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return StkListBindings;
        }

        /// <summary>
        /// To Get the  Stock Binding Items
        /// </summary>
        ///
        public static ThreadSafeBindingList<StockInfo> GetStockBindingItems(string Exchange, string Status = "A", string Board = "NR")
        {
            // Filters the exchange's stocks by status and board. An item whose Status equals
            // Status is added when its trimmed BoardType equals Board, or when Board is "ALL". An
            // item with a null BoardType is admitted only by "ALL". Example with Status "A" and
            // Board "NR": an active item on board "NR " is added after trimming, and an active
            // item on "OL" is not.
            ThreadSafeBindingList<StockInfo> StkListBindings = new ThreadSafeBindingList<StockInfo>();
            try
            {
                if (Exchange != null && m_ObjExchangeProdInstrumentDictionary.ContainsKey(Exchange))
                {
                    IList<string> mXProdItems = m_ObjExchangeProdTrdItems[Exchange];
                   
                    InstrumentMaster mInstrument = null;
                    foreach (string Code in mXProdItems)
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(Code)) continue;
                           

                          

                            mInstrument = null;
                            if (GetInstrumentMaster.ContainsKey(Code))
                            {
                                mInstrument = GetInstrumentMaster[Code];
                            }


                            if (mInstrument != null)
                            {
                                if (mInstrument.StockItemData.Status != null && mInstrument.StockItemData.Status.Equals(Status))
                                {
                                    if (mInstrument.StockItemData.BoardType != null)
                                    {
                                        // BoardType is trimmed but Board is not, so a Board
                                        // argument with stray spaces never matches here.
                                        if (mInstrument.StockItemData.BoardType.Trim().Equals(Board))
                                        {
                                            StkListBindings.Add(mInstrument.StockItemData);
                                        }
                                        else if(Board=="ALL")
                                        {
                                            StkListBindings.Add(mInstrument.StockItemData);
                                  
                                        }
                                    }
                                    else if (Board == "ALL")
                                    {
                                        StkListBindings.Add(mInstrument.StockItemData);

                                    }
                                

                                }
                                else if(mInstrument.StockItemData.Product != null && mInstrument.StockItemData.Product=="IPO")
                                {
                                    {
                                        // This branch is reached only when the status test failed,
                                        // so an "IPO" item is listed whatever its status, null or
                                        // different, and with no board test.
                                        StkListBindings.Add(mInstrument.StockItemData);

                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log4FenbeNor.LogError(ex.ToString());
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return StkListBindings;
        }

        /// <summary>
        /// Exact-match variant on status, board and sector. BoardType is compared without trimming,
        /// and no argument acts as a wildcard. The defaults "NR" and "ALL" therefore match only
        /// items whose fields hold those literal strings. Items with a null Status, BoardType or
        /// SectorName are left out.
        /// </summary>
        public static ThreadSafeBindingList<StockInfo> GetStockBindingItems(string Exchange, string Status = "A", string Board = "NR", string Sector = "ALL")
        {
            ThreadSafeBindingList<StockInfo> StkListBindings = new ThreadSafeBindingList<StockInfo>();
            try
            {
                if (Exchange != null && m_ObjExchangeProdInstrumentDictionary.ContainsKey(Exchange))
                {
                    IList<string> mXProdItems = m_ObjExchangeProdTrdItems[Exchange];
                    InstrumentMaster mInstrument = null;
                    foreach (string Code in mXProdItems)
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(Code)) continue;

                            mInstrument = null;
                            if (GetInstrumentMaster.ContainsKey(Code))
                            {
                                mInstrument = GetInstrumentMaster[Code];
                            }

                            // The null checks come first in the && chain, so the Equals calls
                            // never run on a null field.
                            if (mInstrument != null && mInstrument.StockItemData.Status != null && mInstrument.StockItemData.BoardType != null && mInstrument.StockItemData.SectorName != null && mInstrument.StockItemData.Status.Equals(Status) && mInstrument.StockItemData.BoardType.Equals(Board) && mInstrument.StockItemData.SectorName.Equals(Sector))
                            {
                                StkListBindings.Add(mInstrument.StockItemData);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log4FenbeNor.LogError(ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return StkListBindings;
        }

        /// <summary>
        /// Uses the same status rule as the three-argument overload, with three differences. An
        /// item with a null BoardType passes the board test for any Board. Unless AllowSpotItems is
        /// true, items whose InstrumentGroup is "SPOT" are dropped. The "IPO" fallback applies only
        /// to items with a null Status; an IPO whose status is set but different is not added here.
        /// </summary>
        public static ThreadSafeBindingList<StockInfo> GetStockBindingItems(string Exchange, string Status = "A", string Board = "NR", bool AllowSpotItems = false)
        {
            ThreadSafeBindingList<StockInfo> StkListBindings = new ThreadSafeBindingList<StockInfo>();
            try
            {
                if (Exchange != null && m_ObjExchangeProdInstrumentDictionary.ContainsKey(Exchange))
                {
                    IList<string> mXProdItems = m_ObjExchangeProdTrdItems[Exchange];
                    InstrumentMaster mInstrument = null;
                    foreach (string Code in mXProdItems)
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(Code)) continue;



                            mInstrument = null;
                            if (GetInstrumentMaster.ContainsKey(Code))
                            {
                                mInstrument = GetInstrumentMaster[Code];
                            }

                            if (mInstrument != null)
                            {
                                // Only items with a non-null Status go through the board and spot
                                // tests; the IPO branch below handles the rest.
                                if (mInstrument.StockItemData.Status != null)
                                {
                                    // Board is matched trimmed, and "ALL" takes every board. An
                                    // instrument that carries no board, such as a spot, commodity
                                    // or currency item, is held to none.
                                    bool m_OnBoard = Board == "ALL" || mInstrument.StockItemData.BoardType == null || mInstrument.StockItemData.BoardType.Trim().Equals(Board);
                                    // With AllowSpotItems true, only status and board decide.
                                    // Otherwise the else branch also requires InstrumentGroup to
                                    // differ from "SPOT", and a null group passes that test
                                    // because != is true for null.
                                    if (AllowSpotItems)
                                    {
                                        if (mInstrument.StockItemData.Status.Equals(Status) && m_OnBoard)
                                        {
                                            StkListBindings.Add(mInstrument.StockItemData);
                                        }
                                    }
                                    else if (mInstrument.StockItemData.Status.Equals(Status) && m_OnBoard && mInstrument.StockItemData.InstrumentGroup != "SPOT")
                                    {
                                        StkListBindings.Add(mInstrument.StockItemData);
                                    }
                                }
                                else if (mInstrument.StockItemData.Product != null && mInstrument.StockItemData.Product == "IPO")
                                {
                                    {
                                        // Reached only for items whose Status is null, so these
                                        // IPO rows skip the board and spot checks.
                                        StkListBindings.Add(mInstrument.StockItemData);

                                    }
                                }
                            }
                    }
                    catch (Exception ex)
                    {
                        // A failure on one code is logged here and the loop moves on to the next
                        // code.
                        Log4FenbeNor.LogError(ex.ToString());
                    }
                }
                }
            
           
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return StkListBindings;
        }


        /// <summary>
        /// Splits the exchange's stocks by instrument group. It considers only those whose Status
        /// equals Status and whose trimmed BoardType equals Board. ApplyFilter true keeps items in
        /// InstrumentGroup, and false keeps items in any other group. Items with a null group are
        /// dropped either way, and a null InstrumentGroup argument yields an empty list. Example:
        /// group "SPOT" with ApplyFilter false returns every qualifying item that has a group other
        /// than "SPOT".
        /// </summary>
        public static ThreadSafeBindingList<StockInfo> GetStockBindingItemsByGroup(string Exchange, string Status, string Board, string InstrumentGroup, bool ApplyFilter)
        {
            ThreadSafeBindingList<StockInfo> StkListBindings = new ThreadSafeBindingList<StockInfo>();
            try
            {
                if (Exchange != null && m_ObjExchangeProdInstrumentDictionary.ContainsKey(Exchange))
                {
                    IList<string> mXProdItems = m_ObjExchangeProdTrdItems[Exchange];
                    InstrumentMaster mInstrument = null;
                    foreach (string Code in mXProdItems)
                    {


                        try
                        {
                            if (string.IsNullOrEmpty(Code)) continue;

                            mInstrument = null;
                            if (GetInstrumentMaster.ContainsKey(Code))
                            {
                                mInstrument = GetInstrumentMaster[Code];
                            }

                            if (mInstrument != null && mInstrument.StockItemData.Status != null && mInstrument.StockItemData.Status.Equals(Status) && mInstrument.StockItemData.BoardType != null && mInstrument.StockItemData.BoardType.Trim().Equals(Board) && InstrumentGroup != null)
                            {
                                // Both branches use the same Equals test with opposite outcomes.
                                // For one InstrumentGroup value, the true and false calls
                                // therefore return disjoint lists whose union is every qualifying
                                // item with a non-null group.
                                if (ApplyFilter)
                                {
                                    if (mInstrument.StockItemData.InstrumentGroup != null && mInstrument.StockItemData.InstrumentGroup.Equals(InstrumentGroup))
                                    {
                                        StkListBindings.Add(mInstrument.StockItemData);
                                    }
                                }
                                else
                                {
                                    if (mInstrument.StockItemData.InstrumentGroup != null && !mInstrument.StockItemData.InstrumentGroup.Equals(InstrumentGroup))
                                    {
                                        StkListBindings.Add(mInstrument.StockItemData);
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log4FenbeNor.LogError(ex.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return StkListBindings;
        }

        /// <summary>
        /// Filters by security type, status, board and settlement, with "AL" and "ALL" acting as
        /// wildcards in some branches. When all four fields are present, an exact match on all four
        /// adds the item, with board and settlement trimmed. Otherwise, Product "AL" with matching
        /// status adds it when settlement matches and either Board is "AL" or the board matches.
        /// Otherwise, Settlement "ALL" adds it. Items missing any of the four fields go to the last
        /// branch.
        /// </summary>
        public static ThreadSafeBindingList<StockInfo> GetStockBindingItems(string Exchange, string Product, string Status = "A", string Board = "NR", string Settlement = "DE")
        {
            ThreadSafeBindingList<StockInfo> StkListBindings = new ThreadSafeBindingList<StockInfo>();
            try
            {
                if (Exchange != null && m_ObjExchangeProdInstrumentDictionary.ContainsKey(Exchange))
                {
                    IList<string> mXProdItems = m_ObjExchangeProdTrdItems[Exchange];
                    InstrumentMaster mInstrument = null;
                    foreach (string Code in mXProdItems)
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(Code)) continue;
                           






                            mInstrument = null;
                            if (GetInstrumentMaster.ContainsKey(Code))
                            {
                                mInstrument = GetInstrumentMaster[Code];
                            }
                            if (mInstrument != null)
                            {
                                if (mInstrument.StockItemData.SecurityType != null && mInstrument.StockItemData.Status != null && mInstrument.StockItemData.BoardType != null && mInstrument.StockItemData.SettlementType != null )
                                {
                                    // A null Product never matches here. The Product.Equals call
                                    // in the next test then throws for each such item, and the
                                    // inner catch logs it before moving on.
                                    if (mInstrument.StockItemData.SecurityType.Equals(Product) && mInstrument.StockItemData.Status.Equals(Status) && mInstrument.StockItemData.BoardType.Trim().Equals(Board) && mInstrument.StockItemData.SettlementType.Trim().Equals(Settlement))
                                    {
                                        StkListBindings.Add(mInstrument.StockItemData);
                                    }
                                    else if (Product.Equals("AL") && mInstrument.StockItemData.Status.Equals(Status))
                                    {
                                        // Example with Product "AL", Board "AL" and Settlement
                                        // "DE": every item whose status equals Status and whose
                                        // trimmed settlement is "DE" is listed, whatever its
                                        // security type or board.
                                        if (Board.Equals("AL") && mInstrument.StockItemData.SettlementType.Trim().Equals(Settlement))
                                        {
                                            StkListBindings.Add(mInstrument.StockItemData);
                                        }
                                        else if (mInstrument.StockItemData.BoardType.Trim().Equals(Board) && mInstrument.StockItemData.SettlementType.Trim().Equals(Settlement))
                                        {
                                            StkListBindings.Add(mInstrument.StockItemData);
                                        }
                                    }
                                    else if (Settlement == "ALL")
                                    {
                                        // Settlement "ALL" adds the item without checking Product,
                                        // Status or Board, but only when neither branch above was
                                        // taken. With Product "AL", an item whose status matches
                                        // goes to the branch above instead and is judged there by
                                        // its settlement.
                                        StkListBindings.Add(mInstrument.StockItemData);
                                    }
                                }
                                else if (mInstrument.StockItemData.SettlementType == Settlement)
                                {
                                    // This is the fallback for items missing any of the four
                                    // fields. SettlementType is compared with == and untrimmed, so
                                    // a null Settlement argument matches items whose
                                    // SettlementType is null.
                                    StkListBindings.Add(mInstrument.StockItemData);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log4FenbeNor.LogError(ex.ToString());
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return StkListBindings;
        }

        /// <summary>
        /// Exact-match variant with sector added, and no argument acts as a wildcard. The Sector
        /// default "ALL" only matches items whose SectorName is "ALL". Board and settlement are
        /// compared trimmed; security type, status and sector are not.
        /// </summary>
        public static ThreadSafeBindingList<StockInfo> GetStockBindingItems(string Exchange, string Product, string Status = "A", string Board = "NR", string Settlement = "DE", string Sector = "ALL")
        {
            ThreadSafeBindingList<StockInfo> StkListBindings = new ThreadSafeBindingList<StockInfo>();
            try
            {
                if (Exchange != null && m_ObjExchangeProdInstrumentDictionary.ContainsKey(Exchange))
                {
                    IList<string> mXProdItems = m_ObjExchangeProdTrdItems[Exchange];
                    InstrumentMaster mInstrument = null;
                    foreach (string Code in mXProdItems)
                    {
                        try
                        {
                            if (string.IsNullOrEmpty(Code)) continue;

                            mInstrument = null;
                            if (GetInstrumentMaster.ContainsKey(Code))
                            {
                                mInstrument = GetInstrumentMaster[Code];
                            }
                            // SectorName is not null-checked and is tested last. A null there
                            // throws only after every other field matched, and the inner catch
                            // then logs it and skips the item.
                            if (mInstrument != null && mInstrument.StockItemData.SecurityType != null && mInstrument.StockItemData.Status != null && mInstrument.StockItemData.BoardType != null && mInstrument.StockItemData.SettlementType != null && mInstrument.StockItemData.SecurityType.Equals(Product) && mInstrument.StockItemData.Status.Equals(Status) && mInstrument.StockItemData.BoardType.Trim().Equals(Board) && mInstrument.StockItemData.SettlementType.Trim().Equals(Settlement) && mInstrument.StockItemData.SectorName.Equals(Sector))
                            {
                                StkListBindings.Add(mInstrument.StockItemData);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log4FenbeNor.LogError(ex.ToString());
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return StkListBindings;
        }



        #endregion

        #region "Bind Mutual with Amc, Category,Scheme"

        /// <summary>
        /// To Get the  AMC,Category and  Sub Format Collecting
        /// </summary>
        /// <param name="Exchange_Fund_Category_SubCategory"></param>
        /// <returns></returns>
        public static ThreadSafeBindingList<MFInstrumentMaster> GetMFBindingItems(string Exchange_Fund_Category_SubCategory)
        {
            // Returns whatever FundCategoryMap holds under the key. An unknown key, or an
            // exception, gives null rather than an empty list, unlike the stock filters above, so
            // callers must test for null before binding.
            ThreadSafeBindingList<MFInstrumentMaster> ObjProductBinding = null;
            try
            {
                if (FundCategoryMap.ContainsKey(Exchange_Fund_Category_SubCategory))
                {
                    ObjProductBinding = FundCategoryMap[Exchange_Fund_Category_SubCategory];
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ObjProductBinding;
        }


        /// <summary>
        /// To Get the Mutual Fund Details
        /// </summary>
        /// <param name="Exchange"></param>
        /// <returns></returns>
        public static ThreadSafeBindingList<string> GetMFFundItems(string Exchange)
        {
            // Same lookup pattern against FundDictonary, keyed by exchange; a miss or an error
            // returns null.
            ThreadSafeBindingList<string> ObjProductBinding = null;
            try
            {
                if (FundDictonary.ContainsKey(Exchange))
                {
                    ObjProductBinding = FundDictonary[Exchange];
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ObjProductBinding;
        }

        public static ThreadSafeBindingList<string> GetMFFundCatageoryItems(string Exchange_Fund)
        {
            // Looks up CategoryDictonary under the exchange-and-fund key; a miss or an error
            // returns null.
            ThreadSafeBindingList<string> ObjProductBinding = null;
            try
            {
                if (CategoryDictonary.ContainsKey(Exchange_Fund))
                {
                    ObjProductBinding = CategoryDictonary[Exchange_Fund];
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ObjProductBinding;
        }
        public static ThreadSafeBindingList<string> GetMFFundSubCatageoryItems(string Exchange_Fund_Category)
        {
            // Looks up SubCategoryDictonary under the exchange, fund and category key; a miss or
            // an error returns null.
            ThreadSafeBindingList<string> ObjProductBinding = null;
            try
            {
                if (SubCategoryDictonary.ContainsKey(Exchange_Fund_Category))
                {
                    ObjProductBinding = SubCategoryDictonary[Exchange_Fund_Category];
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ObjProductBinding;
        }


        /// <summary>
        /// To Get the Mutual Fund AMCItems Particular category and Fund
        /// </summary>
        /// <param name="Exchange_Fund"></param>
        /// <returns></returns>
        public static ThreadSafeBindingList<string> GetMFExchAMCItems(string Exchange_Fund)
        {
            // Returns the AMC names kept in ExchangeAMCDictonary for the key, or null when the key
            // is absent or the lookup fails.
            ThreadSafeBindingList<string> ObjProductBinding = null;
            try
            {
                if (ExchangeAMCDictonary.ContainsKey(Exchange_Fund))
                {
                    ObjProductBinding = ExchangeAMCDictonary[Exchange_Fund];
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ObjProductBinding;
        }

        /// <summary>
        /// To Get the Mutual Fund AMCItems Particular category and Fund
        /// </summary>
        /// <param name="Exchange_Fund"></param>
        /// <returns></returns>
        public static ThreadSafeBindingList<MFMaster> GetMFExchAMCandSchemeItems(string Exchange_Fund)
        {
            // Same as GetMFExchAMCItems but reads ExchangeAMCAndSchemeDictonary and yields
            // MFMaster rows instead of strings; null on a miss.
            ThreadSafeBindingList<MFMaster> ObjProductBinding = null;
            try
            {
                if (ExchangeAMCAndSchemeDictonary.ContainsKey(Exchange_Fund))
                {
                    ObjProductBinding = ExchangeAMCAndSchemeDictonary[Exchange_Fund];
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ObjProductBinding;
        }
        /// <summary>
        /// To Get the Mutual Fund AMCItems Particular category and Fund
        /// </summary>
        /// <param name="Exchange_Fund"></param>
        /// <returns></returns>
        public static ThreadSafeBindingList<MFMaster> GetMFExchAMCandNameSchemeItems(string Exchange_Fund)
        {
            // Reads ExchangeAMCAndNameSchemeDictonary, a separate map from the one used by
            // GetMFExchAMCandSchemeItems, so the two can return different rows for the same key;
            // null on a miss.
            ThreadSafeBindingList<MFMaster> ObjProductBinding = null;
            try
            {
                if (ExchangeAMCAndNameSchemeDictonary.ContainsKey(Exchange_Fund))
                {
                    ObjProductBinding = ExchangeAMCAndNameSchemeDictonary[Exchange_Fund];
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ObjProductBinding;
        }
        public static ThreadSafeBindingList<string> GetMFExchAMCSchemeItems(string Exchange_Fund_Scheme)
        {
            // Looks up ExchangeAMCSymbolDictonary under the exchange, fund and scheme key and
            // returns its strings, or null when absent.
            ThreadSafeBindingList<string> ObjProductBinding = null;
            try
            {
                if (ExchangeAMCSymbolDictonary.ContainsKey(Exchange_Fund_Scheme))
                {
                    ObjProductBinding = ExchangeAMCSymbolDictonary[Exchange_Fund_Scheme];
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return ObjProductBinding;
        }
        #endregion

        #region "General alone"

        /// <summary>
        /// To Get the  Instrument Binding Items
        /// </summary>
        public static ThreadSafeBindingList<InstrumentMaster> GetInstrumentBindingItems(string Exchange)
        {
            // Unlike the StockInfo filters, returns the InstrumentMaster objects themselves for
            // every non-empty code found, with no status or board test. There is no per-item
            // catch, so an exception ends the loop and the items gathered so far are returned.
            ThreadSafeBindingList<InstrumentMaster> InstListBindings = new ThreadSafeBindingList<InstrumentMaster>();
            try
            {
                if (Exchange != null && m_ObjExchangeProdInstrumentDictionary.ContainsKey(Exchange))
                {
                    IList<string> mXProdItems = m_ObjExchangeProdTrdItems[Exchange];
                    InstrumentMaster mInstrument = null;
                    foreach (string Code in mXProdItems)
                    {
                        if (!string.IsNullOrEmpty(Code))
                        {
                            mInstrument = null;
                            if (GetInstrumentMaster.ContainsKey(Code))
                            {
                                mInstrument = GetInstrumentMaster[Code];
                            }
                            if (mInstrument != null)
                            {
                                InstListBindings.Add(mInstrument);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return InstListBindings;
        }

        /// <summary>
        /// To Get the  Stock Binding Items with Status Filter
        /// </summary>
        public static ThreadSafeBindingList<StockInfo> GetStockBindingItems(string Exchange, string Status = "A")
        {
            // Keeps items whose Status equals Status using the string == operator, so passing null
            // selects items with a null status. A call with Exchange alone binds to the
            // one-argument overload below, because C# prefers the candidate that needs no default
            // arguments filled in.
            ThreadSafeBindingList<StockInfo> StkListBindings = new ThreadSafeBindingList<StockInfo>();
            try
            {
                if (Exchange != null && m_ObjExchangeProdInstrumentDictionary.ContainsKey(Exchange))
                {
                    IList<string> mXProdItems = m_ObjExchangeProdTrdItems[Exchange];
                    InstrumentMaster mInstrument = null;
                    foreach (string Code in mXProdItems)
                    {
                        if (!string.IsNullOrEmpty(Code))
                        {
                            mInstrument = null;
                            if (GetInstrumentMaster.ContainsKey(Code))
                            {
                                mInstrument = GetInstrumentMaster[Code];
                            }
                            if (mInstrument != null && mInstrument.StockItemData.Status == Status)
                            {
                                StkListBindings.Add(mInstrument.StockItemData);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return StkListBindings;
        }

        /// <summary>
        /// To Get the  Stock Binding Items
        /// </summary>
        public static ThreadSafeBindingList<StockInfo> GetStockBindingItems(string Exchange)
        {
            // Returns every instrument's StockItemData for the exchange with no filter. As in the
            // overload above, one failure stops the loop and returns the partial list.
            ThreadSafeBindingList<StockInfo> StkListBindings = new ThreadSafeBindingList<StockInfo>();
            try
            {
                if (Exchange != null && m_ObjExchangeProdInstrumentDictionary.ContainsKey(Exchange))
                {
                    IList<string> mXProdItems = m_ObjExchangeProdTrdItems[Exchange];
                    InstrumentMaster mInstrument = null;
                    foreach (string Code in mXProdItems)
                    {
                        if (!string.IsNullOrEmpty(Code))
                        {
                            mInstrument = null;
                            if (GetInstrumentMaster.ContainsKey(Code))
                            {
                                mInstrument = GetInstrumentMaster[Code];
                            }
                            if (mInstrument != null)
                            {
                                StkListBindings.Add(mInstrument.StockItemData);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return StkListBindings;
        }


        /// <summary>
        /// To Get the  Sector Binding Items
        /// </summary>
        public static BindingList<SectorDetails> GetSectorBindingItems()
        {
            // Copies the sector details whose SectorType is "S" into a new list, so later
            // additions to or removals from m_ObjSectordetails do not change the rows in it. On
            // any exception the result is null.
            BindingList<SectorDetails> mSectorBindingList = null;
            try
            {
                mSectorBindingList = new BindingList<SectorDetails>(m_ObjSectordetails.Where(s => s.Value.SectorType == "S").Select(s => s.Value).ToList());
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return mSectorBindingList;
        }

        /// <summary>
        /// To Get the  Index Binding Items
        /// </summary>
        public static BindingList<SectorDetails> GetIndexBindingItems()
        {
            // Same as GetSectorBindingItems but selects SectorType "I"; the two lists never share
            // an entry.
            BindingList<SectorDetails> mSectorBindingList = null;
            try
            {
                mSectorBindingList = new BindingList<SectorDetails>(m_ObjSectordetails.Where(s => s.Value.SectorType == "I").Select(s => s.Value).ToList());
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return mSectorBindingList;
        }

        #endregion
        
        #endregion
        #region Get Menus
        /// <summary>
        /// Holds the menu set chosen by the last ProcessMenusFromDB call or assigned through
        /// MenusDictionay; it is null until either runs.
        /// </summary>
        private static SerializableDictionary<string, FenbeNorMenuMaster> m_ObjMenu = null;
      

        /// <summary>
        /// Points m_ObjMenu at the menus stored for MenuType. An unknown MenuType leaves the
        /// previous selection in place rather than clearing it.
        /// </summary>
        public static void ProcessMenusFromDB(string MenuType)
        {

            if (m_MenuDB.Menu.ContainsKey(MenuType))
            {
                m_ObjMenu = m_MenuDB.Menu[MenuType];
            }
        }

        /// <summary>
        /// Reads and replaces m_ObjMenu directly; a set here overrides the choice made by
        /// ProcessMenusFromDB until it is called again.
        /// </summary>
        public static SerializableDictionary<string, FenbeNorMenuMaster> MenusDictionay
        {
            get
            {
                return m_ObjMenu;
            }
            set
            {
                m_ObjMenu = value;
            }
        }

        #endregion

        #region Exchange
        /// <summary>
        /// Gets or replaces m_ObjDBLayer directly, with no checks.
        /// </summary>
        public static FenbeNorDBLayer DBLayer
        {
            get
            {
                return m_ObjDBLayer;
            }
            set
            {
                m_ObjDBLayer = value;
            }
        }
        /// <summary>
        /// Get Exchange From DB
        /// </summary>

        public static void ProcessExchangeFromDB()
        {
            // m_ExchangeDictonary is pointed at m_EnumDB.Exchange, then the binding list is
            // rebuilt from ActiveEnums.ActiveExchange. m_ObjExchange is assigned last, from
            // m_EnumDB.ExchangeBinding after the rebuild.
            m_ExchangeDictonary = m_EnumDB.Exchange;
            // Clear to avoid repeated items on re-login
            m_EnumDB.ExchangeBinding.Clear();
            m_EnumDB.ProcessExchangeToBindingList(ActiveEnums.ActiveExchange);
            m_ObjExchange = m_EnumDB.ExchangeBinding;
        }
        
        /// <summary>
        /// Rebuilds the list of ProductMap entries that are Active and have Phase zero or above.
        /// The old list is cleared first, so anyone still holding it sees it emptied. When
        /// ExchangeProduct is null or empty, that cleared list is returned; otherwise a new list
        /// replaces ActiveExchangeProduct. Example: entries with (Active, Phase) of (true, 0),
        /// (true, -1) and (false, 2) keep only the first.
        /// </summary>
        public static ThreadSafeBindingList<ProductMap> ProcessActiveExchangeProduct()
        {
            ActiveExchangeProduct.Clear();
            if (ExchangeProduct == null || ExchangeProduct.Count <= 0)
                return ActiveExchangeProduct;
            // Exceptions in this block are dropped without logging, and whatever was added so far
            // is returned.
            try
            {
                ActiveExchangeProduct = new ThreadSafeBindingList<ProductMap>();
                foreach (ProductMap pmp in ExchangeProduct)
                {
                    if (pmp.Active && pmp.Phase >= 0)
                    {
                        ActiveExchangeProduct.Add(pmp);
                    }
                }
            }
            catch { }
            return ActiveExchangeProduct;
        }
        #endregion

        #region Product

        /// <summary>
        /// Get Query Product From DB
        /// </summary>

        public static SerializableDictionary<string, BindingList<FenbenorEnum>> QueryBookProducts
        {
            // Both accessors pass straight through to m_EnumDB.QueryBookProducts, so reads and
            // writes act on m_EnumDB's value.
            get
            {
                return m_EnumDB.QueryBookProducts;
            }
            set
            {
                m_EnumDB.QueryBookProducts = value;
            }

        }

        /// <summary>
        /// Passes straight through to m_EnumDB.BoardType in both directions.
        /// </summary>
        public static SerializableDictionary<string, BindingList<FenbenorEnum>> BoardType
        {
            get
            {
                return m_EnumDB.BoardType;
            }
            set
            {
                m_EnumDB.BoardType = value;
            }

        }


        /// <summary>
        /// Get Product From DB
        /// </summary>
        /// 

        public static void ProcessProductFromDB()
        {
            // m_ObjProduct is assigned from m_EnumDB.Product. CleanProductDB prunes m_ObjProduct,
            // so this must run before it.
            m_ObjProduct = m_EnumDB.Product;

        }
        /// <summary>
        /// Removes inactive entries from the product dictionary
        /// </summary>
        public static void CleanProductDB()
        {
            // Prunes in two passes, because removing entries while a foreach walks the same
            // collection fails for standard .NET collections. The first pass records every
            // inactive entry per key. The second removes them and drops any key whose list ends up
            // empty. Example: a key holding an active A and an inactive B keeps only A; a key
            // holding only an inactive C is removed, as is a key whose list was already empty.
            try
            {
                SerializableDictionary<string, BindingList<FenbenorEnum>> m_RemoveDic = new SerializableDictionary<string, BindingList<FenbenorEnum>>();

                BindingList<FenbenorEnum> m_RemoveList = new BindingList<FenbenorEnum>();
                foreach (var product in m_ObjProduct)
                {
                    m_RemoveList = new BindingList<FenbenorEnum>();
                    foreach (var exch in product.Value)
                    {
                        if (!exch.Active)
                        {
                            m_RemoveList.Add(exch);
                        }
                    }
                    m_RemoveDic.Add(product.Key, m_RemoveList);
                }
                foreach (var itmDic in m_RemoveDic)
                {
                    foreach (var itm in itmDic.Value)
                    {
                        // Remove takes out the first equal entry, and each inactive occurrence was
                        // recorded once, so repeated entries are all removed.
                        m_ObjProduct[itmDic.Key].Remove(itm);
                    }
                    if (m_ObjProduct[itmDic.Key].Count <= 0)
                    {
                        m_ObjProduct.Remove(itmDic.Key);
                    }
                }
            }
            catch (Exception ex)
            {
                // An error is logged and leaves m_ObjProduct only partly pruned.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        #endregion

        #region Custom Status
        /// <summary>
        /// Loads the order statuses from the DB
        /// </summary>
        /// 

        public static void ProcessOrderStatusFromDB()
        {
            // Points m_ObjOrderStatus at the statuses already loaded into m_EnumDB; nothing is
            // read from a database here.
            m_ObjOrderStatus = m_EnumDB.OrderStatus;

        }
        #endregion

        #region SOR Details
        /// <summary>
        /// Each of these four methods only points a field at the matching m_EnumDB collection. They
        /// need m_EnumDB loaded first and may run in any order among themselves.
        /// </summary>
        public static void ProcessSORTypeFromDB()
        {
            m_ObjSORType = m_EnumDB.SORType;
        }
        public static void ProcessSORVerbFromDB()
        {
            m_ObjSORVerb = m_EnumDB.SORVerb;
        }
        public static void ProcessSORStatusFromDB()
        {
            m_ObjSOROrderStatus = m_EnumDB.SOROrderStatus;
        }
        public static void ProcessSORSubStatusFromDB()
        {
            m_ObjSOROrderSubStatus = m_EnumDB.SOROrderSubStatus;
        }
        #endregion
    }
}
