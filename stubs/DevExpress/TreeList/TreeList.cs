// Stand-in for DevExpress (DevExpress.XtraTreeList, .Columns, .Nodes, .Nodes.Operations): written from this project's calls; not the vendor's code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// A tree whose nodes carry one value per column. It is a TreeView: each node shows the value of
    /// the first visible column.
    /// </summary>
    public class TreeList : TreeView
    {
        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(null, base.Nodes);
            HideSelection = false;
        }

        public TreeListColumnCollection Columns { get; private set; }

        /// <summary>The top-level nodes (hidden ones included).</summary>
        public new TreeListNodes Nodes { get; private set; }

        /// <summary>Adds a node with the given column values (an array, or one value) under the parent (null: top level).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            object[] values = nodeData as object[] ?? new object[] { nodeData };
            TreeListNode node = new TreeListNode(this, values);
            (parentNode != null ? parentNode.Nodes : Nodes).Add(node);
            return node;
        }

        /// <summary>The node under a point in client coordinates.</summary>
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            TreeNode tn = GetNodeAt(pt);
            return new TreeListHitInfo(tn != null ? tn.Tag as TreeListNode : null);
        }

        /// <summary>Index of the column whose value the nodes show.</summary>
        internal int DisplayColumnIndex
        {
            get
            {
                TreeListColumn first = null;
                foreach (TreeListColumn c in Columns)
                    if (c.Visible && (first == null || c.VisibleIndex < first.VisibleIndex)) first = c;
                return first != null ? first.AbsoluteIndex : 0;
            }
        }

        internal void RefreshTexts(TreeListNodes nodes)
        {
            foreach (TreeListNode n in nodes)
            {
                n.UpdateText();
                RefreshTexts(n.Nodes);
            }
        }
    }

    /// <summary>The node under a point.</summary>
    public class TreeListHitInfo
    {
        public TreeListHitInfo(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn
    {
        private readonly TreeList _tree;
        private bool _visible = true;
        private int _visibleIndex;

        internal TreeListColumn(TreeList tree, int absoluteIndex)
        {
            _tree = tree;
            AbsoluteIndex = absoluteIndex;
            _visibleIndex = absoluteIndex;
        }

        internal readonly int AbsoluteIndex;

        public string Caption { get; set; } = string.Empty;

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; if (!value) _visibleIndex = -1; Changed(); }
        }

        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value; _visible = value >= 0; Changed(); }
        }

        private void Changed()
        {
            _tree.RefreshTexts(_tree.Nodes);
        }
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly List<TreeListColumn> _list = new List<TreeListColumn>();
        private readonly TreeList _tree;

        internal TreeListColumnCollection(TreeList tree)
        {
            _tree = tree;
        }

        public int Count { get { return _list.Count; } }

        public TreeListColumn this[int index] { get { return _list[index]; } }

        public TreeListColumn Add()
        {
            TreeListColumn column = new TreeListColumn(_tree, _list.Count);
            _list.Add(column);
            return column;
        }

        public void Clear()
        {
            _list.Clear();
        }

        public IEnumerator<TreeListColumn> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a TreeList: its column values, tag and child nodes. A hidden node stays in its parent's Nodes.</summary>
    public class TreeListNode
    {
        private readonly TreeList _tree;
        private readonly List<object> _values;
        private bool _visible = true;

        internal TreeListNode(TreeList tree, object[] values)
        {
            _tree = tree;
            _values = new List<object>(values ?? new object[0]);
            TreeNode = new TreeNode();
            TreeNode.Tag = this;
            Nodes = new TreeListNodes(this, TreeNode.Nodes);
            UpdateText();
        }

        internal TreeNode TreeNode { get; private set; }

        internal TreeListNode ParentNode;

        public TreeListNodes Nodes { get; private set; }

        public object Tag { get; set; }

        public bool HasChildren
        {
            get { return Nodes.Count > 0; }
        }

        /// <summary>Depth: 0 for top-level nodes.</summary>
        public int Level
        {
            get { int level = 0; for (TreeListNode p = ParentNode; p != null; p = p.ParentNode) level++; return level; }
        }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible == value) return;
                _visible = value;
                TreeListNodes owner = ParentNode != null ? ParentNode.Nodes : _tree.Nodes;
                owner.UpdateVisibility(this);
            }
        }

        /// <summary>The value in a column, given as a column, its index or its caption.</summary>
        public object this[object columnID]
        {
            get
            {
                int index = ColumnIndex(columnID);
                return index >= 0 && index < _values.Count ? _values[index] : null;
            }
            set
            {
                int index = ColumnIndex(columnID);
                if (index < 0) return;
                while (_values.Count <= index) _values.Add(null);
                _values[index] = value;
                UpdateText();
            }
        }

        public string GetDisplayText(object columnID)
        {
            return Convert.ToString(this[columnID], CultureInfo.CurrentCulture) ?? string.Empty;
        }

        private int ColumnIndex(object columnID)
        {
            if (columnID is int) return (int)columnID;
            DevExpress.XtraTreeList.Columns.TreeListColumn column = columnID as DevExpress.XtraTreeList.Columns.TreeListColumn;
            if (column != null) return column.AbsoluteIndex;
            string name = columnID as string;
            if (name != null)
                foreach (DevExpress.XtraTreeList.Columns.TreeListColumn c in _tree.Columns)
                    if (c.Caption == name) return c.AbsoluteIndex;
            return -1;
        }

        internal void UpdateText()
        {
            TreeNode.Text = GetDisplayText(_tree.DisplayColumnIndex);
        }
    }

    /// <summary>Child nodes of a node (or the top-level nodes), kept in order with the hidden ones.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> _list = new List<TreeListNode>();
        private readonly TreeListNode _owner;
        private readonly TreeNodeCollection _treeNodes;

        internal TreeListNodes(TreeListNode owner, TreeNodeCollection treeNodes)
        {
            _owner = owner;
            _treeNodes = treeNodes;
        }

        public int Count { get { return _list.Count; } }

        public TreeListNode this[int index] { get { return _list[index]; } }

        internal void Add(TreeListNode node)
        {
            _list.Add(node);
            node.ParentNode = _owner;
            if (node.Visible) _treeNodes.Add(node.TreeNode);
        }

        public void Clear()
        {
            _list.Clear();
            _treeNodes.Clear();
        }

        internal void UpdateVisibility(TreeListNode node)
        {
            if (!node.Visible)
            {
                node.TreeNode.Remove();
                return;
            }
            int position = 0;
            foreach (TreeListNode n in _list)
            {
                if (n == node) break;
                if (n.Visible) position++;
            }
            _treeNodes.Insert(position, node.TreeNode);
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    /// <summary>An action run on nodes one by one.</summary>
    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
    }
}
