using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace FenbeNor.Graph.Utilities
{
    /// <summary>
    /// The symbol picker of the compare chart: the tree of trade symbols per exchange product, built
    /// by TreelistBuilder (from the instrument cache when the chart has an external host, else from
    /// the local MTAS databases), a search box whose matches are listed under it, and the two compare
    /// options. A double click on either list is handed to the host, which reads the symbol from the
    /// node's Tag (tree) or from the TlcTagText column (matches).
    /// </summary>
    public class SymbolsSearch : XtraUserControl
    {
        public event Commons.ButtonClick OnTreeListDoubleClick;
        public event Commons.ButtonClick OnSearchResultDoubleClick;
        public event Commons.StatusInfo OnStatusInfo;

        public TreelistBuilder tlb;
        public CheckEdit MultipleChart = new CheckEdit();
        public CheckEdit OverlapChart = new CheckEdit();
        public TreeListColumn TlcTagText;

        private readonly object _external;
        private readonly TreeList MyTreeList = new TreeList();
        private readonly TreeList MySearchList = new TreeList();
        private readonly TextEdit txtSearch = new TextEdit();

        public SymbolsSearch(object external)
        {
            _external = external;

            MySearchList.Columns.Add().Caption = "Symbol";
            TlcTagText = MySearchList.Columns.Add();
            TlcTagText.Caption = "Data";
            TlcTagText.Visible = false;
            MySearchList.Height = 100;
            MySearchList.Dock = DockStyle.Bottom;
            MultipleChart.Text = "Multiple Chart";
            MultipleChart.Dock = DockStyle.Bottom;
            OverlapChart.Text = "Overlap Chart";
            OverlapChart.Dock = DockStyle.Bottom;
            txtSearch.Dock = DockStyle.Top;
            MyTreeList.Dock = DockStyle.Fill;

            Controls.Add(MyTreeList);
            Controls.Add(MySearchList);
            Controls.Add(OverlapChart);
            Controls.Add(MultipleChart);
            Controls.Add(txtSearch);

            MyTreeList.DoubleClick += delegate(object sender, EventArgs e) { if (OnTreeListDoubleClick != null) OnTreeListDoubleClick(sender, e); };
            MySearchList.DoubleClick += delegate(object sender, EventArgs e) { if (OnSearchResultDoubleClick != null) OnSearchResultDoubleClick(sender, e); };
            txtSearch.EditValueChanged += delegate { Search(txtSearch.Text); };
        }

        /// <summary>
        /// The tree is built once the host's Load has run, so the host has subscribed to
        /// OnStatusInfo by then.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!DesignMode)
                BeginInvoke((MethodInvoker)LoadSymbols);
        }

        private void LoadSymbols()
        {
            tlb = new TreelistBuilder(MyTreeList, this);
            tlb.PopulateBaseNodes();
            if (_external != null)
                tlb.LoadTreeViewData(_external);
            else
                tlb.LoadTreeViewData();
            Commons.DoProgressPanel(MyTreeList, tlb.MyProgressPanel, false);
            if (OnStatusInfo != null)
                OnStatusInfo("Trade Symbols");
        }

        /// <summary>
        /// Lists the symbols of the tree (the nodes whose Tag holds the comma-separated symbol data)
        /// whose text contains the search text, ignoring case.
        /// </summary>
        private void Search(string strText)
        {
            MySearchList.Nodes.Clear();
            if (string.IsNullOrEmpty(strText.Trim()))
                return;
            AddMatches(MyTreeList.Nodes, strText.Trim());
            if (OnStatusInfo != null)
                OnStatusInfo("Trade Symbols: " + MySearchList.Nodes.Count + " found");
        }

        private void AddMatches(TreeListNodes nodes, string strText)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.Tag != null && node.Tag.ToString().Contains(",") && node.GetDisplayText(0).IndexOf(strText, StringComparison.OrdinalIgnoreCase) >= 0)
                    MySearchList.AppendNode(new object[] { node.GetDisplayText(0), node.Tag.ToString() }, null);
                AddMatches(node.Nodes, strText);
            }
        }
    }
}
