using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Strategy.BaseControls;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;
using StrategyCache = FenbeNor.Strategies.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class StrategyControlsTests
    {
        [Fact]
        public void The_finder_and_book_combos_list_their_strategy_master_data_from_the_strategy_cache()
        {
            TxStrategyWraper old = StrategyCache.StrategyWraperDB;
            try
            {
                TxStrategyWraper db = new TxStrategyWraper();
                db.MarketType.Add(new FenbenorEnum { DisplayString = "Bullish" });
                db.Potentials.Add(new FenbenorEnum { DisplayString = "Limited" });
                db.ExpiryDate.Add(new FenbenorEnum { DisplayString = "30-JAN-2025" });
                db.StrategyStatus.Add(new FenbenorEnum { DisplayString = "Active" });
                db.StrategyOrderStatus.Add(new FenbenorEnum { DisplayString = "Executed" });
                StrategyCache.StrategyWraperDB = db;

                Picks(new TxMarketTypeCombo(), c => c.BindControl(), db.MarketType[0]);
                Picks(new TxPotentialCombo(), c => c.BindControl(), db.Potentials[0]);
                Picks(new TxDateCombo(), c => c.BindControl(), db.ExpiryDate[0]);
                Picks(new TxStrategyStatus(), c => c.BindControl(), db.StrategyStatus[0]);
                Picks(new TxStrategyOrderStatus(), c => c.BindControl(), db.StrategyOrderStatus[0]);
            }
            finally
            {
                StrategyCache.StrategyWraperDB = old;
            }
        }

        static void Picks<T>(T combo, Func<T, bool> bind, FenbenorEnum item) where T : DevExpress.XtraEditors.LookUpEdit
        {
            Assert.True(bind(combo));
            combo.Text = item.DisplayString;
            Assert.Same(item, combo.EditValue);
        }

        [Fact]
        public void A_new_investor_typed_in_the_strategy_order_is_added_and_requested_only_with_a_digit_and_at_most_12_characters()
        {
            bool oldEnabled = Cache.IsInvestorCacheEnabled;
            string oldUser = Cache.LoggedInUser;
            List<string> requested = new List<string>();
            ServerDataRecivedCompleted request = (data, topic, uid) => requested.Add(topic + ":" + ((Orders)data).ClientID);
            Timer user = new Timer { Interval = 100 };
            user.Tick += delegate
            {
                foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
                    open.Close();
            };
            try
            {
                Cache.IsInvestorCacheEnabled = true;
                Cache.LoggedInUser = "strategytest" + Guid.NewGuid().ToString("N");
                Cache.ServerDataRecived += request;
                user.Start();
                TxInvestorCombo combo = new TxInvestorCombo { AllowNewInvestor = true };
                combo.BindControl();

                foreach (string typed in new[] { "ab12", "ABCDEF", "ABCDEFGHIJK12" })
                {
                    combo.Text = typed;
                    combo.DoValidate();
                }

                Assert.Equal(new[] { "USERNAMEREQUESTED:AB12" }, requested);
                Assert.True(Cache.InvestorDetails.ContainsKey("AB12"));
                Assert.False(Cache.InvestorDetails.ContainsKey("ABCDEF"));
                Assert.False(Cache.InvestorDetails.ContainsKey("ABCDEFGHIJK12"));

                // Clearing the investor still tells the form.
                bool cleared = false;
                combo.EditValueChanged += delegate { cleared = combo.EditValue == null; };
                combo.EditValue = null;
                Assert.True(cleared);
            }
            finally
            {
                user.Dispose();
                Cache.ServerDataRecived -= request;
                Cache.InvestorDetails.Remove("AB12");
                Cache.InvestorCachedDetails.Remove("AB12");
                string folder = Cache.GetActiveWSPath;
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
                Cache.IsInvestorCacheEnabled = oldEnabled;
                Cache.LoggedInUser = oldUser;
            }
        }
    }
}
