/*
 * Shows one investor mapping record in a property grid beneath a statement header. The constructor
 * stores the caller's binding list and hooks the header's refresh click and the list's ListChanged
 * event. A refresh clears the grid, then raises ProcessCompleted with a UIManagerTransactions that
 * carries the header's query request, that same binding list, the request type and a new unique
 * ID. When the list later changes, its first item becomes the grid's selected object, set on the
 * UI thread. Grid layout and read-only settings are loaded from XML files under the startup folder
 * when those files exist.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory.Accounting;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    public class InvestorMappingDetails : XtraUserControl
    {

        #region > Event Delegates <

        /// <summary>
        /// Results reach the grid only when a subscriber adds to or changes the list it gets in
        /// DataBinding, because that list is the one whose ListChanged event this control handles.
        /// </summary>
        public event ProgressChangedEventHandler ProcessCompleted;
        /// <summary>
        /// InitializeComponent never assigns components, so the null check lets the dispose step
        /// skip it; base.Dispose still disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Stacks the header above the property grid. The header item's height is held at 71 by its
        /// min and max sizes with Custom constraints, and a max width of 0 leaves its width free.
        /// The grid item takes the rest: 200 - 71 = 129. BeginInit/EndInit and Suspend/ResumeLayout
        /// batch the setup so layout runs once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.propGrid = new FenbeNor.BaseControls.Controls.TxPropertyGridControl();
            this.StatementHeader = new FenbeNor.BaseUI.Common.StatementHeader();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.propGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.propGrid);
            this.txLayoutControl1.Controls.Add(this.StatementHeader);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(420, 200);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // propGrid
            // 
            this.propGrid.Location = new System.Drawing.Point(2, 73);
            this.propGrid.Name = "propGrid";
            this.propGrid.Size = new System.Drawing.Size(416, 125);
            this.propGrid.TabIndex = 2;
            this.propGrid.TabStop = false;
            // 
            // StatementHeader
            // 
            this.StatementHeader.ClientID = "";
            this.StatementHeader.GroupID = "";
            this.StatementHeader.Location = new System.Drawing.Point(2, 2);
            this.StatementHeader.MarginGroupNo = 0;
            this.StatementHeader.Name = "StatementHeader";
            this.StatementHeader.RequestBookType = FenbeNor.ObjectFactory.BookType.Nothing;
            this.StatementHeader.RequestObject = null;
            this.StatementHeader.RequestObjectType = FenbeNor.ObjectFactory.BookType.Nothing;
            this.StatementHeader.Size = new System.Drawing.Size(416, 67);
            this.StatementHeader.StatementMode = "Show Margin";
            this.StatementHeader.TabIndex = 1;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(420, 200);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.StatementHeader;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 71);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 71);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(420, 71);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.propGrid;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(420, 129);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // InvestorMappingDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "InvestorMappingDetails";
            this.Size = new System.Drawing.Size(420, 200);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.propGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The same instance is handed to UIManagerTransactions on each refresh. It stays null
        /// unless the constructor's menu-item branch assigns it.
        /// </summary>
        BindingList< BaseObject> m_DataBind = null;
        #region **GV **

        BaseObject m_RequestObj = null;
        /// <summary>
        /// Holds the clicked menu item's name and is sent as RequestType with every refresh
        /// request.
        /// </summary>
        string m_sRequestType;

        #region > Encapsulation <

        /// <summary>
        /// A new value changes only the requests sent on later refreshes, not any request already
        /// raised.
        /// </summary>
        public string RequestType
        {
            get { return m_sRequestType; }
            set
            {
                this.m_sRequestType = value;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Only builds the controls. No list or refresh handler is attached, so a refresh does
        /// nothing and ListChanged never fills the grid.
        /// </summary>
        public InvestorMappingDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Class Constructor.
        /// </summary>
        public InvestorMappingDetails(BindingList<BaseObject> DataSource, BaseObject RequestObject, DevExpress.XtraBars.ItemClickEventArgs e)
            : this()
        {
            // Errors during construction are logged and swallowed, so the control is still created
            // even if setup fails.
            try
            {
                m_sRequestType = e.Item.Name;
                  // Runs before the handlers are attached, so the grid's saved layout is in place
                  // before any data can arrive.
                  InitItems();
                // Detach before attaching so the refresh handler runs only once per click, even if
                // this code runs again.
                this.StatementHeader.OnRefreshClicked -= new ButtonClick(StatementHeader_OnRefreshClicked);
                this.StatementHeader.OnRefreshClicked += new ButtonClick(StatementHeader_OnRefreshClicked);

                // Only this menu item keeps the caller's list and request. The request type sent
                // on refresh is taken from the item name in every case.
                if( e.Item.Name == "MNU_INVESTORMAPPINGDETAILS")
                {
                    m_RequestObj = RequestObject;
                    m_DataBind = DataSource;
                      
                    // Starts the grid empty until the first ListChanged.
                    propGrid.SelectedObject =  null;
               
                            this.StatementHeader.RequestObjectType = BookType.GetInvestorMappingDetails;
                        this.StatementHeader.GetInvestorObject.AllowNewInvestor = false;
                }
               

                // The grid is filled from this list's ListChanged event, not directly, so the
                // caller must fill or change the same list instance it passed in.
                m_DataBind.ListChanged -= new ListChangedEventHandler(m_DataBind_ListChanged);
                m_DataBind.ListChanged += new ListChangedEventHandler(m_DataBind_ListChanged);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Load Items + Settings.
        /// </summary>
        private void InitItems()
        {
            try
            {
                // The designer sets StatementMode to "Show Margin", but the margin button is
                // hidden here for this view.
                this.StatementHeader.ShowMarginButton(false);

                // Without the language resources file, the saved grid layout is not restored, and
                // the grid keeps its default sort and editable state.
                if (!System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\CFG\\Language\\English.Resources"))
                {
                    return;
                }
               

                if(System.IO.File.Exists(System.Windows.Forms.Application.StartupPath + "\\CFG\\Layout\\\\Grid_InvestorMappingDetails.xml"))
                {
                    propGrid.RestoreLayoutFromXml(System.Windows.Forms.Application.StartupPath + "\\CFG\\Layout\\\\Grid_InvestorMappingDetails.xml");
                    // These are set after restoring so the restored layout file cannot override
                    // sorting or read-only mode.
                    propGrid.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
                    propGrid.OptionsBehavior.Editable = false;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Returns the header's result unchanged.
        /// </summary>
        public bool InvokeAutoRefresh()
        {
            return this.StatementHeader.AutoRefresh();
        }

        private void StatementHeader_RefreshButtonClicked(object sender, EventArgs e)
        {
            if (StatementHeader.GetInvestorObject.EditValue == null)
            {
                SetDataObject(null);
            }
        }

        #region > Encapsulation <

        /// <summary>
        /// Setting this only replaces the field; the control already added to Controls stays the
        /// one on screen.
        /// </summary>
        public TxLayoutControl Layoutcontrol
        {
            get { return this.txLayoutControl1; }
            set
            {
                this.txLayoutControl1 = value;
            }
        }

        /// <summary>
        /// Unlike InitItems, this has no try/catch, so any exception from the restore reaches the
        /// caller.
        /// </summary>
        public void StatementHeaderSettings(String FileName)
        {
            this.StatementHeader.LayoutControl.RestoreLayoutFromXml(FileName);
        }
        #endregion
        /// <summary>
        /// Only the first record is shown. An empty list leaves the grid as it is, which is cleared
        /// after a refresh.
        /// </summary>
        private void m_DataBind_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                if (m_DataBind.Count > 0)
                {
                    object Data = m_DataBind[0];
                    SetDataObject(Data);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }


        private void SetDataObject(Object Data)
        {
            try
            {
                // ListChanged can be raised from the thread that fills the list. Invoke moves the
                // grid update onto the UI thread.
                if (this.InvokeRequired)
                {
                    // Invoke is synchronous: the thread that raised ListChanged waits until the
                    // grid shows the record.
                    this.Invoke(new MethodInvoker(delegate
                    {
                        propGrid.SelectedObject = Data;
                    }));
                }
                else
                {
                    propGrid.SelectedObject = Data;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        void StatementHeader_OnRefreshClicked(object sender, EventArgs e)
        {
            try
            {
                // Clear the grid first so the previous investor's record is not shown while the
                // new request is pending.
                SetDataObject(null);
                // With no subscriber, no request is sent and the grid stays empty.
                if (ProcessCompleted != null)
                {
                    // A new transaction object is built for each click, and GetUniqueNumber gives
                    // each request its own ID.
                    UIManagerTransactions oUIManager = new UIManagerTransactions();
                    // The header passes its query request as the sender. A sender of any other
                    // type throws here, and the error is only logged.
                    oUIManager.RequestObject = (AccoutingQueryRequest)sender;
                    // Passing the control's own list rather than a copy is what lets the response
                    // fill the grid through ListChanged.
                    oUIManager.DataBinding = m_DataBind;
                    oUIManager.RequestType = m_sRequestType;
                    oUIManager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                    // The caller receives the UIManagerTransactions as the sender.
                    // ProgressPercentage carries the request book type as an int, not a
                    // percentage.
                    ProcessCompleted(oUIManager, new ProgressChangedEventArgs((int)StatementHeader.RequestObjectType, new object()));
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private StatementHeader StatementHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// It is made read-only and unsorted only when the saved layout file exists.
        /// </summary>
        private BaseControls.Controls.TxPropertyGridControl propGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Stays null because InitializeComponent creates no components container.
        /// </summary>
        private IContainer components;
    }
}
