/*
 * Shows a market snapshot as stacked layout groups, one per exchange, each holding a grid control.
 * SetDataSource stores the list and runs the refresh directly. The refresh reads snapshot entries
 * from the first list element only. For each entry it creates a group and grid when no layout item
 * carries the upper-cased exchange name, or passes the new data to the existing grid. Grids are
 * kept in a dictionary under that same name, so layout lookups and dictionary lookups line up.
 * Refresh errors are logged, not thrown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.ObjectFactory.Transactional;
using DevExpress.XtraLayout;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;

namespace FenbeNor.BaseUI.Common
{
    public partial class SORMarketSnapshot : XtraUserControl
    {
        private BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();
        /// <summary>
        /// The most recently added group, which new groups are placed against so they stack in
        /// creation order.
        /// </summary>
        private LayoutControlGroup _lastItem;
        private Dictionary<string, SORSnapshotGridControl> _ssCtrl = new Dictionary<string, SORSnapshotGridControl>();

        SplitterItem _splitter;
        public SORMarketSnapshot()
        {
            InitializeComponent();



        }

        public void SetDataSource(BindingList<BaseObject> dataSource)
        {
            m_DataBind = dataSource;

            // The refresh is invoked directly with null arguments, so each call redraws from the
            // newly assigned list.
            m_DataBind_ListChanged(null, null);         
        }

        private void m_DataBind_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                // An empty list leaves existing groups untouched.
                if (m_DataBind.Count > 0)
                {
                    // Only element 0 and its first Snapshot are read. A failed cast gives null,
                    // and the resulting exception is caught and logged below.
                    var SnapShot = ((m_DataBind[0] as SorMarketSnapshotParent).Snapshot[0] as SorMarketSnapshot).SnapshotInfo;


                    foreach (SorMarketSnapshotInfo s in SnapShot)
                    {
                        // Upper-casing maps "nyse" and "NYSE" to one group.
                        var _item = lc.Items.FindByName(s.Exchange.ToUpper());

                        if (_item == null)
                        {
                            CreateSnapshot(s, s.Exchange.ToUpper(), (m_DataBind[0] as SorMarketSnapshotParent).Side);
                            Log4FenbeNor.LogInformation("CreateSnapshot for : " + s.Exchange);
                        }
                        else
                        {
                            // A layout item with no registered grid is skipped.
                            if (_ssCtrl.ContainsKey(s.Exchange.ToUpper()))
                                _ssCtrl[s.Exchange.ToUpper()].SetDataSource(s, (m_DataBind[0] as SorMarketSnapshotParent).Side);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError("m_DataBind_ListChanged :: " + ex.ToString());
            }

        }

        private void CreateSnapshot(SorMarketSnapshotInfo dataSource, string filter, object prop, DevExpress.XtraLayout.Utils.InsertType position = DevExpress.XtraLayout.Utils.InsertType.Bottom)
        {
            // Batches the layout changes. The finally block ends the update even when an exception
            // is thrown.
            lc.BeginUpdate();
            try
            {
                lc.Root.GroupBordersVisible = false;
                LayoutControlGroup group = null;

                if (_lastItem == null)
                {
                    group = lc.AddGroup();
                }else
                {
                    group = lc.AddGroup(_lastItem, position);
                }

                _lastItem = group;


                group.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);

                group.Name = filter;
                group.Text = filter;
                group.Expanded = true;
                group.ExpandOnDoubleClick = false;
                group.ExpandButtonVisible = false;

                SORSnapshotGridControl _gridCTR = new SORSnapshotGridControl();

                _gridCTR.SetDataSource(dataSource, prop);

                _gridCTR.Name = filter;

                // Removing any existing entry first keeps Add from throwing on a duplicate name.
                if (_ssCtrl.ContainsKey(_gridCTR.Name))                
                    _ssCtrl.Remove(_gridCTR.Name);

                _ssCtrl.Add(_gridCTR.Name, _gridCTR);



                LayoutControlItem item = group.AddItem();

                item.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
                item.Text = filter;
                item.TextVisible = false;
                item.Control = _gridCTR;
                // Setting MinSize and MaxSize to the same cached size fixes the item at that size.
                item.SizeConstraintsType = SizeConstraintsType.Custom;
                item.MinSize = CacheManager.CacheManager.GetControlSize("SORMarketSnapshot");
                item.MaxSize = CacheManager.CacheManager.GetControlSize("SORMarketSnapshot");


                lc.Root.Add(group);                
            }
            finally
            {
                lc.EndUpdate();
            }

        }
    }
}
