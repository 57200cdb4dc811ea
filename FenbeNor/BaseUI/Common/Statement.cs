/*
 * Shows an account margin statement. A header picks the client and group, a read-only property
 * grid shows the statement rows, and a grid below lists per-segment margin limits grouped by
 * product. A header refresh builds a request and raises ProcessCompleted, and results come back
 * when the shared bound list is changed; its ListChanged handler passes the first item to
 * SetDataObject. SetDataObject scans the statement's segments to set per-segment flags, and
 * ShowHideDataObjectRows turns those flags into row visibility. _IsReqSent, which the cell painter
 * reads, decides whether zeros are drawn or blanked, and AccQryReq carries the last refreshed
 * client and group into the links raised by row clicks.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dapfor.Net.Ui;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using FenbeNor.BaseControls.Controls;
using FenbeNor.Interfaces;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Accounting;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// The IPersistentWidget members further down keep no layout of their own: the load and restore
    /// methods do nothing, the save methods return an empty string, and the widget class name is
    /// simply the request type.
    /// </summary>
    public class Statement : XtraUserControl, IPersistentWidget
    {
        /// <summary>
        /// Container that owns the two labels and the image collection created with it; it is
        /// disposed only when Dispose is called with disposing set to true.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// Its layout item is listed among the layout control's hidden items, so this grid is not
        /// part of the visible layout; the statement itself is drawn in propertyGridControl1.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxPropertyGridControl Propertygrid_Statments;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private StatementHeader statementHeader1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.Utils.SharedImageCollection MySharedImageCollection;
        /// <summary>
        /// Both disclaimer labels sit in hidden layout items and start with a single space as their
        /// text; the constructor fills them in only for the margin summary.
        /// </summary>
        private FenbeNor.BaseControls.Controls.Label lblDisclaimer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private FenbeNor.BaseControls.Controls.Label lblDisclaimer1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        /// <summary>
        /// Bound to _marginStmtLimits. When the layout file exists, LoadMarginGrid groups its rows
        /// under the hidden "Product" column.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxGrid grdMargins;
        /// <summary>
        /// The statement grid. Its rows are rebuilt from SelectedObject, and named lookups such as
        /// Rows["MarginsHeld"] return null when no row of that name exists, which is why most
        /// accesses below check for null first.
        /// </summary>
        private DevExpress.XtraVerticalGrid.PropertyGridControl propertyGridControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// The margins-by-segment group: expanded with its caption in margin mode, and collapsed
        /// without a caption in limit mode.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup grpMarginLimtsLay;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;

        /// <summary>
        /// Raised by a header refresh with a UIManagerTransactions as sender; the event args carry
        /// the header's RequestObjectType, cast to int, as the progress value.
        /// </summary>
        public event ProgressChangedEventHandler ProcessCompleted;
        /// <summary>
        /// Raised for rows drawn with icon index 1. It passes a topic string such as
        /// "MRGSTMT_PAYABLES", the investor text, the group number from the cache and, for two of
        /// the rows, the clicked row's value.
        /// </summary>
        public event WebPageRequested MarginLinksClicked;
        /// <summary>
        /// Raised with a new BarButtonItem whose Name picks the panel to open and whose Tag holds
        /// AccQryReq; the property grid is passed as sender.
        /// </summary>
        public event ItemClickEventHandler CashLinkClicked;
        /// <summary>
        /// Shared result list. Only its first item is read as the statement, and its ListChanged
        /// event is how server data reaches the grid in this control.
        /// </summary>
        private BindingList<BaseObject> m_DataBind;
        private BaseObject m_RequestObj;
        /// <summary>
        /// The five segment flags are set to true only by SetDataObject and back to false only by
        /// ResetData; ShowHideDataObjectRows reads them to show or hide the per-segment child rows.
        /// </summary>
        private bool _isEQEnabled;
        private bool _isDbtEnabled;
        private bool _isEQDerivativesEnabled;
        private bool _isCurrencyEnabled;
        private bool _isCommEnabled;
        /// <summary>
        /// "Y" lets a click on AdditionalStockMargins raise MarginLinksClicked; SetDataObject
        /// forces it to "N" when the additional stock margin is not positive.
        /// </summary>
        private string _showStockMarginDetails;
        /// <summary>
        /// Value written into the DlvyCarryfwdLimits row: the last segment's limit from the latest
        /// statement, or 0 after ResetData.
        /// </summary>
        private double _freeCashAvail;
        /// <summary>
        /// While this is false, the cell painter blanks zero values. It is set to true just before
        /// ProcessCompleted is raised and back to false in ResetData.
        /// </summary>
        private bool _IsReqSent;
        /// <summary>
        /// Name of the menu item this panel was opened from. It selects margin-summary behaviour
        /// and is returned as the widget class name; it stays null when the parameterless
        /// constructor is used.
        /// </summary>
        private string m_sRequestType;
        private string _uiMode;
        private string _syncLink;
        /// <summary>
        /// After construction the same instance is bound to grdMargins and passed as each request's
        /// ParamObject. Refresh and ResetData clear it in place rather than replacing it, so the
        /// grid and the request keep sharing one list.
        /// </summary>
        private BindingList<BaseObject> _marginStmtLimits = new BindingList<BaseObject>();
        /// <summary>
        /// Reused for every row link: a refresh stores the client ID and group text in it, and a
        /// link click sets Product before the object is attached as the item's Tag.
        /// </summary>
        private AccoutingQueryRequest AccQryReq = new AccoutingQueryRequest();

        /// <summary>
        /// Fields are released and each child control is disposed inside try. The finally block
        /// still disposes the component container and calls base disposal if one child's Dispose
        /// throws.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                m_DataBind = null;
                _marginStmtLimits = null;
                m_RequestObj = null;
                txLayoutControl1.Dispose();
                layoutControlGroup1.Dispose();
                Propertygrid_Statments.Dispose();
                layoutControlItem1.Dispose();
                statementHeader1.Dispose();
                layoutControlItem2.Dispose();
                MySharedImageCollection.Dispose();
                lblDisclaimer.Dispose();
                layoutControlItem5.Dispose();
                lblDisclaimer1.Dispose();
                layoutControlItem6.Dispose();
                grdMargins.Dispose();
                propertyGridControl1.Dispose();
                layoutControlItem3.Dispose();
                grpMarginLimtsLay.Dispose();
                layoutControlItem4.Dispose();
                splitterItem1.Dispose();
            }
            finally
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// From top to bottom: the statement header in an item fixed at 79 pixels high, the
        /// property grid, a 5-pixel splitter, then the "Margins" group holding grdMargins, also
        /// fixed at 79 pixels. The image collection supplies row icons by index: 0 is
        /// "application_link.png" and 1 is "world_link.png".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Statement));
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.grdMargins = new FenbeNor.BaseControls.Controls.TxGrid();
            this.propertyGridControl1 = new DevExpress.XtraVerticalGrid.PropertyGridControl();
            this.lblDisclaimer1 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblDisclaimer = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.statementHeader1 = new StatementHeader();
            this.Propertygrid_Statments = new FenbeNor.BaseControls.Controls.TxPropertyGridControl();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpMarginLimtsLay = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.MySharedImageCollection = new DevExpress.Utils.SharedImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMargins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Propertygrid_Statments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMarginLimtsLay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MySharedImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.grdMargins);
            this.txLayoutControl1.Controls.Add(this.propertyGridControl1);
            this.txLayoutControl1.Controls.Add(this.lblDisclaimer1);
            this.txLayoutControl1.Controls.Add(this.lblDisclaimer);
            this.txLayoutControl1.Controls.Add(this.statementHeader1);
            this.txLayoutControl1.Controls.Add(this.Propertygrid_Statments);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(676, 190, 250, 536);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(476, 466);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // grdMargins
            // 
            this.grdMargins.Appearance.HorizontalLines = true;
            this.grdMargins.Appearance.VerticalLines = true;
            this.grdMargins.DataConnection.AllowNew = false;
            this.grdMargins.EnableBaloonToolTip = true;
            this.grdMargins.EnableLayoutChangeNotification = false;
            this.grdMargins.EnableOneTimeSort = false;
            this.grdMargins.EnablePattrenNotification = false;
            this.grdMargins.EnableToolTip = false;
            this.grdMargins.ExportFieldDelimiter = ",";
            this.grdMargins.ExportFieldWrapper = "\"";
            this.grdMargins.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            this.grdMargins.HeaderAutoStrech = false;
            this.grdMargins.HideHeaderMenu = false;
            this.grdMargins.HideScroolBars = false;
            this.grdMargins.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.grdMargins.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
            this.grdMargins.Highlighting.Enabled = false;
            this.grdMargins.Highlighting.Fading = false;
            this.grdMargins.LayoutChanged = false;
            this.grdMargins.LayoutChangeWarningCaptionResID = null;
            this.grdMargins.LayoutChangeWarningResID = null;
            this.grdMargins.LayoutFilePath = null;
            this.grdMargins.Location = new System.Drawing.Point(5, 386);
            this.grdMargins.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Contains;
            this.grdMargins.Name = "grdMargins";
            this.grdMargins.NotifyRowChange = false;
            this.grdMargins.RegularExpression = null;
            this.grdMargins.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdMargins.SearchField = null;
            this.grdMargins.ShowNegative = true;
            this.grdMargins.ShowZeroValue = true;
            this.grdMargins.Size = new System.Drawing.Size(466, 75);
            this.grdMargins.TabIndex = 2;
            this.grdMargins.TabStop = false;
            this.grdMargins.Text = "txGrid1";
            this.grdMargins.Threadsafety.AsynchronousUpdates = false;
            // 
            // propertyGridControl1
            // 
            this.propertyGridControl1.Appearance.BandBorder.Options.UseTextOptions = true;
            this.propertyGridControl1.Appearance.BandBorder.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.propertyGridControl1.Location = new System.Drawing.Point(2, 81);
            this.propertyGridControl1.Name = "propertyGridControl1";
            this.propertyGridControl1.Size = new System.Drawing.Size(472, 274);
            this.propertyGridControl1.TabIndex = 1;
            this.propertyGridControl1.TabStop = false;
            this.propertyGridControl1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.propertyGridControl1_MouseClick);
            // 
            // lblDisclaimer1
            // 
            this.lblDisclaimer1.Location = new System.Drawing.Point(2, 472);
            this.lblDisclaimer1.Name = "lblDisclaimer1";
            this.lblDisclaimer1.Size = new System.Drawing.Size(3, 13);
            this.lblDisclaimer1.StyleController = this.txLayoutControl1;
            this.lblDisclaimer1.TabIndex = 9;
            this.lblDisclaimer1.Text = " ";
            // 
            // lblDisclaimer
            // 
            this.lblDisclaimer.Location = new System.Drawing.Point(2, 455);
            this.lblDisclaimer.Name = "lblDisclaimer";
            this.lblDisclaimer.Size = new System.Drawing.Size(3, 13);
            this.lblDisclaimer.StyleController = this.txLayoutControl1;
            this.lblDisclaimer.TabIndex = 8;
            this.lblDisclaimer.Text = " ";
            // 
            // statementHeader1
            // 
            this.statementHeader1.ClientID = "";
            this.statementHeader1.GroupID = "";
            this.statementHeader1.Location = new System.Drawing.Point(2, 2);
            this.statementHeader1.MarginGroupNo = 0;
            this.statementHeader1.Name = "statementHeader1";
            this.statementHeader1.RequestBookType = FenbeNor.ObjectFactory.BookType.None;
            this.statementHeader1.RequestObject = null;
            this.statementHeader1.RequestObjectType = FenbeNor.ObjectFactory.BookType.None;
            this.statementHeader1.Size = new System.Drawing.Size(472, 75);
            this.statementHeader1.TabIndex = 0;
            // 
            // Propertygrid_Statments
            // 
            this.Propertygrid_Statments.Location = new System.Drawing.Point(12, 77);
            this.Propertygrid_Statments.Name = "Propertygrid_Statments";
            this.Propertygrid_Statments.Size = new System.Drawing.Size(344, 28);
            this.Propertygrid_Statments.TabIndex = 4;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.Propertygrid_Statments;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 65);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(348, 32);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.grpMarginLimtsLay,
            this.splitterItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(476, 466);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.statementHeader1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 79);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 79);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(476, 79);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lblDisclaimer;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 453);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(476, 17);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lblDisclaimer1;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 470);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(476, 17);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.propertyGridControl1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 79);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(476, 278);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // grpMarginLimtsLay
            // 
            this.grpMarginLimtsLay.CustomizationFormText = "Margins";
            this.grpMarginLimtsLay.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.grpMarginLimtsLay.Location = new System.Drawing.Point(0, 362);
            this.grpMarginLimtsLay.Name = "grpMarginLimtsLay";
            this.grpMarginLimtsLay.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.grpMarginLimtsLay.Size = new System.Drawing.Size(476, 104);
            this.grpMarginLimtsLay.Text = "Margins";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.grdMargins;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 79);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(104, 79);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(470, 79);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(0, 357);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(476, 5);
            // 
            // MySharedImageCollection
            // 
            this.MySharedImageCollection.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("MySharedImageCollection.ImageSource.ImageStream")));
            this.MySharedImageCollection.ImageSource.Images.SetKeyName(0, "application_link.png");
            this.MySharedImageCollection.ImageSource.Images.SetKeyName(1, "world_link.png");
            this.MySharedImageCollection.ParentControl = this;
            // 
            // Statement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "Statement";
            this.Size = new System.Drawing.Size(476, 466);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMargins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyGridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Propertygrid_Statments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpMarginLimtsLay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MySharedImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        #region "constructor"
        /// <summary>
        /// Builds the controls only. No header events, no ListChanged subscription and no request
        /// type are set up, so refresh clicks on this instance raise nothing and RequestType stays
        /// null until it is assigned.
        /// </summary>
        public Statement()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Public so callers can turn the cell painter's zero blanking on or off directly.
        /// </summary>
        public bool IsReqSent
        {
            get { return _IsReqSent; }
            set { _IsReqSent = value; }
        }
        /// <summary>
        /// Changing this after construction affects later requests and mode checks, but it does not
        /// redo the icon and disclaimer setup done in the constructor.
        /// </summary>
        public string RequestType 
        {
            get { return m_sRequestType; }
            set { m_sRequestType = value; }
        }/// <summary>
        /// Method for Refreshing ClientID on change of ActiveAccount by User
        /// </summary>
        /// <param name="_ClientID"></param>
        public void SetClientID(string _ClientID)
        {
            // Updates only the header's client; no request is made until a refresh.
            statementHeader1.ClientID = _ClientID;
        }
        /// <summary>
        /// Trigger statHeader click programmatically when click on Client ID change
        /// </summary>
        public void PerformRefreshClick()
        {
            // InitializeControl calls this to refresh straight away when the user is an investor.
            statementHeader1.PerformRefreshClick();
        }/// <summary>
        /// Trigger statHeader click programmatically when click on Client ID change
        /// </summary>
        public void PerformShowMarginClick()
        {
            // ResetData and InitializeControl call this to switch the header between margin and
            // limit mode when the mode does not match the ShowMargin setting.
            statementHeader1.PerformShowMarginClick();
        }
        /// <summary>
        /// The setter only reassigns the field; members that use txLayoutControl1 afterwards,
        /// Dispose included, act on the new instance.
        /// </summary>
        public TxLayoutControl Layoutcontrol
        {
            set { txLayoutControl1 = value; }
            get { return txLayoutControl1; }
        }
        /// <summary>
        /// Constructor used to initialize data objects.
        /// </summary>
        /// <param name="DataSource"></param>
        /// <param name="RequestObject"></param>
        /// <param name="e"></param>
        public Statement(BindingList<BaseObject> DataSource, BaseObject RequestObject, ItemClickEventArgs e)
        {
            // DataSource and e must not be null. A null e throws before InitializeComponent runs,
            // and a null DataSource throws at the ListChanged subscription; the catch only logs,
            // so the control is returned in whatever state it had reached.
            try
            {
                // Zero values stay blank until the first refresh sends a request.
                _IsReqSent = false;
                // The menu item name selects the behaviour of this panel. Only "MNU_MARGINSUMMARY"
                // wires the row links and disclaimers.
                m_sRequestType = e.Item.Name;
                InitializeComponent();
                // This runs after InitializeComponent because it needs grdMargins to exist.
                LoadMarginGrid();
                // The panel opens in limit mode, with the margins group folded and its caption
                // hidden; statementHeader1_OnShowMarginClicked opens it.
                grpMarginLimtsLay.Expanded = false;
                grpMarginLimtsLay.TextVisible = false;

                // The property grid layout is restored only when the optional XML file is present;
                // otherwise the default layout stays.
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\\\RestoreMarginStmt.XML"))
                    propertyGridControl1.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\\\RestoreMarginStmt.XML");

                //Register StatHeader Events
                statementHeader1.RefreshButtonClicked -= new ButtonClick(statementHeader1_RefreshButtonClicked);
                // Each handler is removed before it is added, so it stays attached only once even
                // if this code runs again.
                statementHeader1.RefreshButtonClicked += new ButtonClick(statementHeader1_RefreshButtonClicked);

                statementHeader1.OnRefreshClicked -= new ButtonClick(statementHeader1_OnRefreshClicked);
                statementHeader1.OnRefreshClicked += new ButtonClick(statementHeader1_OnRefreshClicked);

                statementHeader1.OnShowMarginClicked -= new ButtonClick(statementHeader1_OnShowMarginClicked);
                statementHeader1.OnShowMarginClicked += new ButtonClick(statementHeader1_OnShowMarginClicked);

                statementHeader1.OnShowLimitClicked -= new ButtonClick(statementHeader1_OnShowLimitClicked);
                statementHeader1.OnShowLimitClicked += new ButtonClick(statementHeader1_OnShowLimitClicked);

                // Only this branch sets up icons, disclaimers and the bound limits list. Other
                // menu items get a plain read-only grid with the cell painter and the list
                // subscription set up below.
                if (e.Item.Name == "MNU_MARGINSUMMARY")
                {
                    // For the margin summary, _marginStmtLimits gets a fresh list, which the grid
                    // binds a few lines down.
                    m_RequestObj = RequestObject;
                    m_DataBind = DataSource;
                    _marginStmtLimits = new BindingList<BaseObject>();
                    // Clearing the selection first makes the grid rebuild its rows for the new
                    // object.
                    propertyGridControl1.SelectedObject = null;
                    // An empty MarginStatementDetailInfo gives the grid its row tree, so the named
                    // rows looked up below exist before any data arrives.
                    propertyGridControl1.SelectedObject = new MarginStatementDetailInfo();
                    grdMargins.DataSource = _marginStmtLimits;
                    // This value reaches ProcessCompleted as the progress value of the event args
                    // on every refresh.
                    statementHeader1.RequestObjectType = BookType.MarginLimitOrder;
                    //show links in each row
                    propertyGridControl1.ImageList = MySharedImageCollection;

                    //(row) Credit against trades who sell.
                    if (propertyGridControl1.Rows["MarginSources"] != null)
                    {
                        // Icon index 1 marks rows whose click raises MarginLinksClicked; index 0
                        // marks rows whose click opens another panel through CashLinkClicked. The
                        // receivables row starts collapsed.
                        var row = propertyGridControl1.Rows["MarginSources"].ChildRows["AgainstCashReceivables"];
                        if (row != null)
                        {
                            row.Properties.ImageIndex = 1;
                            row.Expanded = false;
                        }

                        row = propertyGridControl1.Rows["MarginSources"].ChildRows["CreditagainsttodaysStockSale"];
                        if (row != null)
                        {
                            row.Properties.ImageIndex = 0;
                        }
                    }

                    //(row) Margins held.
                    if (propertyGridControl1.Rows["MarginsHeld"] != null)
                    {
                        var row = propertyGridControl1.Rows["MarginsHeld"].ChildRows["Equity"];
                        if (row != null)
                        {
                            row.Properties.ImageIndex = 0;
                        }
                        row = propertyGridControl1.Rows["MarginsHeld"].ChildRows["Debt"];
                        if (row != null)
                        {
                            row.Properties.ImageIndex = 0;
                        }
                        row = propertyGridControl1.Rows["MarginsHeld"].ChildRows["EquityDerivative"];
                        if (row != null)
                        {
                            row.Properties.ImageIndex = 0;
                        }
                        row = propertyGridControl1.Rows["MarginsHeld"].ChildRows["CurrencyDerivative"];
                        if (row != null)
                        {
                            row.Properties.ImageIndex = 0;
                        }
                        
                        row = propertyGridControl1.Rows["MarginsHeld"].ChildRows["CommodityMarginHeld"];
                        if (row != null)
                            row.Properties.ImageIndex = 0;

                        // The held-margins section starts collapsed; each of its five children
                        // carries icon 0 and opens a segment margins panel when clicked.
                        propertyGridControl1.Rows["MarginsHeld"].Expanded = false;
                    }

                    //(row) Cash payable
                    if (propertyGridControl1.Rows["CashPayables"] != null)
                        propertyGridControl1.Rows["CashPayables"].Expanded = false;

                    //(row) Margin Usage
                    if (propertyGridControl1.Rows["MarginUsage"] != null && propertyGridControl1.Rows["MarginUsage"].ChildRows["CashPayables"] != null)
                        propertyGridControl1.Rows["MarginUsage"].ChildRows["CashPayables"].Properties.ImageIndex = 1;

                    //(row) Cash Link
                    if (propertyGridControl1.Rows["CashLink"] != null)
                        propertyGridControl1.Rows["CashLink"].Properties.ImageIndex = 0;

                    // These labels sit in hidden layout items, so the text shows only if a layout
                    // makes those items visible. The "\n" splits each notice over two lines.
                    lblDisclaimer.Text = "Amount displayed is only indicative.   Actual limits depend on the Risk \n" +
                        "Parameters set by the broker";
                    lblDisclaimer1.Text = "***Balances reflected may not be correct when End of the Day process is \n" +
                        "running.   Kindly refer to News Panel for schedule of EOD process.";
                }
                // Values cannot be edited; propertyGridControl1_MouseClick reads clicks on rows as
                // links instead.
                propertyGridControl1.OptionsBehavior.Editable = false;
                // The cell painter is wired for every request type, so zero blanking applies
                // whether or not this is the margin summary.
                propertyGridControl1.CustomDrawRowValueCell -= new CustomDrawRowValueCellEventHandler(propertyGridControl1_CustomDrawRowValueCell);
                propertyGridControl1.CustomDrawRowValueCell += new CustomDrawRowValueCellEventHandler(propertyGridControl1_CustomDrawRowValueCell);

                // Data arrives by mutation of the shared list. This subscription is how the panel
                // learns of new statements.
                m_DataBind = DataSource;
                // m_DataBind is assigned here for every request type; in the margin-summary branch
                // this repeats the same assignment.
                m_DataBind.ListChanged -= new ListChangedEventHandler(m_DataBind_ListChanged);
                m_DataBind.ListChanged += new ListChangedEventHandler(m_DataBind_ListChanged);
            }
            catch (Exception e1)
            {
                Log4FenbeNor.LogError(e1.ToString());
            }
        }
        /// <summary>
        /// Returns whatever the header's AutoRefresh reports; this control adds nothing to it.
        /// </summary>
        public bool InvokeAutoRefresh()
        {
            return statementHeader1.AutoRefresh();
        }
        #region "StatementHeaderSettings"
        public void StatementHeaderSettings(string FileName)
        {
            // Restores only the header's own layout control from the given file. No existence
            // check is made here, unlike the other layout loads in this control.
            statementHeader1.LayoutControl.RestoreLayoutFromXml(FileName);
        }
        #endregion
        /// <summary>
        /// The grid is configured only if the layout file exists. Otherwise the "Product" column
        /// grouping is not applied.
        /// </summary>
        private void LoadMarginGrid()
        {
            if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\MarginStatementHeader.xml"))
            {
                _marginStmtLimits.Clear();
                grdMargins.RestoreLayout(Application.StartupPath + "\\CFG\\Layout\\MarginStatementHeader.xml", null);

                //Apply Minmum Appearance Grid Settings
                CacheManager.CacheManager.ApplyGridSettings(grdMargins, "MarginStatementHeader", true);

                // Headers[0] is the top-level header. Grouping is enabled there, but the group
                // panel gets zero height, so no group panel is shown.
                grdMargins.Headers[0].GroupingEnabled = true;
                grdMargins.Headers[0].GroupPanelHeight = 0;
                // Rows are grouped by product, and the grouping column is hidden, so each group
                // header carries the product name instead.
                grdMargins.Headers[0]["Product"].Grouped = true;
                grdMargins.Headers[0]["Product"].Visible = false;
                // Columns stretch to fill the grid's width.
                grdMargins.Headers[0].StretchMode = ColumnStretchMode.All;
                grdMargins.Headers[0].Configurable = false;

                // The handler is removed before it is added, so a second call does not attach it
                // twice.
                grdMargins.PaintGroupRow -= new EventHandler<PaintGroupRowEventArgs>(grdMargins_PaintGroupRow);
                grdMargins.PaintGroupRow += new EventHandler<PaintGroupRowEventArgs>(grdMargins_PaintGroupRow);
            }
        }

        /// <summary>
        /// The group header text is replaced with the raw group value. This marshals to the UI
        /// thread when painted from another thread.
        /// </summary>
        private void grdMargins_PaintGroupRow(object sender, PaintGroupRowEventArgs e)
        {
            MethodInvoker method = null;
            if (InvokeRequired)
            {
                if (method == null)
                {
                    method = delegate
                    {
                        var row = e.Row;
                        if (e != null)
                        {
                            // e.Value is the grouping column's value, here the product, so a group
                            // header reads as that text alone.
                            e.Text = e.Value.ToString();
                        }
                    };
                }
                // Invoke blocks until the UI thread has set e.Text, so the painter reads the new
                // text once this returns.
                base.Invoke(method);
            }
            else
            {
                var row = e.Row;
                if (e != null)
                {
                    // The same assignment, made directly when already on the UI thread.
                    e.Text = e.Value.ToString();
                }
            }

        }
        /// <summary>
        /// Only the first item of the bound list is treated as the statement. Any other items are
        /// ignored, and an empty list leaves the display unchanged.
        /// </summary>
        private void m_DataBind_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                // An empty list, as after the caller clears it, leaves the grid as it is.
                if (m_DataBind.Count > 0)
                {
                    // Any list change, including one to a later item, reapplies the first item.
                    var baseObject = m_DataBind[0];
                    if (baseObject != null)
                    {
                        // A first item of another type becomes null here, which clears the grid.
                        var AccountInfo = baseObject as MarginStatementDetailInfo;
                        SetDataObject(AccountInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #region "Events"
        /// <summary>
        /// MarginGroupNo 1 collapses the sections and reapplies segment visibility. Group 2 expands
        /// them and hides every per-segment child row.
        /// </summary>
        private void statementHeader1_OnShowMarginClicked(object sender, EventArgs e)
        {
            // MarginGroupNo comes from the header; values other than 1 and 2 change no rows here.
            if (statementHeader1.MarginGroupNo == 1)
            {
                //(row) Credit against trades who sell.
                if (propertyGridControl1.Rows["MarginSources"] != null && propertyGridControl1.Rows["MarginSources"].ChildRows["AgainstCashReceivables"] != null)
                    propertyGridControl1.Rows["MarginSources"].ChildRows["AgainstCashReceivables"].Expanded = false;

                //(row) Cash payable
                if (propertyGridControl1.Rows["CashPayables"] != null)
                    propertyGridControl1.Rows["CashPayables"].Expanded = false;

                //(row) Margins held.
                if (propertyGridControl1.Rows["MarginsHeld"] != null)
                    propertyGridControl1.Rows["MarginsHeld"].Expanded = false;
                // Visibility is reapplied after collapsing; in "Show Margin" mode
                // ShowHideDataObjectRows folds these sections again.
                ShowHideDataObjectRows();
            }
            if (statementHeader1.MarginGroupNo == 2)
            {
                //(row) Credit against trades who sell.
                if (propertyGridControl1.Rows["MarginSources"] != null)
                {
                    var row = propertyGridControl1.Rows["MarginSources"].ChildRows["AgainstCashReceivables"];
                    if (row != null)
                    {
                        // Group 2 opens the receivables row but hides each of its segment
                        // children, so the row opens with no segment children in view.
                        row.Expanded = true;

                        var row1 = row.ChildRows["OptionPremiumReceived"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["CommodityDerivativeTradingGains"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["EquitySalesProceeds"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["EquityTradingGains"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["EquityDerivativeTradingGains"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["CurrencyDerivativeTradingGains"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["DebtSalesProceeds"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["DebtTradingGains"];
                        if (row1 != null) row1.Visible = false;
                    }
                }

                //(row) Cash payable
                if (propertyGridControl1.Rows["CashPayables"] != null)
                    propertyGridControl1.Rows["CashPayables"].Expanded = true;

                //(row) Margins held.
                if (propertyGridControl1.Rows["MarginsHeld"] != null)
                    propertyGridControl1.Rows["MarginsHeld"].Expanded = true;

                // The same hiding is applied under MarginUsage to the payables and held-margin
                // children.
                if (propertyGridControl1.Rows["MarginUsage"] != null)
                {
                    //(row) Cash payable
                    var row = propertyGridControl1.Rows["MarginUsage"].ChildRows["CashPayables"];
                    if (row != null)
                    {
                        var row1 = row.ChildRows["EquityPurchase"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["EquityTradingLosses"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["EquityDerivativeTradingLosses"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["CurrencyDerivativeTradingLosses"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["CommodityDerivativeTradingLosses"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["OptionPremiumPaidDervBrokerage"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["DebtPurchase"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["DebtTradingLosses"];
                        if (row1 != null) row1.Visible = false;
                    }

                    //(row) Margins held.
                    row = propertyGridControl1.Rows["MarginUsage"].ChildRows["MarginsHeld"];
                    if (row != null)
                    {
                        var row1 = row.ChildRows["CommodityMarginHeld"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["EquityDerivative"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["CurrencyDerivative"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["Equity"];
                        if (row1 != null) row1.Visible = false;

                        row1 = row.ChildRows["Debt"];
                        if (row1 != null) row1.Visible = false;
                    }
                }
            }

            long MarginGroupNo = CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict[this.statementHeader1.GroupCombo.Text].MarginGroupNo;
            // Margin mode shows the margins-by-segment group. Limit mode collapses it again.
            grpMarginLimtsLay.Expanded = true;
            grpMarginLimtsLay.TextVisible = true;
        }
        /// <summary>
        /// Limit mode expands the three sections so the segment rows set by ShowHideDataObjectRows
        /// are visible.
        /// </summary>
        private void statementHeader1_OnShowLimitClicked(object sender, EventArgs e)
        {
            // Failures are logged with the stack trace only.
            try
            {
                //(row) Credit against trades who sell.
                if (propertyGridControl1.Rows["MarginSources"] != null && propertyGridControl1.Rows["MarginSources"].ChildRows["AgainstCashReceivables"] != null)
                    propertyGridControl1.Rows["MarginSources"].ChildRows["AgainstCashReceivables"].Expanded = true;

                //(row) Cash payable
                if (propertyGridControl1.Rows["CashPayables"] != null)
                    propertyGridControl1.Rows["CashPayables"].Expanded = true;

                //(row) Margins held.
                if (propertyGridControl1.Rows["MarginsHeld"] != null)
                    propertyGridControl1.Rows["MarginsHeld"].Expanded = true;
                ShowHideDataObjectRows();
                // Limit mode folds the margins-by-segment group and hides its caption, the same
                // state the constructor sets.
                grpMarginLimtsLay.Expanded = false;
                grpMarginLimtsLay.TextVisible = false;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.StackTrace.ToString());
            }
        }
        private void statementHeader1_RefreshButtonClicked(object sender, EventArgs e)
        {
            // The grid is cleared only when no investor is selected. ResetData then installs an
            // empty statement either way.
            if (statementHeader1.GetInvestorObject.EditValue == null)
                SetDataObject(null);
            // ResetData also clears _IsReqSent, the segment flags and the limits list, then resets
            // the dock panel title.
            ResetData();
        }
        private void statementHeader1_OnRefreshClicked(object sender, EventArgs e)
        {
            try
            {
                // The grid is cleared before a new request, so the previous client's values are
                // not shown while waiting.
                SetDataObject(null);
                // With no subscriber nothing is sent, and _IsReqSent keeps its previous value.
                if (ProcessCompleted != null)
                {
                    UIManagerTransactions objUIManagerTransactions = new UIManagerTransactions();
                    // The header raises this event with the request object as sender, so the cast
                    // assumes that contract.
                    objUIManagerTransactions.RequestObject = (AccoutingQueryRequest)sender;
                    objUIManagerTransactions.DataBinding = m_DataBind;
                    objUIManagerTransactions.RequestType = m_sRequestType;
                    objUIManagerTransactions.ParamObject = _marginStmtLimits;
                    // Each request gets a fresh unique number from UtilitiesBase.
                    objUIManagerTransactions.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                    // The client and group are kept so the detail links opened from row clicks
                    // query the same client and group.
                    AccQryReq.ClientID = ((AccoutingQueryRequest)sender).ClientID;
                    AccQryReq.APITopic = this.statementHeader1.GroupCombo.Text;

                    if (m_sRequestType == "MNU_MARGINSUMMARY")
                    {
                        // The old segment rows and flags are cleared before the new request, so
                        // segments from the previous client do not linger.
                        _marginStmtLimits.Clear();
                        // ResetData sets _IsReqSent to false, and the code below sets it back to
                        // true before the event is raised, so the order of these lines matters.
                        ResetData();
                        // With every flag cleared, this hides each segment child row until the new
                        // statement's segments set the flags again.
                        ShowHideDataObjectRows();

                        var DockControl = CacheManager.CacheManager.FindControlParent(this, typeof(DockPanel));
                        if (DockControl != null)
                        {
                            // With client "C1" and group "G1" the title reads "Margin Statement
                            // [C1] [G1]"; with the group combo hidden it reads "Margin Statement
                            // [C1]".
                            if (this.statementHeader1.GroupCombo.Visible)
                                DockControl.Text = "Margin Statement [" + AccQryReq.ClientID + "] [" + AccQryReq.APITopic + "]";
                            else
                                DockControl.Text = "Margin Statement [" + AccQryReq.ClientID + "]";
                        }
                    }
                    _IsReqSent = true;
                    // The flag is set before raising the event so that cells drawn after data
                    // arrives show real zeros.
                    ProcessCompleted(objUIManagerTransactions, new ProgressChangedEventArgs((int)statementHeader1.RequestObjectType, new object()));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion
        /// <summary>
        /// This reapplies row visibility from the segment flags. Rows missing from the layout are
        /// skipped by the null checks.
        /// </summary>
        private void ShowHideDataObjectRows()
        {
            try
            {
                // Re-enters on the grid's thread when called from another thread, as SetDataObject
                // can be.
                if (propertyGridControl1.InvokeRequired)
                {
                    propertyGridControl1.Invoke(new InvokeProcessCallback(ShowHideDataObjectRows));
                    return;
                }
                // Batching in BeginUpdate/EndUpdate avoids a repaint per row change. The finally
                // block always re-enables painting.
                propertyGridControl1.BeginUpdate();
                try
                {
                    // Each segment flag controls the matching children in three places:
                    // receivables, held margins and payables. A child whose flag is false is
                    // hidden even when its parent is expanded.
                    if (propertyGridControl1.Rows["MarginSources"] != null)
                    {
                        var row = propertyGridControl1.Rows["MarginSources"].ChildRows["AgainstCashReceivables"];
                        if (row != null)
                        {
                            var row1 = row.ChildRows["EquitySalesProceeds"];
                            if (row1 != null) row1.Visible = _isEQEnabled;

                            row1 = row.ChildRows["EquityTradingGains"];
                            if (row1 != null) row1.Visible = _isEQEnabled;

                            row1 = row.ChildRows["CommodityDerivativeTradingGains"];
                            if (row1 != null) row1.Visible = _isCommEnabled;

                            row1 = row.ChildRows["EquityDerivativeTradingGains"];
                            if (row1 != null) row1.Visible = _isEQDerivativesEnabled;

                            row1 = row.ChildRows["CurrencyDerivativeTradingGains"];
                            if (row1 != null) row1.Visible = _isCurrencyEnabled;

                            row1 = row.ChildRows["DebtSalesProceeds"];
                            if (row1 != null) row1.Visible = _isDbtEnabled;

                            row1 = row.ChildRows["DebtTradingGains"];
                            if (row1 != null) row1.Visible = _isDbtEnabled;
                        }
                    }

                    // Held margins and payables under MarginUsage follow the same flags; the two
                    // debt payables rows both follow the debt flag.
                    if (propertyGridControl1.Rows["MarginUsage"] != null)
                    {
                        //(row) Margins held.
                        var row = propertyGridControl1.Rows["MarginUsage"].ChildRows["MarginsHeld"];
                        if (row != null)
                        {
                            var row1 = row.ChildRows["Equity"];
                            if (row1 != null)
                                row1.Visible = _isEQEnabled;

                            row1 = row.ChildRows["CommodityMarginHeld"];
                            if (row1 != null)
                                row1.Visible = _isCommEnabled;

                            row1 = row.ChildRows["EquityDerivative"];
                            if (row1 != null)
                                row1.Visible = _isEQDerivativesEnabled;

                            row1 = row.ChildRows["CurrencyDerivative"];
                            if (row1 != null)
                                row1.Visible = _isCurrencyEnabled;

                            row1 = row.ChildRows["Debt"];
                            if (row1 != null)
                                row1.Visible = _isDbtEnabled;
                        }

                        //(row) Cash payable
                        row = propertyGridControl1.Rows["MarginUsage"].ChildRows["CashPayables"];
                        if (row != null)
                        {
                            var row1 = row.ChildRows["EquityPurchase"];
                            if (row1 != null)
                                row1.Visible = _isEQEnabled;

                            row1 = row.ChildRows["EquityTradingLosses"];
                            if (row1 != null)
                                row1.Visible = _isEQEnabled;

                            row1 = row.ChildRows["CommodityDerivativeTradingLosses"];
                            if (row1 != null)
                                row1.Visible = _isCommEnabled;

                            row1 = row.ChildRows["EquityDerivativeTradingLosses"];
                            if (row1 != null)
                                row1.Visible = _isEQDerivativesEnabled;

                            row1 = row.ChildRows["CurrencyDerivativeTradingLosses"];
                            if (row1 != null)
                                row1.Visible = _isCurrencyEnabled;

                            row1 = row.ChildRows["DebtPurchase"];
                            if (row1 != null)
                                row1.Visible = _isDbtEnabled;

                            row1 = row.ChildRows["DebtTradingLosses"];
                            if (row1 != null)
                                row1.Visible = _isDbtEnabled;
                        }
                    }

                    // In margin mode the sections stay collapsed, whatever the visibility set
                    // above.
                    if (statementHeader1.StatementMode == "Show Margin")
                    {
                        //(row) Credit against trades who sell.
                        if (propertyGridControl1.Rows["MarginSources"] != null && propertyGridControl1.Rows["MarginSources"].ChildRows["AgainstCashReceivables"] != null)
                            propertyGridControl1.Rows["MarginSources"].ChildRows["AgainstCashReceivables"].Expanded = false;

                        //(row) Cash payable
                        if (propertyGridControl1.Rows["CashPayables"] != null)
                            propertyGridControl1.Rows["CashPayables"].Expanded = false;

                        //(row) Margins held.
                        if (propertyGridControl1.Rows["MarginsHeld"] != null)
                            propertyGridControl1.Rows["MarginsHeld"].Expanded = false;
                    }

                    if (propertyGridControl1.Rows["DlvyCarryfwdLimits"] != null)
                    {
                        // This shows the last segment's value captured in SetDataObject, or 0
                        // after a reset.
                        propertyGridControl1.Rows["DlvyCarryfwdLimits"].Properties.Value = _freeCashAvail;
                    }
                }
                finally
                {
                    propertyGridControl1.EndUpdate();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Passing null empties the grid without touching the segment flags. A non-null object of
        /// another type makes Info null, so the next property read throws; the catch logs it and
        /// BestFit is skipped.
        /// </summary>
        private void SetDataObject(object Data)
        {
            try
            {
                // This can be reached from ListChanged raised off the UI thread, so it re-enters
                // on the control's thread before touching rows.
                if (this.propertyGridControl1.InvokeRequired)
                {
                    // Invoke waits for the UI thread to finish, so this call returns only after
                    // the grid has been updated.
                    this.propertyGridControl1.Invoke(new InvokeThreadSafeObject(SetDataObject), new object[] { Data });
                    return;
                }

                // The grid rebuilds its rows from the selected object. Row lookups by name below
                // depend on the object being assigned first.
                propertyGridControl1.SelectedObject = Data;
                if (Data != null)
                {
                    MarginStatementDetailInfo Info = Data as MarginStatementDetailInfo;
                    // The server flag is read first, then kept only when the additional stock
                    // margin is positive.
                    _showStockMarginDetails = Info.ShowStockMarginDetails;

                    // The drill-down icon appears only when there is a positive additional stock
                    // margin and the server flags details as "Y". Otherwise the flag is forced to
                    // "N" so a click on the row opens nothing.
                    if (Info.AdditioalStockMargins > 0)
                    {
                        // Icon 1 on the row marks it as a link; -1 removes the icon.
                        if (_showStockMarginDetails == "Y")
                            propertyGridControl1.Rows["AdditionalStockMargins"].Properties.ImageIndex = 1;
                        else
                            propertyGridControl1.Rows["AdditionalStockMargins"].Properties.ImageIndex = -1;
                    }
                    else
                    {
                        _showStockMarginDetails = "N";
                        propertyGridControl1.Rows["AdditionalStockMargins"].Properties.ImageIndex = -1;
                    }

                    // An empty segment list sets no flags and leaves _freeCashAvail at the
                    // previous statement's value.
                    for (int i = 0; i < Info.MarginStatementSegmentInfoList.Count; i++)
                    {
                        MarginStatementSegmentInfo MarginInfoList = Info.MarginStatementSegmentInfoList.ElementAt(i);
                        // This is overwritten on every pass, so the free-cash row shows the value
                        // from the last segment in the list. For example, segments with limits 100
                        // then 250 leave 250.
                        _freeCashAvail = MarginInfoList.DlvyCarryfwdLimits;
                        // The segment flags are only ever set to true here. They go back to false
                        // only in ResetData, so a later statement with fewer segments keeps
                        // earlier segments' rows visible until a reset.
                        if (MarginInfoList.Product == "5")
                            _isEQEnabled = true;
                        else if (MarginInfoList.Product == "9")
                            _isDbtEnabled = true;
                        else if (MarginInfoList.Product == "13")
                            _isEQDerivativesEnabled = true;
                        else if (MarginInfoList.Product == "2")
                            _isCommEnabled = true;
                        else if (MarginInfoList.Product == "4")
                            _isCurrencyEnabled = true;
                    }
                    // Rows are shown or hidden only after every segment has been scanned, because
                    // several segments feed the same parent rows.
                    ShowHideDataObjectRows();
                }
                // BestFit runs for null too, so clearing the grid also resizes it.
                propertyGridControl1.BestFit();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Only left clicks are handled. Each known row name maps either to a web-link topic raised
        /// through MarginLinksClicked or to a menu name passed on through CashLinkClicked.
        /// </summary>
        private void propertyGridControl1_MouseClick(object sender, MouseEventArgs e)
        {
            // Every link needs an investor ID. An empty or blank ID shows an error instead of
            // navigating.
            bool IsClientIDAvail = true;
            // A whitespace-only investor text counts as missing.
            if (statementHeader1.GetInvestorObject.Text.Trim() == string.Empty)
            {
                IsClientIDAvail = false;
            }

            if (e.Button == MouseButtons.Left)
            {
                // The hit test at the click point finds the row under the mouse, if there is one.
                VGridHitInfo hitInfo = propertyGridControl1.CalcHitInfo(new Point(e.X, e.Y));
                // A fresh item with no name is made for every click; a row branch must set its
                // name for the click to reach CashLinkClicked below.
                BarButtonItem item = new BarButtonItem();
                ItemClickEventArgs eItemClick = new ItemClickEventArgs(item, null);
                // Clicks on the expand button only toggle the row and never open a link.
                if (hitInfo.Row != null && hitInfo.HitInfoType != HitInfoTypeEnum.ExpandButton)
                {
                    // Row names are compared case-insensitively.
                    if (hitInfo.Row.Name.ToLower() == "AgainstCashReceivables".ToLower())
                    {
                        if (IsClientIDAvail)
                        {
                            // The group number is looked up in the cache by the group combo's
                            // text, and the row's own value is passed as the last argument.
                            if (MarginLinksClicked != null)
                                MarginLinksClicked("MRGSTMT_RECEIVABLES", statementHeader1.GetInvestorObject.Text, string.Empty, CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict[this.statementHeader1.GroupCombo.Text].MarginGroupNo, string.Empty, string.Empty, hitInfo.Row.Properties.Value);
                        }
                        else
                        {
                            // After the error box the click goes no further, because the item name
                            // stays empty.
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (hitInfo.Row.Name.ToLower() == "CashPayables".ToLower())
                    {
                        if (IsClientIDAvail)
                        {
                            if (MarginLinksClicked != null)
                                MarginLinksClicked("MRGSTMT_PAYABLES", statementHeader1.GetInvestorObject.Text, string.Empty, CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict[this.statementHeader1.GroupCombo.Text].MarginGroupNo, string.Empty, string.Empty, hitInfo.Row.Properties.Value);
                        }
                        else
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (hitInfo.Row.Name.ToLower() == "AdditionalStockMargins".ToLower())
                    {
                        if (IsClientIDAvail)
                        {
                            // Without the "Y" flag the click does nothing, and no message is
                            // shown.
                            if (_showStockMarginDetails == "Y")
                                if (MarginLinksClicked != null)
                                    MarginLinksClicked("MRGSTMT_ADDITIONALMARGIN", statementHeader1.GetInvestorObject.Text, string.Empty, CacheManager.CacheManager.ApplicationCache.MarginGroupInfoCacheDict[this.statementHeader1.GroupCombo.Text].MarginGroupNo, string.Empty, string.Empty, string.Empty);

                        }
                        else
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (hitInfo.Row.Name.ToLower() == "CreditagainsttodaysStockSale".ToLower())
                    {
                        // The credit against today's stock sale and the Equity row both open the
                        // equity margins panel.
                        if (IsClientIDAvail)
                            eItemClick.Item.Name = "MNU_EQUITYMARGINS";
                        else
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (hitInfo.Row.Name.ToLower() == "CurrencyDerivative".ToLower())
                    {
                        if (IsClientIDAvail)
                            eItemClick.Item.Name = "MNU_CURRENCYDERIVATIVEMARGINS";
                        else
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (hitInfo.Row.Name.ToLower() == "CommodityMarginHeld".ToLower())
                    {
                        if (IsClientIDAvail)
                            eItemClick.Item.Name = "MNU_COMMODITYDERIVATIVEMARGINS";
                        else
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (hitInfo.Row.Name.ToLower() == "Equity".ToLower())
                    {
                        if (IsClientIDAvail)
                            eItemClick.Item.Name = "MNU_EQUITYMARGINS";
                        else
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (hitInfo.Row.Name.ToLower() == "Debt".ToLower())
                    {
                        if (IsClientIDAvail)
                            eItemClick.Item.Name = "MNU_DEBTMARGINS";
                        else
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (hitInfo.Row.Name.ToLower() == "EquityDerivative".ToLower())
                    {
                        if (IsClientIDAvail)
                            eItemClick.Item.Name = "MNU_EQUITYDERIVATIVEMARGINS";
                        else
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (hitInfo.Row.Name.ToLower() == "CashLink".ToLower())
                    {
                        // The cash link row opens the cash withdrawal panel.
                        if (IsClientIDAvail)
                            eItemClick.Item.Name = "MNU_CASHWITHDRAWAL";
                        else
                        {
                            CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }

                    // Only rows that set a menu name go on to CashLinkClicked. The web-link rows
                    // were already handled through MarginLinksClicked.
                    if (IsClientIDAvail && !string.IsNullOrWhiteSpace(eItemClick.Item.Name))
                    {
                        // Product tells the equity margins page which book to load: "EQUITY" here,
                        // and "DEBT" for the debt row.
                        if (eItemClick.Item.Name.Equals("MNU_EQUITYMARGINS"))
                        {
                            AccQryReq.Product = "EQUITY";
                        }
                        else if (eItemClick.Item.Name.Equals("MNU_DEBTMARGINS"))
                        {
                            // Debt margins reuse the equity margins page, with the product in the
                            // request telling them apart.
                            eItemClick.Item.Name = "MNU_EQUITYMARGINS";
                            AccQryReq.Product = "DEBT";
                        }                        
                        // The request tag carries the client and group captured on the last
                        // refresh.
                        eItemClick.Item.Tag = AccQryReq;
                        
                        if (CashLinkClicked != null)
                            CashLinkClicked(sender, eItemClick);
                    }
                }
            }

        }
        #region "vGridControl1_CustomDrawRowValueCell"

        private void propertyGridControl1_CustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e)
        {
            try
            {
                // Null cells are drawn as the grid normally would.
                if (e.CellValue == null)
                    return;

                // Zero values are blanked only until a request has been sent, so an empty
                // statement shows no misleading zeros. Once _IsReqSent is true, a real zero from
                // the server is drawn as "0". Text that does not parse is treated as 0 and is
                // blanked too.
                if (!_IsReqSent)
                {
                    double Value = 0;
                    // For example, "0.00" parses to 0 and is blanked and "12.5" is drawn
                    // unchanged; "N/A" fails to parse, leaves Value at 0 and is blanked too.
                    double.TryParse(e.CellValue.ToString(), out Value);
                    if (Value == 0)
                    {
                        e.CellText = string.Empty;
                    }
                }
            }  
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #endregion

        #region IPersistentWidget

        /// <summary>
        /// Returns the request type, which is null when the parameterless constructor was used.
        /// </summary>
        public string WidgetClassName
        {
            get { return (m_sRequestType); }
        }

        /// <summary>
        /// No symbol is tied to this widget.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get { return (string.Empty); }
        }

        #region IPersistentWidget Members

        /// <summary>
        /// Empty: this control restores no grid layout through the widget interface.
        /// </summary>
        public void RestoreIDefaultGridLayout()
        {
        }

        /// <summary>
        /// Empty: nothing is saved.
        /// </summary>
        public void SaveIGridLayout()
        {
        }

        public bool ShowGridLayoutContextMenu
        {
            get
            {
                // The margin summary offers no grid layout menu. Other request types do.
                if (m_sRequestType == "MNU_MARGINSUMMARY")
                {
                    // Returning false hides the grid layout context menu for the margin summary.
                    return false;
                }
                return true;
            }
        }
        #endregion

        #region IWidgetState Members
        /// <summary>
        /// Returns the control to its empty state before a new client's data: flags and free cash
        /// cleared, limits list emptied, and an empty statement installed.
        /// </summary>
        public void ResetData()
        {
            // _IsReqSent is reset first so the empty object set below draws blank cells rather
            // than zeros.
            _IsReqSent = false;
            // Cleared together so that the next ShowHideDataObjectRows hides the previous client's
            // segment rows.
            _isEQEnabled = false;
            _isDbtEnabled = false;
            _isEQDerivativesEnabled = false;
            _isCurrencyEnabled = false;
            _isCommEnabled = false;
            _freeCashAvail = 0;
            // The same list instance is cleared and rebound, not replaced, because the refresh
            // request carries this list as its ParamObject.
            _marginStmtLimits.Clear();
            grdMargins.DataSource = _marginStmtLimits;

            // The grid is cleared first, then given an empty detail object. The row tree stays in
            // place, with all values zero and therefore blanked.
            SetDataObject(null);
            SetDataObject(new MarginStatementDetailInfo());

            #region
            // The rest applies only to the margin summary.
            if (m_sRequestType == "MNU_MARGINSUMMARY")
            {
                var DockControl = CacheManager.CacheManager.FindControlParent(this, typeof(DockPanel));
                if (DockControl != null)
                {
                    // The dock panel title drops the client and group added on refresh.
                    DockControl.Text = "Margin Statement";
                }
                // In limit mode the margins group is collapsed. If settings prefer limits but the
                // margins panel is open, toggle back.
                if (!CacheManager.CacheManager.ApplicationSettings.ShowMargin && grpMarginLimtsLay.Expanded)
                {
                    // Unlike InitializeControl, which corrects a mismatch in either direction,
                    // this only corrects the case where limits are preferred but the margins group
                    // is open.
                    PerformShowMarginClick();
                }
            }

            #endregion
        }

        /// <summary>
        /// Investors refresh automatically on open. Then the mode is toggled once if the current
        /// mode does not match the ShowMargin setting.
        /// </summary>
        public void InitializeControl()
        {
            CacheManager.CacheManager.ProcessRetainInvesterCode(statementHeader1.GetInvestorObject);
            if (m_sRequestType == "MNU_MARGINSUMMARY")
            {
                // Investors get an immediate refresh when the panel opens.
                if (CacheManager.CacheManager.IsInvestor)
                {
                    PerformRefreshClick();
                }
                if (CacheManager.CacheManager.ApplicationSettings.ShowMargin)
                {
                    if (statementHeader1.StatementMode == "Show Limit")
                    {
                        PerformShowMarginClick(); 
                    }
                }
                else
                {
                    if (statementHeader1.StatementMode == "Show Margin")
                    {
                        PerformShowMarginClick();
                    }
                }
            }
        }

        /// <summary>
        /// Loading an internal layout does nothing for this control, with or without extra values.
        /// </summary>
        public void LoadInternalLayout(string FileName)
        {

        }

        /// <summary>
        /// Saves nothing and returns an empty string.
        /// </summary>
        public string SaveInternalLayout()
        {
            return string.Empty;
        }
        /// <summary>
        /// Extra values are accepted and ignored.
        /// </summary>
        public void LoadInternalLayout(string FileName, params object[] Values)
        {

        }

        /// <summary>
        /// Extra values are ignored; the result is always an empty string.
        /// </summary>
        public string SaveInternalLayout(params object[] Values)
        {
            return string.Empty;
        }
        /// <summary>
        /// Stored and returned only; nothing in this control reads it.
        /// </summary>
        public string UIMode
        {
            get { return (_uiMode); }
            set { _uiMode = value; }
        }

        /// <summary>
        /// Stored and returned only, like UIMode.
        /// </summary>
        public string SyncLink
        {
            get { return (_syncLink); }
            set { _syncLink = value; }
        }
        #endregion

      
        #endregion

        #endregion
    }
}
