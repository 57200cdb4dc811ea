using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using FenbeNor.InvestmentBaseUI.IPO;
using FenbeNor.InvestmentBaseUI.MF;
using FenbeNor.ObjectFactory;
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
    }
}
