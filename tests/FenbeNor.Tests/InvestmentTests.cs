using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using FenbeNor.BaseUIManager;
using FenbeNor.Controller;
using FenbeNor.InvestmentBaseUI.IPO;
using FenbeNor.InvestmentBaseUI.MF;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.ObjectFactory.StockMasters;
using FenbeNor.ResourceManager;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class InvestmentTests
    {
        // Each validation message "text~caption" is written as "KEY~KEY", so the caption of the box
        // that a check shows names the check.
        static Manager Messages(params string[] keys)
        {
            string folder = Path.Combine(Path.GetTempPath(), "inv" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            using (ResourceWriter writer = new ResourceWriter(folder + "English.resources"))
                foreach (string key in keys)
                    writer.AddResource(key, key + "~" + key);
            Manager manager = new Manager();
            manager.ResourceManager(ResourceTypes.GloballyDefined, "English", "en-US", folder);
            return manager;
        }

        // Runs a screen's CheckValidation, closing each message box it shows; gives its result and
        // the captions of the boxes.
        static string Validate(Func<bool> check)
        {
            List<string> shown = new List<string>();
            Timer user = new Timer { Interval = 50 };
            user.Tick += delegate
            {
                foreach (Form open in new ArrayList(Application.OpenForms))
                {
                    shown.Add(open.Text);
                    open.Close();
                }
            };
            user.Start();
            bool valid = check();
            user.Dispose();
            return valid + ":" + string.Join(",", shown);
        }

        static T Part<T>(object screen, string name)
        {
            return (T)screen.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(screen);
        }

        [Fact]
        public void An_IPO_bid_must_be_a_multiple_of_the_lot_within_the_price_band_unless_taken_at_cut_off()
        {
            Manager oldLanguage = Cache.LanguageResource;
            InstrumentMaster oldIssue = Cache.IPOMarketWatchSelectedItem;
            try
            {
                Cache.LanguageResource = Messages("IPO_VALIDATE_BID1LOT", "IPO_VALIDATE_MINQTY1", "IPO_VALIDATE_CAPPRICE1", "IPO_VALIDATE_PRICE1", "IPO_VALIDATE_ORDERVALUE");
                Cache.IPOMarketWatchSelectedItem = new InstrumentMaster
                {
                    IPOStockInfo = new IPOStockInfo
                    {
                        IPOLotSize = 50, IPOMinOrdQty = "50", IPOFloorPrice = 100, IPOCapPrice = 110, IPORetailInvMaxVal = 200000,
                        IPOBidStartDate = DateTime.Today.AddDays(-1).ToString("d"), IPOBidEndDate = DateTime.Today.AddDays(1).ToString("d"),
                        Series_Group = "EQ", IPOBookBuildingFlag = "Book Building", IPONIDisAvil = "N", IPONIDisVal = "0", IPORetailDisAvil = "N"
                    }
                };
                IPOOrderEntry entry = new IPOOrderEntry();
                IPOOrderDetails order = Part<IPOOrderDetails>(entry, "OrderDetails");
                IPOOrderEntryInvestorDetails investor = Part<IPOOrderEntryInvestorDetails>(entry, "InvestorDetails");
                Part<IPOPaymentDetails>(entry, "PaymentDetails").ChequeDate.EditValue = DateTime.Today;
                Part<IPOOrderEntryHeader>(entry, "OrderEntryHeader").ClientType.EditValue = "Registered";
                order.PaymentMode = "Investment Account";
                investor.ApplicantName.Text = "First Applicant";
                investor.PANNUMBER.Text = "ABCDE1234F";

                Func<decimal, decimal, bool, string> bid = (quantity, price, cutOff) =>
                {
                    order.CutOffPrice.Checked = cutOff;
                    order.BidQty1.EditValue = quantity;
                    order.BidPrice1.EditValue = price;
                    return Validate(entry.CheckValidation);
                };
                Assert.Equal("False:IPO_VALIDATE_BID1LOT", bid(60, 105, false));
                Assert.Equal("False:IPO_VALIDATE_CAPPRICE1", bid(100, 95, false));
                Assert.Equal("False:IPO_VALIDATE_CAPPRICE1", bid(100, 111, false));
                Assert.Equal("True:", bid(100, 105, false));
                Assert.Equal("True:", bid(100, 0, true));
                Assert.Equal("False:IPO_VALIDATE_PRICE1", bid(100, 0, false));
            }
            finally
            {
                Cache.LanguageResource = oldLanguage;
                Cache.IPOMarketWatchSelectedItem = oldIssue;
            }
        }

        /// <summary>
        /// On the IPO application, switching the client type hides the applicant details link shown for an
        /// unregistered client and shows it again for a registered one.
        /// </summary>
        [Fact]
        public void The_IPO_applications_applicant_details_link_follows_the_client_type()
        {
            InstrumentMaster oldIssue = Cache.IPOMarketWatchSelectedItem;
            try
            {
                Cache.IPOMarketWatchSelectedItem = new InstrumentMaster { IPOStockInfo = new IPOStockInfo { IPOLotSize = 50, Series_Group = "EQ", IPOBookBuildingFlag = "Book Building" } };
                using (Form form = new Form { Size = new System.Drawing.Size(800, 600) })
                {
                    IPOOrderEntry entry = new IPOOrderEntry { Dock = DockStyle.Fill };
                    form.Controls.Add(entry);
                    form.Show();
                    // The details come back from the server and show the application's sections.
                    Cache.FireServerDataRecived(null, "IPOORDP", "IPOOPERATIONS");
                    Application.DoEvents();
                    Control link = Part<IPOOrderEntryInvestorDetails>(entry, "InvestorDetails").ApplicantDetails;
                    Assert.True(link.Visible);
                    IPOOrderEntryHeader header = Part<IPOOrderEntryHeader>(entry, "OrderEntryHeader");
                    header.ClientType.EditValue = "UnRegistered";
                    Assert.False(link.Visible);
                    header.ClientType.EditValue = "Registered";
                    Assert.True(link.Visible);
                }
            }
            finally
            {
                Cache.IPOMarketWatchSelectedItem = oldIssue;
            }
        }

        [Fact]
        public void A_mutual_fund_purchase_needs_an_amount_and_a_bank_and_a_redemption_units_or_an_amount()
        {
            Manager oldLanguage = Cache.LanguageResource;
            try
            {
                Cache.LanguageResource = Messages("MF_VALIDATE_AMOUNT", "MF_VALIDATE_BANK", "MF_VALIDATE_UNITORAMOUNT", "MF_VALIDATE_TERMSANDCONDITON");
                MFOrderEntry entry = new MFOrderEntry();
                TransactionDetail transaction = Part<TransactionDetail>(entry, "ObjTransactionDetail");
                Part<SchemeDetails>(entry, "ObjSchemeDetails").ObjSchemeName.Text = "Growth Fund";
                Part<FenbeNor.BaseControls.Controls.CheckBox>(entry, "chkTermsAndConditions").Checked = true;
                Func<string, string, string, string, string> order = (type, amount, units, bank) =>
                {
                    transaction.ObjTxnType.Text = type;
                    transaction.ObjAmount.Text = amount;
                    transaction.ObjUnits.Text = units;
                    Part<DPDetails>(entry, "ObjDPDetails").ObjBankAccount.Text = bank;
                    return Validate(entry.CheckValidation);
                };
                Assert.Equal("False:MF_VALIDATE_AMOUNT", order("Purchase", "", "", "SB 1001"));
                Assert.Equal("False:MF_VALIDATE_AMOUNT", order("SIP", "0", "", "SB 1001"));
                Assert.Equal("False:MF_VALIDATE_BANK", order("Purchase", "5000", "", ""));
                Assert.Equal("True:", order("Purchase", "5000", "", "SB 1001"));
                Assert.Equal("False:MF_VALIDATE_UNITORAMOUNT", order("Reedem", "", "", ""));
                Assert.Equal("True:", order("Reedem", "", "12", ""));
            }
            finally
            {
                Cache.LanguageResource = oldLanguage;
            }
        }

        /// <summary>
        /// A check that cannot show its message (a language file's message without its "~caption") still stops the
        /// fund order.
        /// </summary>
        [Fact]
        public void A_mutual_fund_order_whose_check_fails_on_a_message_without_its_caption_is_not_valid()
        {
            Manager oldLanguage = Cache.LanguageResource;
            try
            {
                string folder = Path.Combine(Path.GetTempPath(), "inv" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(folder);
                using (ResourceWriter writer = new ResourceWriter(folder + "English.resources"))
                    writer.AddResource("MF_VALIDATE_BANK", "Please Choose a Bank");
                Cache.LanguageResource = new Manager();
                Cache.LanguageResource.ResourceManager(ResourceTypes.GloballyDefined, "English", "en-US", folder);
                MFOrderEntry entry = new MFOrderEntry();
                TransactionDetail transaction = Part<TransactionDetail>(entry, "ObjTransactionDetail");
                Part<SchemeDetails>(entry, "ObjSchemeDetails").ObjSchemeName.Text = "Growth Fund";
                Part<FenbeNor.BaseControls.Controls.CheckBox>(entry, "chkTermsAndConditions").Checked = true;
                transaction.ObjTxnType.Text = "Purchase";
                transaction.ObjAmount.Text = "5000";
                Part<DPDetails>(entry, "ObjDPDetails").ObjBankAccount.Text = "";
                Assert.Equal("False:", Validate(entry.CheckValidation));
            }
            finally
            {
                Cache.LanguageResource = oldLanguage;
            }
        }
        /// <summary>
        /// A fund purchase into a new folio, accepted with the "Select a New Bank" row still chosen, is stopped with
        /// the bank message and keeps what was typed, so the user only has to choose the bank.
        /// </summary>
        [Fact]
        public void A_new_folio_fund_purchase_stopped_for_its_bank_keeps_what_was_typed()
        {
            Manager oldLanguage = Cache.LanguageResource;
            var oldSchemes = Cache.ExchangeAMCSymbolDictonary;
            var oldTypes = Cache.MFTransactionType;
            try
            {
                Cache.LanguageResource = Messages("MF_VALIDATE_BANK");
                Cache.ExchangeAMCSymbolDictonary = new Dictionary<string, Dapfor.Net.Data.ThreadSafeBindingList<string>> { { "__Growth Fund", new Dapfor.Net.Data.ThreadSafeBindingList<string> { "NSE" } } };
                Cache.MFTransactionType = new System.ComponentModel.BindingList<FenbenorEnum>(new[] { "Purchase", "PurchaseAdditional", "Reedem", "SIP" }.Select(t => new FenbenorEnum { DisplayString = t, APIValue = t, Active = true }).ToList());
                MFOrderEntry entry = new MFOrderEntry();
                var investor = new FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo { FirstApplicantName = "Investor One" };
                investor.InvBankDetailsList.Add(new FenbeNor.ObjectFactory.InvestorInfo.BankDetailInfo { DisplayBankName = "SB 1001" });
                Cache.FireServerDataRecived(investor, "DTLQRYRP", "MFOPERATIONS");
                SchemeDetails scheme = Part<SchemeDetails>(entry, "ObjSchemeDetails");
                scheme.ObjOption.Text = "Scheme Name";
                scheme.ObjSchemeName.Properties.DataSource = new List<FenbeNor.ObjectFactory.InvestmentMaster.MFMaster> { new FenbeNor.ObjectFactory.InvestmentMaster.MFMaster { SchemeName = "Growth Fund" } };
                scheme.ObjSchemeName.Properties.DisplayMember = "SchemeName";
                scheme.ObjSchemeName.Properties.ValueMember = "SchemeName";
                scheme.ObjSchemeName.EditValue = "Growth Fund";
                TransactionDetail transaction = Part<TransactionDetail>(entry, "ObjTransactionDetail");
                transaction.ObjTxnType.Text = "Purchase";
                transaction.ObjAmount.Text = "5000";
                DPDetails dp = Part<DPDetails>(entry, "ObjDPDetails");
                dp.PerformDeliveryChange("Physical", null);
                Assert.Equal("NEW", dp.ObjFolioAcNo.Text);
                Assert.Equal("Select a New Bank", dp.ObjBankAccount.Text);
                Part<FenbeNor.BaseControls.Controls.CheckBox>(entry, "chkTermsAndConditions").Checked = true;

                MethodInfo accept = typeof(MFOrderEntry).GetMethod("ObjIOrderApplyFooter_OnAcceptClick", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Equal("True:MF_VALIDATE_BANK", Validate(() => { accept.Invoke(entry, new object[] { null, EventArgs.Empty }); return true; }));
                Assert.Equal("Growth Fund", scheme.ObjSchemeName.EditValue);
                Assert.Equal("5000", transaction.ObjAmount.Text);
            }
            finally
            {
                Cache.LanguageResource = oldLanguage;
                Cache.ExchangeAMCSymbolDictonary = oldSchemes;
                Cache.MFTransactionType = oldTypes;
            }
        }

        /// <summary>
        /// The investor details reply comes from the connection's thread; the fund order fills its mode of holding
        /// from the second holder on its own screen's thread. Once closed, it takes no more replies.
        /// </summary>
        [Fact]
        public void A_fund_order_fills_its_mode_of_holding_on_the_screens_thread_from_a_reply_on_another()
        {
            MFOrderEntry entry;
            using (Form form = new Form { Size = new System.Drawing.Size(900, 700) })
            {
                entry = new MFOrderEntry { Dock = DockStyle.Fill };
                form.Controls.Add(entry);
                form.Show();
                DPDetails dp = Part<DPDetails>(entry, "ObjDPDetails");
                System.Threading.Thread screen = System.Threading.Thread.CurrentThread;
                List<string> writers = new List<string>();
                dp.ObjMOH.TextChanged += delegate { writers.Add(System.Threading.Thread.CurrentThread == screen ? "screen" : "other"); };
                var investor = new FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo { FirstApplicantName = "Investor One" };
                investor.InvDPDetailsList.Add(new FenbeNor.ObjectFactory.InvestorInfo.DPDetailInfo { InvPrimAccHoldName = "Investor One", InvSecAccHoldName = "Second Holder" });
                System.Threading.Thread reply = new System.Threading.Thread(() => Cache.FireServerDataRecived(investor, "DTLQRYRP", "MFOPERATIONS"));
                reply.Start();
                while (reply.IsAlive)
                    Application.DoEvents();
                Assert.Equal("Joint", dp.ObjMOH.Text);
                Assert.DoesNotContain("other", writers);
            }
            Cache.FireServerDataRecived(new FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo { FirstApplicantName = "Investor Two" }, "DTLQRYRP", "MFOPERATIONS");
            Assert.Equal("Investor One", Part<FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo>(entry, "ObjInvInfo").FirstApplicantName);
        }

            [Fact]
        public void The_fund_modify_footer_offers_a_plans_frequency_day_and_instalments_only_with_the_plan_layout()
        {
            OrderModifyFooter footer = new OrderModifyFooter();
            using (Form form = new Form { Size = new System.Drawing.Size(700, 120) })
            {
                form.Controls.Add(footer);
                footer.Dock = DockStyle.Fill;
                form.Show();
                Application.DoEvents();
                Control frequency = Part<Control>(footer, "cmbFrequency"), submit = Part<Control>(footer, "cmdModify");
                // The designer holds the plan's fields in no item: a purchase's footer does not show them.
                Assert.False(frequency.Visible);
                Assert.True(submit.Visible);
                footer.RestoreLayout(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "Layout", "MFOrderModifySip.xml"));
                Application.DoEvents();
                Assert.True(frequency.Visible);
                Assert.True(Part<Control>(footer, "txtNoOfCheques").Visible);
                Assert.False(Part<Control>(footer, "redeemType1").Visible);
                Assert.False(frequency.Bounds.IntersectsWith(submit.Bounds));
            }
        }

        /// <summary>
        /// A fund plan's modify from the order book with its amount kept and its cheques changed is a modification,
        /// and the request carries the cheques typed.
        /// </summary>
        [Fact]
        public void A_fund_plans_modify_with_only_its_cheques_changed_sends_the_cheques_typed()
        {
            OrdersDetail oldItem = Cache.IPOOrderBookSelectedItem;
            try
            {
                Cache.IPOOrderBookSelectedItem = new OrdersDetail { OrderCode = "F000001", UserCode = "INV001", ExDestination = "NSE", fenbeNorUniqueSymbol = "120001", SchemeValue = "Harbour Equity Fund", Side = "SIP", MFAmount = 1000, NoOfPaymentRecs = 6 };
                Cache.SystematicBookSelectedItem = null;
                OrderModifyFooter footer = new OrderModifyFooter();
                FenbeNor.BaseControls.Controls.RedeemType redeem = Part<FenbeNor.BaseControls.Controls.RedeemType>(footer, "redeemType1");
                redeem.BindControl();
                redeem.Text = "Enter The Amount";
                Part<DevExpress.XtraEditors.BaseEdit>(footer, "remarksTextBox1").EditValue = "1000";
                Part<DevExpress.XtraEditors.BaseEdit>(footer, "txtNoOfCheques").EditValue = 8m;
                var sent = new List<FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster>();
                footer.OnOperationCompleted += (item, type) => sent.Add((FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster)((UIManagerTransactions)item).RequestObject);
                Assert.Equal("True:", Validate(footer.CheckValidation));
                typeof(OrderModifyFooter).GetMethod("ValidateMFOrderAdd", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(footer, null);
                Assert.Equal(8, sent.Single().SystamaticInfo.NoOfCheques);
            }
            finally
            {
                Cache.IPOOrderBookSelectedItem = oldItem;
            }
        }

        /// <summary>
        /// A plan's modify from the systematic book (no order book item; its side as the plans book carries it, N)
        /// with a new amount passes the checks.
        /// </summary>
        [Fact]
        public void A_plans_modify_from_the_systematic_book_with_a_new_amount_passes_the_checks()
        {
            OrdersDetail oldItem = Cache.IPOOrderBookSelectedItem;
            try
            {
                Cache.IPOOrderBookSelectedItem = null;
                Cache.SystematicBookSelectedItem = new SystematicOrders { OrderCode = "F000001", MktInstrNo = "120001", Side = "N", InvestmentFreq = "Monthly", SystmaticFreq = "10", Amount = 1000, BalanceTxns = 5 };
                OrderModifyFooter footer = new OrderModifyFooter();
                Part<DevExpress.XtraEditors.BaseEdit>(footer, "remarksTextBox1").EditValue = "1500";
                Part<DevExpress.XtraEditors.BaseEdit>(footer, "txtNoOfCheques").EditValue = 5m;
                Part<DevExpress.XtraEditors.BaseEdit>(footer, "cmbFrequency").EditValue = "Monthly";
                Part<DevExpress.XtraEditors.BaseEdit>(footer, "cmbDate").EditValue = "10";
                Assert.Equal("True:", Validate(footer.CheckValidation));
            }
            finally
            {
                Cache.SystematicBookSelectedItem = null;
                Cache.IPOOrderBookSelectedItem = oldItem;
            }
        }

        /// <summary>
        /// Every open investment book hears the reply to a book's check before a modification: only the book that
        /// sent the check asks the application's details and opens one modification window.
        /// </summary>
        [Fact]
        public void Only_the_book_that_checked_an_application_asks_its_details_and_opens_its_modification()
        {
            var windows = new MainWindows();
            var asked = new List<string>();
            Cache.ActiveLanguage = new FenbeNor.ObjectFactory.DB_Layers.LanguageMaster { NumberFormat = "n2", CurrencyFormat = "n4" };
            var books = new[] { "MNU_IPOORDERBOOK", "MNU_MFORDERBOOK", "MNU_MFHOLDING" }.Select(name => new FenbeNor.InvestmentBaseUI.InvTransactionBooks(
                new System.ComponentModel.BindingList<BaseObject>(), new InvOrders(), new DevExpress.XtraBars.ItemClickEventArgs(new DevExpress.XtraBars.BarButtonItem { Name = name }, null))).ToList();
            try
            {
                Cache.UIManager = windows.New();
                foreach (var book in books)
                {
                    book.ProcessCompleted += delegate { };
                    book.OperationCompleted += (item, type) => asked.Add(type);
                    // The books join the cache's replies where CFG\Language\English.Resources lies beside the program.
                    Cache.ServerDataRecived += (ServerDataRecivedCompleted)Delegate.CreateDelegate(typeof(ServerDataRecivedCompleted), book, "CacheManager_ServerDataRecived");
                }
                Cache.IPOOrderBookSelectedItem = new OrdersDetail { OrderCode = "2700001", UserCode = "INV001", ApplicationNO = "2700001", fenbeNorUniqueSymbol = "NSE-14-SUNPOWER", FundValue = "" };
                typeof(FenbeNor.InvestmentBaseUI.InvTransactionBooks).GetMethod("ValidateIPOOrderModify", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(books[0], null);
                Cache.FireServerDataRecived(null, "IPOORDP", "IPOOPERATIONS");
                Cache.FireServerDataRecived(null, "IPOSHOWMODIFY", "IPOOPERATIONS");
                Assert.Equal(new[] { "INVESTER_DETAIL_INFO", "MF Detail Query" }, asked);
                Assert.Single(Application.OpenForms.Cast<Form>(), form => form.Text == "IPO Order Modification");
            }
            finally
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => form.Text == "IPO Order Modification").ToList())
                    form.Dispose();
                books.ForEach(book => book.Dispose());
                windows.Dispose();
            }
        }

        /// <summary>
        /// The fund holdings' refresh sends the book's request, with the zero holdings flag, to the controller. Closed,
        /// the book's header takes no more replies.
        /// </summary>
        [Fact]
        public void The_fund_holdings_refresh_sends_the_books_request()
        {
            Cache.ActiveLanguage = new FenbeNor.ObjectFactory.DB_Layers.LanguageMaster { NumberFormat = "n2", CurrencyFormat = "n4" };
            var request = new InvOrders();
            var book = new FenbeNor.InvestmentBaseUI.InvTransactionBooks(new System.ComponentModel.BindingList<BaseObject>(), request,
                new DevExpress.XtraBars.ItemClickEventArgs(new DevExpress.XtraBars.BarButtonItem { Name = "MNU_MFHOLDING" }, null));
            try
            {
                var sent = new List<BaseObject>();
                book.ProcessCompleted += (item, e) => sent.Add(((UIManagerTransactions)item).RequestObject);
                typeof(FenbeNor.InvestmentBaseUI.InvTransactionBooks).GetMethod("MFOrderBookHeader_OnRefreshClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(book, new object[] { null, EventArgs.Empty });
                Assert.Same(request, sent.Single());
                Assert.Equal("N", request.ZeroHoldFlag);
            }
            finally
            {
                book.Dispose();
            }
            var header = Part<FenbeNor.InvestmentBaseUI.MFTransactionBookHeader>(book, "objMFOrderBookHeader");
            var handlers = (Delegate)typeof(Cache).GetField("ServerDataRecived", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            Assert.True(handlers == null || handlers.GetInvocationList().All(h => h.Target != header));
        }

        /// <summary>
        /// The IPO depth's Total Buy Qty follows the issue's total buy quantity as it comes after the depth is open, as
        /// its bids do.
        /// </summary>
        [Fact]
        public void The_IPO_depth_shows_the_total_buy_quantity_that_comes_after_it_opens()
        {
            var issue = new InstrumentMaster { IPOStockInfo = new IPOStockInfo { UniqueSymbol = "NSE-14-CORALLOG" } };
            using (var form = new Form())
            {
                var depth = new MarketDepth();
                form.Controls.Add(depth);
                form.CreateControl();
                depth.SetDataSource(issue);
                issue.MarketItemData.VolumeInfo.TotalBuyQty = 400;
                Assert.Equal("400", Part<Control>(depth, "lblTotalBuyQty").Text);
            }
        }

        /// <summary>
        /// A fund watch opened with its funds and its name shows those funds; opened with a name, with or without
        /// funds, it loads its layout, which keeps the selection to a single fund.
        /// </summary>
        [Fact]
        public void A_fund_watch_opened_with_a_name_loads_its_layout_and_shows_the_funds_it_was_given()
        {
            var funds = new Dapfor.Net.Data.ThreadSafeBindingList<FenbeNor.ObjectFactory.MFInstrumentMaster> { new FenbeNor.ObjectFactory.MFInstrumentMaster(), new FenbeNor.ObjectFactory.MFInstrumentMaster() };
            using (var watch = new FenbeNor.InvestmentBaseUI.MFMarketWatch(funds, "W1"))
            {
                var grid = Part<FenbeNor.BaseControls.Controls.TxGrid>(watch, "MarketWatchGrid");
                Assert.Equal(2, grid.Rows.Count);
                Assert.False(grid.Selection.MultipleEnabled);
            }
            using (var watch = new FenbeNor.InvestmentBaseUI.MFMarketWatch("W1"))
                Assert.False(Part<FenbeNor.BaseControls.Controls.TxGrid>(watch, "MarketWatchGrid").Selection.MultipleEnabled);
        }
    }

    public partial class ControllerTests
    {
        /// <summary>
        /// Fund DP Holdings shows its layout's columns; its refresh asks the account view for the fund units (query
        /// type 14) of the investor, and each entry of the reply, read with the shipped templates, is a scheme's units
        /// in his DP account.
        /// </summary>
        [Fact]
        public void Fund_DP_holdings_ask_the_account_view_for_the_fund_units_and_list_a_scheme_an_entry()
        {
            var windows = new MainWindows();
            ApplicationStartupForm main = Joined(windows);
            var sent = Requests();
            // The screen reads its layout beside the program, where the shipped one is put.
            BesideTheProgram.Put(Path.Combine("Layout", "MFDPHoldings.xml"));
            try
            {
                Books();
                Cache.InvestorDetailsBinding.Add(new EQInvesterDetails { UserCode = "INV001" });
                var rows = new System.ComponentModel.BindingList<BaseObject>();
                var screen = new FenbeNor.BaseUI.Common.StockStatement(rows, new FenbeNor.ObjectFactory.Accounting.StockStatement(), new DevExpress.XtraBars.ItemClickEventArgs(new DevExpress.XtraBars.BarButtonItem { Name = "MNU_MFDPHOLDINGSBOOK" }, null));
                Assert.NotNull(Field<Dapfor.Net.Ui.Grid>(screen, "txGridStockStatement").Headers[0]["TotalStockHeld"]);
                MethodInfo toMain = typeof(ApplicationStartupForm).GetMethod("ObjStatement_ProcessCompleted", BindingFlags.NonPublic | BindingFlags.Instance);
                screen.ProcessCompleted += (item, e) => toMain.Invoke(main, new object[] { item, e });
                var header = Field<FenbeNor.BaseUI.Common.StatementHeader>(screen, "statementHeader1");
                header.GetInvestorObject.EditValue = "INV001";
                Cache.SuccessDownload = true;
                header.GetType().GetMethod("btnRefresh_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(header, new object[] { null, EventArgs.Empty });
                var ask = (FenbeNor.ObjectFactory.Accounting.AccoutingQueryRequest)sent.Pop();
                Assert.Equal("ACCVIEWQ", ask.APITopic);
                Assert.Contains("INV001      14", Text(Packed(ask)));

                var wire = new FenbeNor.MessageFormatter.DataPacker();
                wire.PackShort(1, Swap);
                wire.PackString("14", 2);
                wire.PackShort(1, Swap);
                wire.PackString("120001", 32);
                wire.PackString("HARBOUR EQUITY FUND-GROWTH", 50);
                foreach (long value in new long[] { 2209945, 0, 0, 2209945, 452500, 20261214, 100000000 })
                    wire.PackLongLong(value, Swap);
                Receive("ACCVIEWP", Unpack("ACCVIEWP", wire));
                var held = (FenbeNor.ObjectFactory.Accounting.MFHoldingDetailInfo)rows.Single();
                Assert.Equal(new object[] { "120001", "HARBOUR EQUITY FUND-GROWTH", 220.9945, 45.25, 20261214L, 10000.0 }, new object[] { held.ExchUniqSymbol, held.FundValue, held.TotalStockHeld, held.Nav, held.NavDate, held.PresentVal });
            }
            finally
            {
                AppController.UIManager = null;
                windows.Dispose();
            }
        }

        /// <summary>
        /// The applicant details show the investor's details as the reply (DTLQRYRP, read with the shipped templates)
        /// carries them; a joint applicant typed there, with none listed, is kept in them (the application reads it
        /// from there), and shows again, read-only, at the next opening.
        /// </summary>
        [Fact]
        public void The_applicant_details_keep_a_joint_applicant_typed_where_the_investor_lists_none()
        {
            var wire = new FenbeNor.MessageFormatter.DataPacker();
            wire.PackShort(1, Swap);
            string[] texts = { "INV001", "Investor One", "", "", "ABCPO1234F", "", "", "", "12 Harbour Road", "Mumbai", "India", "Ravi Kumar", "12 Harbour Road", "Marine Lines", "Fort", "Maharashtra", "400001", "Engineer" };
            int[] sizes = { 12, 40, 20, 20, 10, 16, 40, 20, 40, 20, 20, 40, 40, 40, 40, 20, 10, 30 };
            for (int i = 0; i < texts.Length; i++)
                wire.PackString(texts[i], sizes[i]);
            wire.PackLongLong(19800305, Swap);
            wire.PackShort(0, Swap);
            wire.PackShort(0, Swap);
            var investor = (FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo)Unpack("DTLQRYRP", wire).RespList.Single();
            var details = new FenbeNor.InvestmentBaseUI.ApplicantDetails(investor);
            Assert.Equal(new[] { "Ravi Kumar", "Marine Lines", "Maharashtra", "400001", "Engineer" }, new[] { "txtFatherName", "txtAddress2", "txtState", "txtPinCode", "txtOccupation" }.Select(name => Field<Control>(details, name).Text));
            Assert.True(Field<Control>(details, "txtApplicant2Name").Enabled);
            Field<Control>(details, "txtApplicant2Name").Text = "Meera Kumar";
            Field<Control>(details, "txtPAN2").Text = "PQRSM5678K";
            details.GetType().GetMethod("cmdOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(details, new object[] { null, EventArgs.Empty });

            var joint = investor.InvJointApplicantDetailsList.Single();
            Assert.Equal(new[] { "Meera Kumar", "PQRSM5678K" }, new[] { joint.JointApplicantName, joint.JointApplicantPAN });
            var again = new FenbeNor.InvestmentBaseUI.ApplicantDetails(investor);
            Assert.Equal("Meera Kumar", Field<Control>(again, "txtApplicant2Name").Text);
            Assert.False(Field<Control>(again, "txtApplicant2Name").Enabled);
        }

        /// <summary>
        /// A joint applicant typed in the applicant details goes out with the application as its second applicant,
        /// name and PAN, in the request as the shipped template packs it (IPOORDQ).
        /// </summary>
        [Fact]
        public void An_IPO_application_carries_the_joint_applicant_typed_in_the_applicant_details()
        {
            var queue = Requests();
            InstrumentMaster oldIssue = Cache.IPOMarketWatchSelectedItem;
            try
            {
                Cache.IPOMarketWatchSelectedItem = new InstrumentMaster
                {
                    IPOStockInfo = new IPOStockInfo
                    {
                        IPOCoyName = "Coral Logistics Limited", UniqueSymbol = "NSE-14-CORALLOG", IPOLotSize = 100, IPOMinOrdQty = "100", IPOFloorPrice = 45, IPOCapPrice = 48,
                        IPORetailInvMaxVal = 200000, IPOBookBuildingFlag = "Book Building", IPONIDisAvil = "N", IPONIDisVal = "0", IPORetailDisAvil = "N"
                    }
                };
                IPOOrderEntry entry = new IPOOrderEntry();
                var investor = new FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo();
                entry.InvInfo = investor;
                var details = new FenbeNor.InvestmentBaseUI.ApplicantDetails(investor);
                Field<Control>(details, "txtApplicant2Name").Text = "Jane Doe";
                Field<Control>(details, "txtPAN2").Text = "ABCPJ1234K";
                details.GetType().GetMethod("cmdOk_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(details, new object[] { null, EventArgs.Empty });
                IPOOrderDetails order = Field<IPOOrderDetails>(entry, "OrderDetails");
                // The entry's fields are cleared as after an earlier application.
                typeof(IPOOrderEntry).GetMethod("ClearFields", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(entry, null);
                order.BidQty1.EditValue = 200m;
                order.BidPrice1.EditValue = 46m;
                Field<IPOOrderEntryHeader>(entry, "OrderEntryHeader").ClientType.EditValue = "Registered";
                Assert.True((bool)typeof(IPOOrderEntry).GetMethod("PopulateIPOOrderDeatils", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(entry, null));
                var read = SendInvestment(queue, Field<FenbeNor.ObjectFactory.InvestmentMaster.InvestMaster>(entry, "ObjInvestmentMas"), "Send IPO Order", "IPOORDQ");
                Assert.Equal(new[] { "Jane Doe", "ABCPJ1234K", "" }, new[] { read.JointDPDetailInfo.ApplicantName2, read.JointDPDetailInfo.ApplicantPAN2, read.JointDPDetailInfo.ApplicantName3 }.Select(t => t.Trim()));
                // Bids 2 and 3, left empty, add no legs.
                Assert.Equal("200@46", string.Join(",", Enumerable.Range(0, read.OrdersInfo.NoOfOrderLegs).Select(i => (LegRecord)read.OrdersInfo.GetObjectFromList(i)).Select(b => b.BidQty + "@" + b.BidPrice)));
            }
            finally
            {
                Cache.IPOMarketWatchSelectedItem = oldIssue;
            }
        }

        /// <summary>
        /// The cheque record (C) of an application's details, read with the shipped templates, is the application's
        /// cheque in IPO Order Details' Payment Details.
        /// </summary>
        [Fact]
        public void An_IPO_applications_details_carry_the_cheque_it_was_paid_by()
        {
            var rows = QueryInvestments(Requests(), "IPO Order Detail Requested", "D", "IPO",
                Tuple.Create("O", "INVORDER", (BaseObject)new OrdersDetail { OrderCode = "2700001", ApplicationNO = "3001", UserCode = "INV001", IPOStatus = "Accepted", Side = "Bid" }),
                Tuple.Create("C", "INVCHEQUE", (BaseObject)new BankTransfer { BankName = "Harbour Bank", BranchName = "Main", ChequeorDDNo = "123456", CheckOrDDdate = 20261215, Amount = 9400 }),
                Tuple.Create("A", "INVAPPLICANT", (BaseObject)new FenbeNor.ObjectFactory.InvestorInfo.JointDPDetailInfo { ApplicantName2 = "Second Holder" }));
            var cheque = (BankTransfer)((OrdersDetail)rows.Single()).BankTransfer.BankTransferList.Single();
            Assert.Equal(new object[] { "Harbour Bank", "Main", "123456", 20261215L, 9400.0 }, new object[] { cheque.BankName.Trim(), cheque.BranchName.Trim(), cheque.ChequeorDDNo.Trim(), cheque.CheckOrDDdate, cheque.Amount });
        }
    }
}
