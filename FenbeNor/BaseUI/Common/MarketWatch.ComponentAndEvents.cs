/*
 * Builds the market watch control's layout in code and exposes three events whose handler lists
 * are updated without locks. InitializeComponent creates the header controls, the script count
 * label, the grid and the bar manager, then begins init and suspends layout before setting sizes
 * and positions, and ends init and resumes layout afterwards. The grid's SelectionChanged
 * notification is routed to MarketWatchGrid_SelectionChanged. The ScriptEvent, LoadScript and
 * SelectionChanged accessors store handlers in _scriptEvent, _loadScript and _selectionChanged,
 * each through a compare-and-swap retry loop.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUI.Common
{
    public partial class MarketWatch : DevExpress.XtraEditors.XtraUserControl, IMarketwatch, IPersistentWidget
    {
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {            
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.orderEntryHeader = new QuickOrderEntryHeader();
            this.orderEntry1 = new DepthOrderEntry();
            this.lblScriptCount = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.headerOrderBookSettings1 = new HeaderOrderBookSettings();
            this.MarketWatchGrid = new FenbeNor.BaseControls.Controls.TxGrid();
            this.marketWatchHeader1 = new MarketWatchHeader();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();            
            this.OrderEntry = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGroupOEHeader = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOptions = new DevExpress.XtraLayout.LayoutControlItem();
            this.layScript = new DevExpress.XtraLayout.LayoutControlItem();
            this.layScriptCount = new DevExpress.XtraLayout.LayoutControlItem();
            this.ObjMenuManager = new FenbeNor.BaseControls.Controls.TxBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.objPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MarketWatchGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupOEHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScriptCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObjMenuManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.objPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblScriptCount);
            this.txLayoutControl1.Controls.Add(this.headerOrderBookSettings1);
            this.txLayoutControl1.Controls.Add(this.MarketWatchGrid);
            this.txLayoutControl1.Controls.Add(this.marketWatchHeader1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(865, 169, 449, 411);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(840, 646);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // orderEntryHeader
            // 
            this.orderEntryHeader.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.orderEntryHeader.Appearance.Options.UseBackColor = true;
            this.orderEntryHeader.Location = new System.Drawing.Point(0, 531);
            this.orderEntryHeader.Name = "orderEntryHeader";
            this.orderEntryHeader.Size = new System.Drawing.Size(840, 20);
            this.orderEntryHeader.TabIndex = 6;
            this.orderEntryHeader.TabStop = false;
            // 
            // orderEntry1
            // 
            this.orderEntry1.IsDepthOrderEntry = false;
            this.orderEntry1.Location = new System.Drawing.Point(5, 575);
            this.orderEntry1.Name = "orderEntry1";
            this.orderEntry1.RequestOrderObject = null;
            this.orderEntry1.Size = new System.Drawing.Size(830, 66);
            this.orderEntry1.TabIndex = 5;
            // 
            // lblScriptCount
            // 
            this.lblScriptCount.Location = new System.Drawing.Point(772, 8);
            this.lblScriptCount.Name = "lblScriptCount";
            this.lblScriptCount.Size = new System.Drawing.Size(66, 31);
            this.lblScriptCount.StyleController = this.txLayoutControl1;
            this.lblScriptCount.TabIndex = 4;
            this.lblScriptCount.Text = "lblScriptCount";
            // 
            // headerOrderBookSettings1
            // 
            this.headerOrderBookSettings1.Location = new System.Drawing.Point(634, 2);
            this.headerOrderBookSettings1.MinimumSize = new System.Drawing.Size(121, 26);
            this.headerOrderBookSettings1.Name = "headerOrderBookSettings1";
            this.headerOrderBookSettings1.Size = new System.Drawing.Size(134, 37);
            this.headerOrderBookSettings1.TabIndex = 2;
            // 
            // MarketWatchGrid
            // 
            this.MarketWatchGrid.Appearance.HorizontalLines = true;
            this.MarketWatchGrid.Appearance.VerticalLines = true;
            this.MarketWatchGrid.AutoAdjustRowHeight = true;
            this.MarketWatchGrid.DataConnection.AllowNew = false;
            this.MarketWatchGrid.EnableBaloonToolTip = true;
            this.MarketWatchGrid.EnableLayoutChangeNotification = true;
            this.MarketWatchGrid.EnableOneTimeSort = false;
            this.MarketWatchGrid.EnablePattrenNotification = false;
            this.MarketWatchGrid.EnableToolTip = false;
            this.MarketWatchGrid.ExportFieldDelimiter = ",";
            this.MarketWatchGrid.ExportFieldWrapper = "\"";
            this.MarketWatchGrid.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.FullRow;
            this.MarketWatchGrid.HeaderAutoStrech = false;
            this.MarketWatchGrid.HideHeaderMenu = false;
            this.MarketWatchGrid.HideScroolBars = false;
            this.MarketWatchGrid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.OnlyCustomizedButtons;
            this.MarketWatchGrid.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Foreground;
            this.MarketWatchGrid.Highlighting.Enabled = false;
            this.MarketWatchGrid.Highlighting.Fading = false;
            this.MarketWatchGrid.LayoutChanged = false;
            this.MarketWatchGrid.LayoutChangeWarningCaptionResID = null;
            this.MarketWatchGrid.LayoutChangeWarningResID = null;
            this.MarketWatchGrid.LayoutFilePath = null;
            this.MarketWatchGrid.Location = new System.Drawing.Point(2, 43);
            this.MarketWatchGrid.MatchType = FenbeNor.ObjectFactory.SearchMatchType.BeginsWith;
            this.MarketWatchGrid.Name = "MarketWatchGrid";
            this.MarketWatchGrid.NotifyRowChange = false;
            this.MarketWatchGrid.RegularExpression = null;
            this.MarketWatchGrid.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.MarketWatchGrid.SearchField = null;
            this.MarketWatchGrid.ShowNegative = true;
            this.MarketWatchGrid.ShowZeroValue = true;
            this.MarketWatchGrid.Size = new System.Drawing.Size(836, 486);
            this.MarketWatchGrid.TabIndex = 0;
            this.MarketWatchGrid.Text = "txGrid1";
            this.MarketWatchGrid.Tooltips.Orientation = System.Drawing.ContentAlignment.TopLeft;
            this.MarketWatchGrid.TreatTabAsNextRowNavigation = false;
            this.MarketWatchGrid.SelectionChanged += new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(this.MarketWatchGrid_SelectionChanged);
            // 
            // marketWatchHeader1
            // 
            this.marketWatchHeader1.Location = new System.Drawing.Point(2, 2);
            this.marketWatchHeader1.Name = "marketWatchHeader1";
            this.marketWatchHeader1.Size = new System.Drawing.Size(628, 37);
            this.marketWatchHeader1.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layGroupOEHeader,
            this.layOptions,
            this.layScript,
            this.layScriptCount});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(840, 646);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.MarketWatchGrid;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 41);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(840, 490);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // OrderEntry
            // 
            this.OrderEntry.CustomizationFormText = "Order Entry";
            this.OrderEntry.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.OrderEntry.ExpandButtonVisible = true;
            this.OrderEntry.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.OrderEntry.Location = new System.Drawing.Point(0, 551);
            this.OrderEntry.Name = "OrderEntry";
            this.OrderEntry.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.OrderEntry.Size = new System.Drawing.Size(840, 95);
            this.OrderEntry.Text = "Order Entry";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.orderEntry1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 70);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 70);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(834, 70);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layGroupOEHeader
            // 
            this.layGroupOEHeader.CustomizationFormText = "layGroupOEHeader";
            this.layGroupOEHeader.GroupBordersVisible = false;
            this.layGroupOEHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layGroupOEHeader.Location = new System.Drawing.Point(0, 531);
            this.layGroupOEHeader.Name = "layGroupOEHeader";
            this.layGroupOEHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGroupOEHeader.Size = new System.Drawing.Size(840, 20);
            this.layGroupOEHeader.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGroupOEHeader.Text = "layGroupOEHeader";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.orderEntryHeader;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 20);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(100, 20);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem5.Size = new System.Drawing.Size(840, 20);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layOptions
            // 
            this.layOptions.Control = this.headerOrderBookSettings1;
            this.layOptions.CustomizationFormText = "layoutControlItem3";
            this.layOptions.Location = new System.Drawing.Point(632, 0);
            this.layOptions.MaxSize = new System.Drawing.Size(138, 41);
            this.layOptions.MinSize = new System.Drawing.Size(138, 41);
            this.layOptions.Name = "layOptions";
            this.layOptions.Size = new System.Drawing.Size(138, 41);
            this.layOptions.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layOptions.Text = "layOptions";
            this.layOptions.TextSize = new System.Drawing.Size(0, 0);
            this.layOptions.TextToControlDistance = 0;
            this.layOptions.TextVisible = false;
            // 
            // layScript
            // 
            this.layScript.Control = this.marketWatchHeader1;
            this.layScript.CustomizationFormText = "layoutControlItem4";
            this.layScript.Location = new System.Drawing.Point(0, 0);
            this.layScript.MaxSize = new System.Drawing.Size(0, 41);
            this.layScript.MinSize = new System.Drawing.Size(104, 41);
            this.layScript.Name = "layScript";
            this.layScript.Size = new System.Drawing.Size(632, 41);
            this.layScript.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layScript.Text = "layScript";
            this.layScript.TextSize = new System.Drawing.Size(0, 0);
            this.layScript.TextToControlDistance = 0;
            this.layScript.TextVisible = false;
            // 
            // layScriptCount
            // 
            this.layScriptCount.Control = this.lblScriptCount;
            this.layScriptCount.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layScriptCount.CustomizationFormText = "layScriptCount";
            this.layScriptCount.Location = new System.Drawing.Point(770, 0);
            this.layScriptCount.MinSize = new System.Drawing.Size(70, 23);
            this.layScriptCount.Name = "layScriptCount";
            this.layScriptCount.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 8, 2);
            this.layScriptCount.Size = new System.Drawing.Size(70, 41);
            this.layScriptCount.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layScriptCount.Text = "layScriptCount";
            this.layScriptCount.TextSize = new System.Drawing.Size(0, 0);
            this.layScriptCount.TextToControlDistance = 0;
            this.layScriptCount.TextVisible = false;
            // 
            // ObjMenuManager
            // 
            this.ObjMenuManager.DockControls.Add(this.barDockControlTop);
            this.ObjMenuManager.DockControls.Add(this.barDockControlBottom);
            this.ObjMenuManager.DockControls.Add(this.barDockControlLeft);
            this.ObjMenuManager.DockControls.Add(this.barDockControlRight);
            this.ObjMenuManager.Form = this;
            this.ObjMenuManager.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(840, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 646);
            this.barDockControlBottom.Size = new System.Drawing.Size(840, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 646);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(840, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 646);
            // 
            // objPopupMenu
            // 
            this.objPopupMenu.Manager = this.ObjMenuManager;
            this.objPopupMenu.Name = "objPopupMenu";
            // 
            // MarketWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MarketWatch";
            this.Size = new System.Drawing.Size(840, 646);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MarketWatchGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OrderEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupOEHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScriptCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ObjMenuManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.objPopupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #region Public Event Declarations

        /// <summary>
        /// Custom accessors that swap the backing delegate _scriptEvent with a compare-and-swap loop, so
        /// concurrent subscribe and unsubscribe calls from different threads never lose a handler.
        /// </summary>
        public event ScriptOperations ScriptEvent
        {
            add
            {
                ScriptOperations snapshot;
                // The field is read only once here; each retry reuses the value CompareExchange
                // returned instead of reading the field again.
                ScriptOperations current = _scriptEvent;
                do
                {
                    snapshot = current;
                    // Combine builds a new delegate and leaves the snapshot untouched, so if the
                    // swap fails the discarded result has no effect; a null value gives back the
                    // snapshot unchanged.
                    ScriptOperations updated = (ScriptOperations)Delegate.Combine(snapshot, value);
                    // Publish the new list only if _scriptEvent still holds the snapshot. CompareExchange
                    // returns the value it found, and a mismatch means another thread got there
                    // first, so the loop retries against that fresher list.
                    current = Interlocked.CompareExchange<ScriptOperations>(ref _scriptEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                ScriptOperations snapshot;
                ScriptOperations current = _scriptEvent;
                do
                {
                    snapshot = current;
                    // Remove drops the last matching entry from the invocation list; an
                    // unsubscribed handler leaves the list as it was, and removing the only
                    // handler gives null.
                    ScriptOperations updated = (ScriptOperations)Delegate.Remove(snapshot, value);
                    // Example: this thread reads {h1} to remove h1 while another adds h2, making
                    // {h1,h2}; the swap sees {h1,h2} rather than {h1}, returns it, and the retry
                    // removes h1 from {h1,h2}, leaving {h2}.
                    current = Interlocked.CompareExchange<ScriptOperations>(ref _scriptEvent, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        /// <summary>
        /// Same lock-free add and remove pattern as ScriptEvent, applied to the backing field _loadScript.
        /// </summary>
        public event MarketWatchScriptLoad LoadScript
        {
            add
            {
                MarketWatchScriptLoad snapshot;
                MarketWatchScriptLoad current = _loadScript;
                do
                {
                    snapshot = current;
                    // Same immutable combine as in ScriptEvent, so a lost race only throws away
                    // this attempt's list.
                    MarketWatchScriptLoad updated = (MarketWatchScriptLoad)Delegate.Combine(snapshot, value);
                    // A mismatch between the returned value and the snapshot means another add or
                    // remove won the race, so the loop retries against that list.
                    current = Interlocked.CompareExchange<MarketWatchScriptLoad>(
                        ref _loadScript, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                MarketWatchScriptLoad snapshot;
                MarketWatchScriptLoad current = _loadScript;
                do
                {
                    snapshot = current;
                    // A handler that was never added leaves _loadScript unchanged, and the swap
                    // still succeeds.
                    MarketWatchScriptLoad updated = (MarketWatchScriptLoad)Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange<MarketWatchScriptLoad>(
                        ref _loadScript, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        /// <summary>
        /// Same lock-free pattern, applied to the backing field _selectionChanged. Any code that raises the event
        /// should read _selectionChanged into a local first, because a concurrent remove can set it to null.
        /// </summary>
        public event GridSelectionChanged SelectionChanged
        {
            add
            {
                GridSelectionChanged snapshot;
                GridSelectionChanged current = _selectionChanged;
                do
                {
                    snapshot = current;
                    GridSelectionChanged updated = (GridSelectionChanged)Delegate.Combine(snapshot, value);
                    // Retries until no other thread has changed _selectionChanged between the read
                    // and the swap.
                    current = Interlocked.CompareExchange<GridSelectionChanged>(ref _selectionChanged, updated, snapshot);
                }
                while (current != snapshot);
            }
            remove
            {
                GridSelectionChanged snapshot;
                GridSelectionChanged current = _selectionChanged;
                do
                {
                    snapshot = current;
                    GridSelectionChanged updated = (GridSelectionChanged)Delegate.Remove(snapshot, value);
                    // Removing the last handler stores null in _selectionChanged.
                    current = Interlocked.CompareExchange<GridSelectionChanged>(ref _selectionChanged, updated, snapshot);
                }
                while (current != snapshot);
            }
        }
        #endregion
    }
}
