using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using FenbeNor.MessageFormatter;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.MarketDetails;
using FenbeNor.ObjectFactory.Transactional;
using Xunit;
using Cache = FenbeNor.CacheManager.CacheManager;

namespace FenbeNor.Tests
{
    public class CfgDataTests
    {
        /// <summary>
        /// The ribbon is built in the order of MenuMaster.xml, each entry under its already built parent; the
        /// start disables MNU_LOGON and looks for the page Analysis by name.
        /// </summary>
        [Fact]
        public void Shipped_ribbons_list_every_parent_before_its_children()
        {
            Cache.LoadMenuMasterDB(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "MenuMaster.xml"));
            foreach (string user in new[] { "INVESTOR", "DEALER" })
            {
                Dictionary<string, FenbeNorMenuMaster> built = new Dictionary<string, FenbeNorMenuMaster>();
                foreach (KeyValuePair<string, FenbeNorMenuMaster> item in Cache.MenuDB.Menu[user])
                {
                    Assert.True(item.Value.ParentMenuID == null || built.ContainsKey(item.Value.ParentMenuID), user + " " + item.Key);
                    built.Add(item.Key, item.Value);
                }
                Assert.Contains("MNU_LOGON", built.Keys);
                Assert.Contains(built.Values, m => m.MenuType == MenuTypes.RibbonPage && m.Name == "Analysis");
            }
        }

        /// <summary>
        /// The requests of the market screens (top lists, other boards, time and sales, circuit filter, news)
        /// pack from the shipped templates, as the Adaptor packs them: under the class APIClass.xml names.
        /// </summary>
        [Fact]
        public void Market_screen_requests_pack_from_the_shipped_templates()
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource");
            APIParser parser = new APIParser { APIFilename = Path.Combine(data, "AppInterface.xml") };
            parser.ReloadParser();
            long header = parser.GetAppHeaderSize();
            SerializableDictionary<string, string> classes;
            using (Stream file = File.OpenRead(Path.Combine(data, "APIClass.xml")))
                classes = (SerializableDictionary<string, string>)new XmlSerializer(typeof(SerializableDictionary<string, string>)).Deserialize(file);
            Dictionary<string, BaseObject> requests = new Dictionary<string, BaseObject>
            {
                { "TOPTENRQ", new MostActiveRequest { ExDestination = "CSE", Product = "EQUITY", RequestType = "GAINERS" } },
                { "RECREQ", new OtherMarketOrder { SubjectId = (short)OtherMarket.Oddlot, Mode = "0" } },
                { "STKTRDRQ", new TimeinSales { ExDestination = "CSE", Product = "5", Symbol = "ACME" } },
                { "CFTPRICQ", new CircutFilterTrackerInfo { ExDestination = "CSE" } },
                { "GMSGDLRQ", new NewsInfo { ExDestination = "CSE" } },
            };
            foreach (KeyValuePair<string, BaseObject> request in requests)
            {
                APIParser.ObjectData["AppHeader"] = new AppHeader { AppMsgType = request.Key };
                APIParser.ObjectData[classes[request.Key]] = request.Value;
                DataPacker packer = new DataPacker();
                parser.PackData(APIParser.ObjectData, request.Key, ref packer);
                Assert.True(packer.DataStreamList.Count > header, request.Key);
            }
        }
    
        /// <summary>
        /// The market watches and the theme editor fall back to the theme "Intellect Classic" of the shipped
        /// MarketWatchThemes.xml when the user saved none.
        /// </summary>
        [Fact]
        public void The_shipped_market_watch_themes_hold_the_theme_the_watches_fall_back_to()
        {
            var themes = Cache.MarketWatchThemes;
            try
            {
                Cache.LoadMarketWatchTheme(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CFG", "DataSource", "MarketWatchThemes.xml"));
                var theme = Cache.MarketWatchThemes.ThemeMaster[FenbeNor.CacheManager.AppConstants.MW_CUSTOM_THEME];
                // What the file sets, not the defaults of a theme.
                Assert.Equal(System.Drawing.Color.FromArgb(0x0F, 0x0F, 0x0F).ToArgb(), theme.GridBackColor.ToArgb());
                Assert.Equal(System.Drawing.Color.Navy.ToArgb(), theme.GridHighLightColor.ToArgb());
                Assert.Equal(new object[] { 8f, true }, new object[] { theme.GridFont.SizeInPoints, theme.GridFont.Bold });
            }
            finally
            {
                Cache.MarketWatchThemes = themes;
            }
        }
    }
}
