/*
 * Provides a header control with an investor combo, a name label below it and a refresh button.
 * Picking an investor fills the label and ClientID. A refresh (button click, PerformRefreshClick,
 * SetHeaderValues or AutoRefresh) checks the combo text and the shared static
 * CacheManager.SuccessDownload flag, clears the flag and raises OnRefreshClicked. Handlers on two
 * static CacheManager events run alongside: a "USERNAMP" server reply can fill the name label, and
 * a cache rebind reloads the list while the control is hidden. The constructor attaches these
 * handlers and Dispose removes them.
 */
#region Using namespaces
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.BaseControls;
using FenbeNor.CacheManager;
using FenbeNor.DataLayer;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using System.ComponentModel;
using System.Drawing;
using FenbeNor.UIFocusHelper;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
#endregion


namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Host screens subscribe to OnRefreshClicked to load data for the investor in the combo, and
    /// read ClientID for the selected investor's UserCode.
    /// </summary>
    public class StatementsHeader : DevExpress.XtraEditors.XtraUserControl
    {
        #region Variables

        /// <summary>
        /// Raised only by cmdRefresh_Click, after the investor text passes its checks and
        /// SuccessDownload was true; every refresh path in this control ends there.
        /// </summary>
        public event ButtonClick OnRefreshClicked;
        /// <summary>
        /// Raised only from cmbInvestor_EditValueChanged when the new value has no selected item;
        /// the refresh button itself never raises it.
        /// </summary>
        public event ButtonClick RefreshButtonClicked;
        /// <summary>
        /// Holds the selected investor's UserCode; it is reset to empty on every value change and
        /// stays empty when no item is selected.
        /// </summary>
        private string _ClientID = string.Empty;
        public FenbeNor.ObjectFactory.BookType RequestObjectType
        {
            get
            {
                return m_BookType;
            }
            set
            {
                m_BookType = value;
            }
        }
        public FenbeNor.ObjectFactory.BaseObject RequestObject
        {
            get
            {
                return m_RequestObject;
            }
            set
            {
                m_RequestObject = value;
            }
        }

        /// <summary>
        /// Written by the edit-value handler and by the refresh click, so a value set from outside
        /// is replaced on the next value change or refresh.
        /// </summary>
        public string ClientID
        {
            get
            {
                return _ClientID;
            }
            set
            {
                _ClientID = value;
            }
        }
        private FenbeNor.ObjectFactory.BookType m_BookType;
        private FenbeNor.ObjectFactory.BaseObject m_RequestObject;

        #endregion
        #region ProtectedMethods
        protected override void Dispose(bool disposing)
        {
            // Unsubscribes from the static cache events, so the static CacheManager no longer
            // holds a reference to this control after disposal.
            CacheManager.CacheManager.ServerDataRecived -= new FenbeNor.ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            CacheManager.CacheManager.BindInvestorCache -= new FenbeNor.ObjectFactory.BindInvestorCache(CacheManager_BindInvestorCache);
            // These steps run whether or not disposing is true; only the designer container is
            // guarded by the flag.
            CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
                }
                
            base.Dispose(disposing);
        }
        #endregion
        #region Component Designer generated code

        /// <summary>
        /// Builds a 272x48 layout: the captioned investor combo (238x27) sits beside a fixed 30x27
        /// refresh button on the first row, and below it a 60-pixel spacer precedes the 208-pixel
        /// name label.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.InvestorName = new DevExpress.XtraLayout.EmptySpaceItem();
            this.txLayCont_StatementHeader = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdRefresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layInvestor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInvestorName = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.InvestorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayCont_StatementHeader)).BeginInit();
            this.txLayCont_StatementHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInvestorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // InvestorName
            // 
            this.InvestorName.AllowHotTrack = false;
            this.InvestorName.CustomizationFormText = "emptySpaceItem1";
            this.InvestorName.Location = new System.Drawing.Point(0, 27);
            this.InvestorName.Name = "emptySpaceItem1";
            this.InvestorName.Size = new System.Drawing.Size(268, 11);
            this.InvestorName.Text = "emptySpaceItem1";
            this.InvestorName.TextSize = new System.Drawing.Size(0, 0);
            // 
            // txLayCont_StatementHeader
            // 
            this.txLayCont_StatementHeader.AllowCustomizationMenu = false;
            this.txLayCont_StatementHeader.Controls.Add(this.lblInvestorName);
            this.txLayCont_StatementHeader.Controls.Add(this.cmdRefresh);
            this.txLayCont_StatementHeader.Controls.Add(this.cmbInvestor);
            this.txLayCont_StatementHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayCont_StatementHeader.Location = new System.Drawing.Point(0, 0);
            this.txLayCont_StatementHeader.Name = "txLayCont_StatementHeader";
            this.txLayCont_StatementHeader.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(419, 171, 250, 350);
            this.txLayCont_StatementHeader.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayCont_StatementHeader.OptionsView.HighlightFocusedItem = true;
            this.txLayCont_StatementHeader.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayCont_StatementHeader.Root = this.layoutControlGroup1;
            this.txLayCont_StatementHeader.Size = new System.Drawing.Size(272, 48);
            this.txLayCont_StatementHeader.TabIndex = 0;
            this.txLayCont_StatementHeader.Text = "txLayoutControl1";
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.Location = new System.Drawing.Point(64, 31);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(204, 13);
            this.lblInvestorName.StyleController = this.txLayCont_StatementHeader;
            this.lblInvestorName.TabIndex = 1;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Image = ((System.Drawing.Image)(FenbeNor.BaseUI.Properties.Resources.arrow_circle_double_135));
            this.cmdRefresh.Location = new System.Drawing.Point(242, 4);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(26, 23);
            this.cmdRefresh.StyleController = this.txLayCont_StatementHeader;
            this.cmdRefresh.TabIndex = 1;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(94, 4);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Size = new System.Drawing.Size(144, 20);
            this.cmbInvestor.StyleController = this.txLayCont_StatementHeader;
            this.cmbInvestor.TabIndex = 0;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layInvestor,
            this.layoutControlItem1,
            this.lciInvestorName,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(272, 48);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layInvestor
            // 
            this.layInvestor.Control = this.cmbInvestor;
            this.layInvestor.CustomizationFormText = "layoutControlItem1";
            this.layInvestor.Location = new System.Drawing.Point(0, 0);
            this.layInvestor.Name = "layInvestor";
            this.layInvestor.Size = new System.Drawing.Size(238, 27);
            this.layInvestor.Text = "Investor ID";
            this.layInvestor.TextLocation = DevExpress.Utils.Locations.Left;
            this.layInvestor.TextSize = new System.Drawing.Size(86, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmdRefresh;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(238, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(30, 27);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(30, 27);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(30, 27);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciInvestorName
            // 
            this.lciInvestorName.Control = this.lblInvestorName;
            this.lciInvestorName.CustomizationFormText = "lciInvestorName";
            this.lciInvestorName.Location = new System.Drawing.Point(60, 27);
            this.lciInvestorName.Name = "lciInvestorName";
            this.lciInvestorName.Size = new System.Drawing.Size(208, 17);
            this.lciInvestorName.Text = "lciInvestorName";
            this.lciInvestorName.TextSize = new System.Drawing.Size(0, 0);
            this.lciInvestorName.TextToControlDistance = 0;
            this.lciInvestorName.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 27);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(60, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(60, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(60, 17);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // StatementsHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayCont_StatementHeader);
            this.Name = "StatementsHeader";
            this.Size = new System.Drawing.Size(272, 48);
            ((System.ComponentModel.ISupportInitialize)(this.InvestorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayCont_StatementHeader)).EndInit();
            this.txLayCont_StatementHeader.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInvestorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayCont_StatementHeader;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        /// <summary>
        /// The combo whose Text and SelectedItem drive every handler here; hosts reach it through
        /// GetInvestorObject.
        /// </summary>
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestor;
        private DevExpress.XtraLayout.LayoutControlItem layInvestor;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem InvestorName;
        /// <summary>
        /// Shows the investor's name, filled either by the edit-value handler or by
        /// CacheManager.SetInvestorName after a matching server reply.
        /// </summary>
        private FenbeNor.BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.LayoutControlItem lciInvestorName;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        #endregion

        #region Methods

        /// <summary>
        /// Goes through the button's click, so the same text checks and SuccessDownload gate apply
        /// as for a user click.
        /// </summary>
        public void PerformRefreshClick()
        {
            cmdRefresh.PerformClick();
        }
        #endregion
        #region Publlic Methods
        /// <summary>
        /// Returns the inner combo itself, so callers can change its value directly; such changes
        /// still raise this control's edit-value handlers.
        /// </summary>
        public InvestorCombo GetInvestorObject
        {
            get
            {
                return cmbInvestor;
            }
        }
        #endregion
        #region Events

        private void Investor_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            // Clears the name as soon as the text is empty, without waiting for the value to
            // change.
            if (string.IsNullOrEmpty(cmbInvestor.Text))
            {
                lblInvestorName.Text = string.Empty;
            }
        }
        #endregion
        #region Constructor
        public StatementsHeader()
        {            
            InitializeComponent();
            // Events and cache binding are skipped in the designer. Each -= before += keeps a
            // handler from being attached twice.
            if (!DesignMode)
            {
                cmbInvestor.EditValueChanging -= new DevExpress.XtraEditors.Controls.ChangingEventHandler(Investor_EditValueChanging);
                cmbInvestor.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(Investor_EditValueChanging);
                cmbInvestor.EditValueChanged += new EventHandler(cmbInvestor_EditValueChanged);
                CacheManager.CacheManager.BindInvestorCache -= new FenbeNor.ObjectFactory.BindInvestorCache(CacheManager_BindInvestorCache);
                CacheManager.CacheManager.BindInvestorCache += new FenbeNor.ObjectFactory.BindInvestorCache(CacheManager_BindInvestorCache);
                ProcessResources ();
                // The designer leaves AllowNewInvestor false and EnableAutoFocus true; at run time
                // they are switched to true and false.
                cmbInvestor.AllowNewInvestor = true;
                // Loads the investor list; CacheManager_BindInvestorCache calls this again when
                // the cache is rebound while the control is hidden.
                cmbInvestor.BindControl();
                // Sets cmdRefresh as the combo's ActionObject.
                cmbInvestor.ActionObject = cmdRefresh; 
                cmbInvestor.EnableAutoFocus = false;
                CacheManager.CacheManager.GridImageResource.GetImage("star_yellow");
                cmdRefresh.ShowToolTips = true;
                cmdRefresh.ToolTip = "Refresh";
                CacheManager.CacheManager.ServerDataRecived -= new FenbeNor.ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
                CacheManager.CacheManager.ServerDataRecived += new FenbeNor.ObjectFactory.ServerDataRecivedCompleted(CacheManager_ServerDataRecived);
            }
            
        }
        #endregion

        /// <summary>
        /// Receives every message raised on the shared static ServerDataRecived event, for every
        /// instance of this control, so the Topic and text checks are what keep one header from
        /// taking a reply meant for another.
        /// </summary>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {

                // Only "USERNAMP" topics with data are handled; the name is applied only if the
                // reply matches the current text by UserCode or UserID, so a late reply for an
                // earlier investor is dropped.
                if (Topic != null && Topic == "USERNAMP" && Data != null)
                {
                    EQInvesterDetails requesteqInvesterDetails = Data as EQInvesterDetails;
                    // If Data is not an EQInvesterDetails, the as-cast gives null and the
                    // exception is caught and logged.
                    if (cmbInvestor.Text == requesteqInvesterDetails.UserCode || cmbInvestor.Text == requesteqInvesterDetails.UserID)
                    {
                        // Example: with cmbInvestor.Text "A1", a reply whose UserCode or UserID is
                        // "A1" fills the label, while a reply for "B2" is ignored.
                        CacheManager.CacheManager.SetInvestorName(cmbInvestor, lblInvestorName, Data as EQInvesterDetails);
                    }

                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        #region Private Methods
        /// <summary>
        /// Clears the name, tooltip and client ID first, so no text from the previous investor
        /// stays behind when the new value has no match.
        /// </summary>
        private void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {

            lblInvestorName.Text = string.Empty;
            lblInvestorName.ToolTip = null;
            _ClientID = string.Empty;
            if (cmbInvestor.SelectedItem != null)
            {
                // A null display text skips the length check and is assigned to the label as is.
                string DisPlayText = CacheManager.CacheManager.GetDisplayValue(cmbInvestor.SelectedItem);
                // Names longer than 50 characters are cut to 50 plus "...", and the full name goes
                // in the tooltip. For example, a 60-character name shows its first 50 characters
                // followed by "...".
                if (DisPlayText != null && DisPlayText.Length > 50)
                {
                    lblInvestorName.ToolTip = DisPlayText;
                    lblInvestorName.Text = string.Format("{0}...", DisPlayText.Substring(0, 50));

                }
                else
                {
                    lblInvestorName.Text = DisPlayText;
                }
                // Read only inside this branch, so ClientID stays empty when the value has no
                // selected item.
                _ClientID = cmbInvestor.SelectedItem.UserCode;
            }
            
            // If the value no longer maps to an item, the host is told through
            // RefreshButtonClicked, not OnRefreshClicked.
            if (cmbInvestor.SelectedItem == null && RefreshButtonClicked !=null)
            {
                RefreshButtonClicked(sender, e);
            }
        }

        /// <summary>
        /// Handles the static BindInvestorCache event; failures are logged here, so one header's
        /// error does not reach the code that raised the shared event.
        /// </summary>
        private void CacheManager_BindInvestorCache()
        {
            try
            {
                // The list is rebound only while the control is hidden.
                if (!this.Visible)
                {
                    cmbInvestor.BindControl();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Refresh handler. Runs only while CacheManager.SuccessDownload is true, and clears that
        /// flag before raising OnRefreshClicked, so a second click is ignored until the flag is set
        /// true again.
        /// </summary>
        private void cmdRefresh_Click(object sender, EventArgs e)
        {

            try
            {
                // SuccessDownload is static and shared by all instances; while it is false a click
                // does nothing and shows no message.
                if (FenbeNor.CacheManager.CacheManager.SuccessDownload)
                {
                    // An empty ID, a blank ID or the office code counts as no investor; the user
                    // is warned and nothing is raised.
                    if (cmbInvestor.Text != null && cmbInvestor.Text.Trim() != "" && cmbInvestor.Text.Trim() != CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                    {

                       
                        // SelectedItem can be null when the typed text matches no item; any
                        // exception that follows is caught and logged below, and the event is not
                        // raised.
                        ClientID = cmbInvestor.SelectedItem.UserCode;
                    }
                    else
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(
                            this,
                            "Please Enter the Investor ID",
                            "Investor ID",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
                        // The method returns before the flag is touched, so SuccessDownload stays
                        // true and the next click is processed normally.
                        cmbInvestor.Focus();
                        return;
                    }
                    // The flag is cleared before the event is raised, so a handler that throws
                    // still leaves it false.
                    FenbeNor.CacheManager.CacheManager.SuccessDownload = false;
                    if (OnRefreshClicked != null)
                        OnRefreshClicked(sender, e);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        #endregion

        /// <summary>
        /// GroupValue is not used. Setting EditValue raises EditValueChanged before the refresh
        /// click runs.
        /// </summary>
        public void SetHeaderValues(object InvestorValue, object GroupValue)
        {
            this.cmbInvestor.EditValue = InvestorValue;
            // The click runs after the new value is set, so cmdRefresh_Click sees the updated Text
            // and SelectedItem.
            this.cmdRefresh.PerformClick();
        }
        /// <summary>
        /// If a localized "INVESTOR" label exists, it replaces the layout caption; any failure
        /// leaves the caption unchanged.
        /// </summary>
        private void ProcessResources()
        {
            try
            {
                string ResourceString = null;

                if (CacheManager.CacheManager.LanguageResource != null)
                {
                    ResourceString = CacheManager.CacheManager.LanguageResource.GetString("INVESTOR");
                    if (ResourceString != null)
                        this.layInvestor.Text = ResourceString;
                }
            }
            catch { }


        }

        /// <summary>
        /// Same checks as the refresh button, but gives no message. Returns true when the refresh
        /// handler was called, even if that handler skipped the refresh because SuccessDownload was
        /// false. If the combo Text is null, Trim throws, and the method logs the error and returns
        /// false.
        /// </summary>
        public bool AutoRefresh()
        {
            // Stays false when the trimmed text is empty or equals the office code; in those cases
            // nothing is raised and no message is shown.
            bool isRefreshed = false;
            try
            {

                // Unlike the button click, an empty or office-code value returns quietly, without
                // the message box or a focus change.
                bool isValidInvestor = !string.IsNullOrEmpty(this.cmbInvestor.Text.Trim());
                if (isValidInvestor && this.cmbInvestor.Text.Trim() != CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                {
                    // cmdRefresh_Click catches and logs its own exceptions, so they never reach
                    // this catch and isRefreshed is still set true.
                    cmdRefresh_Click(cmdRefresh, EventArgs.Empty);
                    isRefreshed = true;
                }
            }
            catch (Exception ex)
            {

                Log4FenbeNor.LogError(ex.ToString());
            }
            return isRefreshed;
        }
    }
}
