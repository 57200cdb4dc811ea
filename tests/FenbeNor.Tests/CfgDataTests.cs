using System;
using System.Collections.Generic;
using System.IO;
using FenbeNor.ObjectFactory;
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
    }
}
