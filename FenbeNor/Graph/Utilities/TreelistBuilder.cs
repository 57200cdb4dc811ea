/*
 * Builds a DevExpress TreeList of instruments in three levels: a group node named by the last word
 * of each product's display name, a product node per active exchange product, and leaf nodes per
 * instrument. PopulateBaseNodes creates the first two levels from Commons.ExchangeProduct and
 * records each product node's tag, exchange, product and type in parallel arrays at the slot given
 * by the static taggcount. LoadTreeViewData() then walks those slots, reads master rows from
 * Firebird database files by product type, and appends leaf nodes whose Tag is a comma-separated
 * descriptor. Boolean flags and oldprod persist between calls, so some databases are read once and
 * some parent nodes are looked up once per builder. LoadTreeViewData(Object) fills leaves from
 * cached instrument master data instead, and both append paths marshal onto the tree's UI thread
 * when needed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraWaitForm;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using FenbeNor.DataLayer;
using System.IO;


namespace FenbeNor.Graph.Utilities
{
    public class TreelistBuilder
    {        
        /// <summary>
        /// Static, so every builder shares it. PopulateBaseNodesItems fills it in order, and
        /// LoadTreeViewData() stops at the first null slot. A 101st product throws
        /// IndexOutOfRangeException inside PopulateBaseNodesItems, and its catch logs it.
        /// </summary>
        static string[] _gtaglist = new string[100];

        /// <summary>
        /// Next free slot in gtaglist and the three parallel arrays below. PopulateBaseNodes does
        /// not reset it, so a second population continues from the earlier count.
        /// </summary>
        public static int taggcount = 0;

        /// <summary>
        /// Per-instance arrays that share gtaglist's index: exchange name, product, and the product
        /// type taken from the part of ExchangeProduct after the underscore.
        /// </summary>
        public string[] gtagDispExch = new string[100];
        public string[] gtagExchprod = new string[100];
        public string[] gtagprodtype = new string[100];

        /// <summary>
        /// Product sequence number of the last currency or commodity load. Both branches of
        /// LoadStockList share it, so a different number forces a re-query even after the query
        /// flag was cleared.
        /// </summary>
        public int oldprod = 0;

        public bool lfnoflag=true;
        /// <summary>
        /// Cleared after the first successful FNO read, so later FNO products neither query the
        /// database nor report it missing. While the file is missing, it stays true and each FNO
        /// product reports it.
        /// </summary>
        public bool queryflag =true;
        public bool curqueryflag = true;
        public bool comqueryflag = true;

        private DevExpress.XtraTreeList.TreeList MyTreeList;
        private Control target;

        /// <summary>
        /// Holds the rows from the latest FNO, currency or commodity fetch.
        /// </summary>
        public ArrayList arrFNO = new ArrayList();
        /// <summary>
        /// Each flag makes the first matching row look up its parent node. Later rows reuse that
        /// node. The currency flags and findComm are set back to true before each new currency or
        /// commodity query.
        /// </summary>
        public bool findfutstk = true;
        public bool findfutidx = true;
        public bool findoptstk = true;
        public bool findoptidx = true;
        public bool findcurfutstk = true;
        public bool findcurfutopt = true;
        public bool findMcxcur = true;
        public bool findcurOPT = true;
        public bool findcurIRD = true;
        public bool findComm = true;

        public static string[] gtaglist
        {
            get { return _gtaglist; }
            set { _gtaglist = value; }
        }
        
     
        /// <summary>
        /// Passed to Commons.DoProgressPanel with the tree while stock lists load.
        /// </summary>
        public DevExpress.XtraWaitForm.ProgressPanel MyProgressPanel = new ProgressPanel();

       
        /// <summary>
        /// Static and shared by all builders. LoadEQStock sets it after it finds its product node,
        /// so only that first equity load passes rows to Commons.ProcessEquityFile.
        /// </summary>
        private static bool _ProcessEquityFileComplete = false;
        
        public static  bool ProcessEquityFileComplete
        {
            get { return _ProcessEquityFileComplete; }
            set { _ProcessEquityFileComplete = value; }
        }

        /// <summary>
        /// TreeListOperation visitor. Execute counts nodes at _level and keeps the last visited
        /// node whose Tag matches _nodeTag, ignoring case.
        /// </summary>
        private class CustomNodeOperation : TreeListOperation
        {
            public TreeListNode Node
            {
                get { return _node; }
            }
            
            int _nodeCount;

            public int NodeCount
            {
                get { return _nodeCount; }
            }

            string _nodeTag;
            TreeListNode _node;
            /// <summary>
            /// Starts at -1. The tag constructor leaves it there, so no node level matches and
            /// NodeCount stays 0 for that form.
            /// </summary>
            int _level = -1;

            public CustomNodeOperation(string nodeTag)
            {
                _nodeTag = nodeTag;
            }

            public CustomNodeOperation(int level)
            {
                _level = level;
                _nodeCount = 0;
            }

            public override void Execute(TreeListNode node)
            {
                if (node.Level == _level)
                    _nodeCount++;

                if (node.Tag != null)
                    if ((node.Tag).ToString().ToLower() == _nodeTag.ToLower())
                        _node = node;
            }
        }

        public TreelistBuilder()
        {
           
        }

        /// <summary>
        /// Sets up a visible "Symbol" column and a hidden "Data" column. AddNode writes the
        /// descriptor tag into the hidden column beside the display text. Every other method needs
        /// the tree given here.
        /// </summary>
        public TreelistBuilder(DevExpress.XtraTreeList.TreeList _treeList, Control _target)
        {           
            MyTreeList = _treeList;
            target = _target;
            MyTreeList.BeginUpdate();
            MyTreeList.Columns.Clear();
            MyTreeList.Columns.Add();
            MyTreeList.Columns[0].Caption = "Symbol";
            MyTreeList.Columns[0].VisibleIndex = 0;
            MyTreeList.Columns.Add();
            MyTreeList.Columns[1].Caption = "Data";
            MyTreeList.Columns[1].VisibleIndex = 1;
            MyTreeList.Columns[1].Visible = false;
            MyTreeList.EndUpdate();
        }


        /// <summary>
        /// For each product, the group name is the last space-separated word of DisplayName. For
        /// example, "ABC Futures" gives "Futures". A group is built only when IsNodeGroupPresent
        /// finds no populated top-level node with that text. PopulateBaseNodesItems then adds every
        /// product of that group in one pass.
        /// </summary>
        public void PopulateBaseNodes()
        {
            // Clears existing nodes before the update batch, so earlier product nodes and leaves
            // are removed.
            MyTreeList.Nodes.Clear();
            MyTreeList.BeginUpdate();
            try
            {
                TreeListNode firstLevelNode;
                foreach (ProductMap dr in Commons.ExchangeProduct)
                {
                    string[] nodePath = dr.DisplayName.Split(' ');
                    string nodeGroup = nodePath[nodePath.Length - 1];

                    if (!IsNodeGroupPresent(nodeGroup))
                    {
                        firstLevelNode = MyTreeList.AppendNode(new object[] { nodeGroup }, null);

                        PopulateBaseNodesItems(dr, nodeGroup, firstLevelNode);

                        // A group with no active products stays in the tree but is hidden. Because
                        // it has no children, IsNodeGroupPresent does not count it, so a later
                        // product of the same group appends another group node.
                        if (!firstLevelNode.HasChildren)
                        {
                            firstLevelNode.Visible = false;
                        }

                    }

                }

            }
            catch (Exception ex)
            {
                // An exception ends the loop early. EndUpdate and Refresh below still run because
                // they follow the catch.
                Log4FenbeNor.LogError(string.Format("PopulateBaseNodes: {0}", ex.Message));
            }
            MyTreeList.EndUpdate();
            MyTreeList.Refresh();
        }

        /// <summary>
        /// Rescans the whole product list and appends a child for each active product whose group
        /// matches. _node is not read.
        /// </summary>
        private void PopulateBaseNodesItems(ProductMap _node, string _nodeGroup, TreeListNode _treeListNode)
        {
            TreeListNode childLevelNode = null ;
            try
            {
                foreach (ProductMap dr in Commons.ExchangeProduct)
                {
                    string[] nodePath = dr.DisplayName.Split(' ');
                    string nodeGroup = nodePath[nodePath.Length - 1];

                    if (nodeGroup.Equals(_nodeGroup) && dr.Active)
                    {
                        childLevelNode = MyTreeList.AppendNode(new object[] { dr.Exchange }, _treeListNode);
                        // Underscores become spaces, so "NSE_EQ" is tagged "NSE EQ".
                        // LoadTreeViewData(Object) and LoadStockList find this node again by the
                        // same transformed text.
                        childLevelNode.Tag = dr.ExchangeProduct.Replace('_',' ');

                        gtaglist[taggcount] = childLevelNode.Tag.ToString();

                        gtagDispExch[taggcount] = dr.Exchange;
                        gtagExchprod[taggcount] = dr.Product;
                         // The product type is the part after the first underscore. For example,
                         // "NSE_EQ" gives "EQ". LoadStockList maps EQ, FNO, CUR, COM and IDX to
                         // database codes, and a name without an underscore gives "Invalid", which
                         // matches none of them.
                         string[] exprod = dr.ExchangeProduct.Split('_');
                         if (exprod.Length >1)
                         {
                            gtagprodtype[taggcount] = exprod[1];
                         }
                         else
                         {
                             gtagprodtype[taggcount] = "Invalid";
                         }
                        taggcount++;
                    }
                }
                // Passes the whole product array, unused null slots included, after each group is
                // added.
                Commons.PropertyClass.SetExprodSeq(gtagExchprod);
                    
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("PopulateBaseNodesItems: {0}", ex.Message));
            }

        }
        
        /// <summary>
        /// Looks only at top-level nodes and compares column 0 exactly, with case. A node counts
        /// only if it already has children.
        /// </summary>
        public bool IsNodeGroupPresent(string nodeGroup)
        {
            bool result = false;

            foreach (TreeListNode node in MyTreeList.Nodes)
            {
                if (node.GetDisplayText(0).Equals(nodeGroup) && node.HasChildren)
                    result = true;
            }
            return result;
        }

        /// <summary>
        /// Signature used to re-enter DoBuildTreelist through Control.Invoke.
        /// </summary>
        private delegate void BuildTreelist( string[]strTag, TreeListNode tlNode, string strExchange, string strType);

        /// <summary>
        /// Appends one instrument leaf under tlNode with strTag[0] as its text. The Tag's first
        /// field is the category code: 1 equity, 2 futures and options, 3 currency, 4 commodity, 5
        /// index. These are the same numbers LoadStockList uses.
        /// </summary>
        private void DoBuildTreelist(string[] strTag, TreeListNode tlNode, string strExchange, string strType)
        {
            try
            {
                // When called off the UI thread, Invoke runs this same method synchronously on the
                // tree's thread, and only that inner call appends the node.
                if (MyTreeList.InvokeRequired)
                {
                    MyTreeList.Invoke(new BuildTreelist(DoBuildTreelist), new object[] { strTag, tlNode, strExchange,strType });
                }
                else
                {
                    // The node is appended before the type check. If strType matches no branch, or
                    // a field index below is out of range, the node stays in the tree without a
                    // Tag, and the exception is logged.
                    TreeListNode childLevelNode = MyTreeList.AppendNode(new object[] { strTag[0] }, tlNode);

                    if (strType.ToLower() == "EQStock".ToLower())
                    {
                        // Example: with strTag {"ABC","12","X"} and exchange "NSE", the Tag is
                        // "1,12,,NSE,ABC,X". The third field is left empty for equities.
                        childLevelNode.Tag = string.Format("1,{0},," + strExchange + ",{1},{2}", strTag[1], strTag[0], strTag[2]);
                    }
                    else if (strType.ToLower() == "FUTSKT".ToLower())
                    {
                        childLevelNode.Tag = string.Format("2,{0},{1}," + strExchange + ",{2}", strTag[1], strTag[2], strTag[0]);
                    }
                    else if (strType.ToLower() == "FUTIDX".ToLower())
                    {
                        childLevelNode.Tag = string.Format("2,{0},{1}," + strExchange + ",{2}", strTag[1], strTag[2], strTag[0]);
                    }
                    else if (strType.ToLower() == "OPTSTK".ToLower())
                    {
                        // Only option stocks add a sixth field, so their rows need at least five
                        // comma-separated values. The other futures and options types need three.
                        childLevelNode.Tag = string.Format("2,{0},{1}," + strExchange + ",{2},{3}", strTag[1], strTag[2], strTag[0], strTag[4]);

                    }
                    else if (strType.ToLower() == "OPTIDX".ToLower())
                    {
                        childLevelNode.Tag = string.Format("2,{0},{1}," + strExchange + ",{2}", strTag[1], strTag[2], strTag[0]);
                    }
                    else if (strType.ToLower() == "FUTCUR".ToLower())
                    {
                        childLevelNode.Tag = string.Format("3,{0},{1}," + strExchange + ",{2}", strTag[1], strTag[2], strTag[0]);
                    }
                    else if (strType.ToLower() == "OPTCUR".ToLower())
                    {
                        childLevelNode.Tag = string.Format("3,{0},{1}," + strExchange + ",{2}", strTag[1], strTag[2], strTag[0]);
                    }
                    else if (strType.ToLower() == "FUTIRD".ToLower())
                    {
                        childLevelNode.Tag = string.Format("3,{0},{1}," + strExchange + ",{2}", strTag[1], strTag[2], strTag[0]);
                    }
                    else if (strType.ToLower() == "FUTCOM".ToLower())
                    {
                        childLevelNode.Tag = string.Format("4,{0},{1}," + strExchange + ",{2}", strTag[1], strTag[2], strTag[0]);
                    }
                    else if (strType.ToLower() == "StockIndex".ToLower())
                    {
                        // Uses the equity layout with category 5:
                        // "5,{id},,{exchange},{symbol},{third field}".
                        childLevelNode.Tag = string.Format("5,{0},," + strExchange + ",{1},{2}", strTag[1], strTag[0], strTag[2]);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("DoBuildTreelist! {0}{1}", ex.Message, ex.StackTrace));
            }
        }

        public void LoadTreeViewData()
        {
            // Shows the progress panel before slots are processed. The Load* methods update its
            // text.
            Commons.DoProgressPanel(MyTreeList, MyProgressPanel, true, "", "Loading StockList ...");

            string[] gtname = new string[gtaglist.Length];
            String missingExchangeName = String.Empty;
            // Walks slots from 0 until the first null. That null is logged each time, so the log
            // entry appears whenever fewer than all slots are filled.
            for (int t1count = 0; t1count  < gtaglist.Length ; t1count ++)
            {
                if (gtaglist[t1count] == null)
                {

                    Log4FenbeNor.LogError(string.Format("LoadTreeViewData: gtaglist[t1count]={0}", gtaglist[t1count]));
                    break;

                }
                
                           // Each call returns a database label such as "EQUITY, " when its file
                           // is missing, or an empty string otherwise.
                           gtname[t1count] = LoadStockList(gtagDispExch[t1count], gtaglist[t1count], gtagExchprod[t1count], gtagprodtype[t1count]);
                                         
            }

            // gtname is sized from gtaglist, so this holds whenever gtaglist has any slots, even
            // if no product was loaded.
            if (gtname.Length > 0)
            {
                // Distinct stops the same database from being listed twice. For example, {"EQUITY,
                // ", "", "EQUITY, ", null} reduces to {"EQUITY, ", "", null}, and null entries
                // concatenate as empty text.
                gtname = gtname.Distinct().ToArray();
                for (int iFDB = 0; iFDB < gtname.Count(); iFDB++)
                {
                    missingExchangeName += gtname[iFDB];

                }


                if (missingExchangeName.Length > 0)
                {
                    // Drops the trailing ", " of the last label, so "EQUITY, CURRENCY FUTURE, "
                    // becomes "EQUITY, CURRENCY FUTURE".
                    missingExchangeName = missingExchangeName.Remove(missingExchangeName.Length - 2);

                    FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(FenbeNor.CacheManager.CacheManager.UIManagerForm,
                   "The following Database file are not found:\n\n" + missingExchangeName + ".",
                   "Error: Missing DBs", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    Log4FenbeNor.LogInformation("LoadTreeViewData: The following Database file are not found: " + missingExchangeName + ".");
                }
            }
        }

        /// <summary>
        /// Depth-first, pre-order search. A node is tested before its descendants, and the first
        /// Tag matching searchtxt with case ignored is returned. It returns null when nothing
        /// matches.
        /// </summary>
        public TreeListNode FindListNodeWithTag(TreeListNodes nodes, string searchtxt)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.Tag != null)
                {
                    string tagText = node.Tag.ToString();

                    if (tagText.ToUpper() == searchtxt.ToUpper())
                    {
                        return node;
                    }
                }
                TreeListNode tn = FindListNodeWithTag(node.Nodes, searchtxt);
                if (tn != null)
                    return tn;
            }
            return null;
        }

        /// <summary>
        /// Maps the product type to a Firebird database code and loads that product's leaves. It
        /// returns the missing-database label that LoadTreeViewData() joins into one message. Any
        /// other type leaves the code at 0, skips every branch and returns an empty string.
        /// </summary>
        private string LoadStockList(string piExchange, string treevtag, string exchprod, string piprodtype)
        {
            FirebirdDbAccess fdba = null;
            string GtFdbNameForMissingData = string.Empty ;
            // From here on, exchprod is the product sequence from Commons.GetMtasProductSequence.
            // The currency, commodity and index branches parse it with int.Parse, so it must be an
            // integer string there.
            exchprod = Commons.GetMtasProductSequence(piExchange, exchprod);

            int iproduct = 0;
            if (piprodtype == "EQ")
            {
                iproduct = 1;
            }
            else if (piprodtype == "FNO")
            {
                iproduct = 2;
            }
            else if (piprodtype == "CUR")
            {
                iproduct = 3;
            }
            else if (piprodtype == "COM")
            {
                iproduct = 4;
            }
            else if (piprodtype == "IDX")
            {
                iproduct = 5;
            }

            // Created before the file check, so a database object exists even when the branch then
            // finds its file missing.
            fdba = new FirebirdDbAccess(iproduct);

            if (iproduct == 1)
            {
                if (File.Exists(Preferences.FirebirdDB.Path + "GOTXEQUITY.FDB"))
                {
                    ArrayList arrEquity = new ArrayList();
                    arrEquity = fdba.FetchMasterDataFromEq(exchprod);
                    // Equity rows are fetched per product sequence and hung under the product node
                    // whose tag is treevtag.
                    LoadEQStock(piExchange, treevtag, exchprod, piprodtype, arrEquity);
                }
                else
                {
                    GtFdbNameForMissingData = "EQUITY, ";
                }
            }
            else if (iproduct == 2)
            {
                if (queryflag == true)
                {
                    if (File.Exists(Preferences.FirebirdDB.Path + "GOTXFUTOPT.FDB"))
                    {
                        queryflag = false;
                        // Fetched once for the exchange of the first FNO product. LoadFNOStock
                        // places rows under type-tagged nodes, not under treevtag.
                        arrFNO = fdba.FetchMasterDataForFNO(piExchange);
                        LoadFNOStock(piExchange, treevtag, exchprod, piprodtype, arrFNO);
                    }
                    else
                    {
                        GtFdbNameForMissingData = "FUTURE OPTION, ";
                    }
                }

            }
            else if (iproduct == 3)
            {
                int iexprod = int.Parse(exchprod);

                // Re-queries on the first currency load or whenever the product sequence differs
                // from the last one. The node-lookup flags are reset with it so new parent nodes
                // are searched.
                if (curqueryflag == true || iexprod != oldprod)
                {
                    if (File.Exists(Preferences.FirebirdDB.Path + "GOTXCURFUT.FDB"))
                    {
                        curqueryflag = false;
                        findcurfutstk = true;
                        findcurOPT = true;
                        findcurIRD = true;
                        arrFNO = fdba.FetchMasterDataForCURRENCY(piExchange, iexprod);
                        LoadCurrencyStock(piExchange, treevtag, exchprod, piprodtype, arrFNO);
                        oldprod = iexprod;

                    }
                    else
                    {
                        GtFdbNameForMissingData = "CURRENCY FUTURE, ";
                    }
                }
            }

            else if (iproduct == 4)
            {
                int iexprod = int.Parse(exchprod);

                // Same rule as currency. oldprod is shared, so alternating currency and commodity
                // products with different sequences re-query each time.
                if (comqueryflag == true || iexprod != oldprod)
                {
                    if (File.Exists(Preferences.FirebirdDB.Path + "GOTXCOMDERV.FDB"))
                    {
                        comqueryflag = false;
                        findComm = true;
                        oldprod = iexprod;
                        arrFNO = fdba.FetchMasterDataForCommodity(piExchange, iexprod);
                        LoadCommodityStock(piExchange, treevtag, exchprod, piprodtype, arrFNO);
                    }
                    else
                    {
                        GtFdbNameForMissingData = "COMMODITY DERIVATIVE, ";
                    }
                }

            }
            else if (iproduct == 5)
            {
                if (File.Exists(Preferences.FirebirdDB.Path + "GOTXEQUITY.FDB"))
                {
                    int iexprod = int.Parse(exchprod);
                    ArrayList arrEquity = new ArrayList();
                    arrEquity = fdba.FetchMasterDataFromIndex(iexprod);
                    LoadStockIndex(piExchange, treevtag, exchprod, piprodtype, arrEquity);
                }
                else
                {
                    GtFdbNameForMissingData = "EQUITY INDEX, ";
                }
            }

            fdba = null;
            return GtFdbNameForMissingData;
        }


        private void LoadEQStock(string piExchange, string treevtag, string exchprod, string piprodtype, ArrayList arrEquity)
        {
            // The tree is searched once for the product node. If it is not found, nothing is added
            // and the equity-complete flag is left unset.
            Commons.DoProgressPanel(MyTreeList, MyProgressPanel, true, "", "Loading EQ Stocklist ...");

            string[] strTag = null;
            TreeListNode tlNode = null;
            tlNode = FindListNodeWithTag(MyTreeList.Nodes, treevtag);

            if (tlNode != null)
            {
                for (int i = 0; i < arrEquity.Count; i++)
                {
                    strTag = arrEquity[i].ToString().Split(',');
                    DoBuildTreelist(strTag, tlNode, piExchange, "EQStock");

                    if (_ProcessEquityFileComplete==false)
                    {
                        if (piExchange.Equals("CSE"))
                        {
                            // The last argument is false only for the "CSE" exchange and true for
                            // all others.
                            Commons.ProcessEquityFile(arrEquity[i].ToString(), piExchange, exchprod, false);
                        }
                        else
                        {
                            Commons.ProcessEquityFile(arrEquity[i].ToString(), piExchange, exchprod, true);
                        }
                    }
                }
                _ProcessEquityFileComplete = true;
            }
        }

        /// <summary>
        /// Each row's fourth field is its instrument type, and the parent is found by a node tagged
        /// with that type, such as "FUTSKT". Rows of other types are skipped. The wait cursor is
        /// shown on target during the loop.
        /// </summary>
        private void LoadFNOStock(string piExchange, string treevtag, string exchprod, string piprodtype, ArrayList arrFNO)
        {
            Commons.DoProgressPanel(MyTreeList, MyProgressPanel, true, "", "Loading FNO Stocklist ...");

            Commons.DoChangeMousePointer(target, Cursors.WaitCursor);

            string[] strTag = null;
            TreeListNode tlNode = null;

            for (int i = 0; i < arrFNO.Count; i++)
            {
                strTag = arrFNO[i].ToString().Split(',');
                if (strTag[3] == "FUTSKT")
                {
                    if (findfutstk == true)
                    {
                        findfutstk = false;
                        tlNode = FindListNodeWithTag(MyTreeList.Nodes, "FUTSKT");
                    }
                    if (tlNode != null)
                    {
                        DoBuildTreelist(strTag, tlNode, piExchange, "FUTSKT");
                    }
                }
                else if (strTag[3] == "FUTIDX")
                {
                    if (findfutidx == true)
                    {
                        findfutidx = false;
                        tlNode = FindListNodeWithTag(MyTreeList.Nodes, "FUTIDX");
                    }
                    if (tlNode != null)
                    {
                        DoBuildTreelist(strTag, tlNode, piExchange, "FUTIDX");
                    }
                }
                else if (strTag[3] == "OPTSTK")
                {
                    if (findoptstk == true)
                    {
                        findoptstk = false;
                        tlNode = FindListNodeWithTag(MyTreeList.Nodes, "OPTSTK");
                    }
                    if (tlNode != null)
                    {
                        DoBuildTreelist(strTag, tlNode, piExchange, "OPTSTK");
                    }

                }
                else if (strTag[3] == "OPTIDX")
                {
                    if (findoptidx == true)
                    {
                        findoptidx = false;
                        tlNode = FindListNodeWithTag(MyTreeList.Nodes, "OPTIDX");
                    }
                    if (tlNode != null)
                    {
                        DoBuildTreelist(strTag, tlNode, piExchange, "OPTIDX");
                    }

                }
            }

            Commons.DoChangeMousePointer(target, Cursors.Default);
        }

        private void LoadCurrencyStock(string piExchange, string treevtag, string exchprod, string piprodtype, ArrayList arrFNO)
        {
            Commons.DoProgressPanel(MyTreeList, MyProgressPanel, true, "", "Loading Currency Stocklist ...");

            string[] strTag = null;
            TreeListNode tlNode = null;

            for (int i = 0; i < arrFNO.Count; i++)
            {
                strTag = arrFNO[i].ToString().Split(',');
                // A row is used only when its fifth field is the type and its fourth field equals
                // this product's sequence. The parent tag joins them, so "FUTCUR" with sequence
                // "7" looks for "FUTCUR7".
                if (strTag[4] == "FUTCUR" &&   strTag[3] == exchprod)
                {
                    string treevtagcu = strTag[4] + exchprod;
                    if (findcurfutstk == true)
                    {
                        findcurfutstk = false;
                        tlNode = FindListNodeWithTag(MyTreeList.Nodes, treevtagcu);
                    }

                    if (tlNode != null)
                    {
                        DoBuildTreelist(strTag, tlNode, piExchange, "FUTCUR");
                    }
                }

                    // Option Currency contract
                else if (strTag[4] == "OPTCUR" && strTag[3] == exchprod)
                {
                    string treevtagcu = strTag[4] + exchprod;
                    if (findcurOPT == true)
                    {
                        findcurOPT = false;
                        tlNode = FindListNodeWithTag(MyTreeList.Nodes, treevtagcu);

                    }

                    if (tlNode != null)
                    {
                        DoBuildTreelist(strTag, tlNode, piExchange, "OPTCUR");
                    }
                }

                    // Interest Rate Future contract
                else if (strTag[4] == "FUTIRD" && strTag[3] == exchprod)
                {
                    string treevtagcu = strTag[4] + exchprod;
                    if (findcurIRD == true)
                    {
                        findcurIRD = false;
                        tlNode = FindListNodeWithTag(MyTreeList.Nodes, treevtagcu);
                    }

                    if (tlNode != null)
                    {
                        DoBuildTreelist(strTag, tlNode, piExchange, "FUTIRD");
                    }
                }
            }
        }

        private void LoadCommodityStock(string piExchange, string treevtag, string exchprod, string piprodtype, ArrayList arrFNO)
        {
            Commons.DoProgressPanel(MyTreeList, MyProgressPanel, true, "", "Loading Commodity Stocklist ...");

            string[] strTag = null;
            TreeListNode tlNode = null;

            for (int i = 0; i < arrFNO.Count; i++)
            {
                strTag = arrFNO[i].ToString().Split(',');
                // Rows are matched only on the product sequence in field four. The parent tag
                // comes from the fifth field of the first matching row, and every matched row is
                // tagged as FUTCOM.
                if (strTag[3] == exchprod)
                {
                    if (findComm == true)
                    {
                        string treevtagcom = strTag[4] + exchprod;
                        findComm = false;
                        tlNode = FindListNodeWithTag(MyTreeList.Nodes, treevtagcom);
                    }
                    if (tlNode != null)
                    {
                        DoBuildTreelist(strTag, tlNode, piExchange, "FUTCOM");
                    }
                }
            }
        }

        /// <summary>
        /// Like LoadEQStock, but it appends leaves without equity file processing.
        /// </summary>
        private void LoadStockIndex(string piExchange, string treevtag, string exchprod, string piprodtype, ArrayList arrEquity)
        {
            Commons.DoProgressPanel(MyTreeList, MyProgressPanel, true, "", "Loading Index Stocklist ...");


            string[] strTag = null;
            TreeListNode tlNode = null;

            tlNode = FindListNodeWithTag(MyTreeList.Nodes, treevtag);

            if (tlNode != null)
            {
                for (int i = 0; i < arrEquity.Count; i++)
                {
                    strTag = arrEquity[i].ToString().Split(',');
                    DoBuildTreelist(strTag, tlNode, piExchange, "StockIndex");
                }
            }
        }


        /// <summary>
        /// Rebuilds leaves from cache rather than database files. external is not read. Product
        /// nodes are found by ExchangeProduct with underscores turned into spaces, while the cache
        /// key is DisplayName with spaces turned into underscores.
        /// </summary>
        public void LoadTreeViewData(Object external)
        {
            TreeListNode tlList = null;

            string strTag = null;
            string exchange = null;
            string product = null;
            string exchprod = null;
            string[] nodePath = null;
            string EquityCategory = null;

            try
            {
                foreach (ProductMap dr in Commons.ExchangeProduct)
                {
                    if (dr.Active)
                    {
                        product = dr.ExchangeProduct;
                        exchprod = dr.DisplayName.Replace(" ", "_");
                        EquityCategory = "1";

                        tlList = FindListNodeWithTag(MyTreeList.Nodes, product.Replace('_', ' '));


                        if (tlList != null && FenbeNor.CacheManager.CacheManager.ExchangeProdStockItems.ContainsKey(exchprod))
                        {
                            ThreadSafeDictionary<string, string> stockItems ;

                            stockItems =  FenbeNor.CacheManager.CacheManager.ExchangeProdStockItems[exchprod];
                            foreach (string stockItem in stockItems.Keys)
                            {
                                if (FenbeNor.CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(stockItem))
                                {
                                    FenbeNor.ObjectFactory.InstrumentMaster InstrumentMaster = FenbeNor.CacheManager.CacheManager.GetInstrumentMaster[stockItem];

                                    // Only instruments with status "A" whose Exchange_Product
                                    // equals the cache key are added.
                                    if (InstrumentMaster.StockItemData.Status == "A")
                                    {
                                        if (InstrumentMaster.StockItemData.Exchange_Product == exchprod)
                                        {  
                                            nodePath = InstrumentMaster.StockItemData.UniqueSymbol.Split('-');

                                            // UniqueSymbol must have exactly three dash-separated
                                            // parts. For example, "A-B-C" passes "A" and "B" to
                                            // GetMtasProductSequence to form the sixth tag field.
                                            if (nodePath.Length == 3)
                                            {
                                                // Uses category 1 with an empty third field, the
                                                // same layout as equity leaves from DoBuildTreelist,
                                                // but the fields come from the cached instrument.
                                                strTag = string.Format("{0},{1},{2},{3},{4},{5}", EquityCategory, InstrumentMaster.StockItemData.UniqueSymbolL
                                                    , string.Empty
                                                    , dr.Exchange
                                                    , InstrumentMaster.StockItemData.ExchangeSymbol
                                                    , Commons.GetMtasProductSequence(nodePath[0], nodePath[1]));

                                                AddNode(InstrumentMaster.StockItemData.DisplayName, strTag, tlList);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }

                }
            }
            catch (Exception e)
            {
                Log4FenbeNor.LogError(string.Format("LoadTreeViewData >> external: {0}", e.Message));
            }
        }
        /// <summary>
        /// Signature used to re-enter AddNode through Control.Invoke.
        /// </summary>
        private delegate void DoAddNode(string Text, string Tag, TreeListNode tlNode);
        
        /// <summary>
        /// Appends a leaf with Text in the Symbol column and Tag in the hidden Data column, and
        /// stores Tag on the node for FindListNodeWithTag. Off the UI thread it re-invokes itself
        /// synchronously.
        /// </summary>
        private void AddNode(string Text, string Tag, TreeListNode tlNode)
        {
            try
            {
                if (MyTreeList.InvokeRequired)
                {
                    MyTreeList.Invoke(new DoAddNode(AddNode), new object[] { Text, Tag, tlNode });
                }
                else
                {
                    TreeListNode childLevelNode = MyTreeList.AppendNode(new object[] { Text, Tag }, tlNode);
                    childLevelNode.Tag = Tag;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("AddNode! {0}{1}", ex.Message, ex.StackTrace));
            }
        }        
    }
}
