/*
 * Builds and tears down the main ribbon window of the trading workstation. InitializeComponent
 * lays out the ribbon, its status bar, two ticker strips docked at the top and a tabbed document
 * manager that hosts the open screens. Dispose runs shutdown: if a user is logged in, it asks for
 * confirmation unless a cancel flag is already set, saves the workspace once, releases components,
 * notifies _processCompleted subscribers and exits the application. ShowUserRegistrationUI opens a
 * small registration dialog owned by the cached UI manager form, marshalling to that form's thread
 * when needed.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using DevExpress.XtraBars.Ribbon;
using FenbeNor.BaseControls.Controls;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using DevExpress.Data;
using System.Drawing.Printing;
using DevExpress.XtraEditors.ViewInfo;
using System.Data.OleDb;
using System.Resources;
using DevExpress.XtraGrid.Columns;
using FenbeNor.BaseUI.DALVEVIK.Common;
using FenbeNor.BaseUI.DALVEVIK.Market;
using FenbeNor.BaseUI.Common;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.CacheManager;
using FenbeNor.VersionControler;
using FenbeNor.Utilities;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraEditors.Controls;
using FenbeNor.DataLayer;
using DevExpress.XtraEditors.Repository;


namespace FenbeNor.BaseUIManager
{
    public partial class ApplicationStartupForm : DevExpress.XtraBars.Ribbon.RibbonForm, IMessageFilter, IUIManager
    {
        

        #region " Variables "

        #region Global Variables

        private static readonly object _idleTimeLocker = new object();

        /// <summary>
        /// Set while Dispose runs.
        /// </summary>
        private bool _isInDispose;

        #endregion

        #endregion
        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Mono's Application.Exit (below) closes the open forms again, this one too, which
            // comes back here; only the first pass does the work.
            if (_isInDispose)
            {
                return;
            }
            // The flag is set before any work, so a nested call made while shutdown is still
            // running returns at once.
            _isInDispose = true;
            try
            {
               
                if (FenbeNor.CacheManager.CacheManager.LoggedInUser != null)
                {
                    System.Windows.Forms.DialogResult DResult = DialogResult.Yes;
                    // If either cancel flag is already set, DResult keeps its Yes value and
                    // shutdown goes ahead without a prompt.
                    if (!blCXLButtonPressed && !FenbeNor.CacheManager.CacheManager.blCXLButtonPressed)
                    {
                        DResult = DevExpress.XtraEditors.XtraMessageBox.Show(this, "Do you want to quit the application?", "Quit", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    }
                    if (DResult == System.Windows.Forms.DialogResult.Yes)
                    {
                        #region Stop Threads

                        // This marks the quit as confirmed, so a later pass through Dispose skips
                        // the prompt after the finally block has cleared _isInDispose.
                        this.blCXLButtonPressed = true;
                                               
                        // After this call the form's IMessageFilter no longer sees application
                        // messages during shutdown.
                        Application.RemoveMessageFilter(this);
                        #endregion

                        //If Logon form is opened -> Workspace cannot be saved
                        if (ObjLogon != null)
                        {
                            // With a logon form present, the workspace is saved only while that
                            // form is hidden. IsWorkspaceSaved limits saving to once per form.
                            if (this.ObjLogon.Visible == false && this.IsWorkspaceSaved == false )
                            {
                                SaveWorkspace();
                                this.IsWorkspaceSaved = true;
                            }
                        }
                        else if (this.IsWorkspaceSaved == false)
                        {
                            SaveWorkspace();
                            this.IsWorkspaceSaved = true;
                        }

                        // Components, including _idleTimer, are released only when disposing is
                        // true and the container exists.
                        if (disposing && (components != null))
                        {
                            if (_idleTimer != null)
                            {   _idleTimer.Dispose(); }

                            components.Dispose();
                        }
                        // base.Dispose is reached only on the confirmed path.
                        base.Dispose(disposing);

                        // Subscribers to _processCompleted receive a fresh BaseObject tagged "Dispose" after the
                        // form itself has been released, and before the application exits.
                        if (_processCompleted != null)
                        {
                            _processCompleted(new BaseObject(), "Dispose");
                        }

                        Application.Exit();
                    }
                    else
                    {
                        // Answering No leaves the form undisposed and the application running. The
                        // parameter change affects only this call.
                        disposing = false;
                    }
                }
                else
                {
                    // With no logged-in user, the application exits without a prompt and without
                    // saving the workspace.
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                // Any exception during shutdown is logged and swallowed, so the caller sees
                // Dispose return normally.
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // The guard is cleared on every exit path, so a later Dispose, for example after
                // answering No, runs in full.
                _isInDispose = false;
            }
        }

        #endregion

        #region Show User registration UI

        /// <summary>
        /// Displays the user registration screen
        /// </summary>
        private void ShowUserRegistrationUI(bool IsAllowed = false)
        {
            try
            {
                // IsAllowed defaults to false, so a call without arguments only writes the log
                // entry below.
                if (IsAllowed)
                {
                    UserIDRegistration userCntrl = new UserIDRegistration();
                    // Removing the handler before adding it keeps UI_OperationCompleted attached
                    // exactly once.
                    userCntrl.OperationCompleted -= UI_OperationCompleted;
                    userCntrl.OperationCompleted += UI_OperationCompleted;
                    TxForm objForm = new TxForm();

                    objForm.Controls.Add(userCntrl);
                    userCntrl.Dock = DockStyle.Fill;
                    // KeyPreview lets ObjForm_KeyUp see key releases before the docked
                    // registration control handles them.
                    objForm.KeyPreview = true;
                    objForm.KeyUp += new KeyEventHandler(ObjForm_KeyUp);
                    objForm.Size = new Size(375, 190);
                    objForm.FormBorderStyle = FormBorderStyle.FixedSingle;
                    objForm.MinimizeBox = false;
                    objForm.MaximizeBox = false;
                    objForm.StartPosition = FormStartPosition.CenterScreen;
                    objForm.ShowInTaskbar = false;
                    objForm.Text = "Quick User Registration";

                    // The dialog is shown with the cached UI manager form as its owner, so Show
                    // runs on that form's thread through Invoke when the caller is on another
                    // thread.
                    if (FenbeNor.CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                    {
                        FenbeNor.CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)delegate
                        {
                            objForm.Show(FenbeNor.CacheManager.CacheManager.UIManagerForm);
                        });
                    }
                    else
                    {
                        objForm.Show(FenbeNor.CacheManager.CacheManager.UIManagerForm);
                    }
                }
                else
                {
                    Log4FenbeNor.LogInformation("Quick User Registration Disallowed!");
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, so no dialog appears.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        #endregion // Show UserRegistration

        #region NameSpace

        #region Inner Class

        private delegate void ChangeConnectionStatusDelegate(object Data = null, string Topic = null);
        private delegate void _FormClosing(object sender, FormClosingEventArgs e);
        private delegate void DelegateLogViewer(MessgeCenterType Type);

        #endregion

        #endregion // NameSpace
        /// <summary>
        /// Each ISupportInitialize component is placed between BeginInit and EndInit so its
        /// settings apply together. Docked controls are laid out in reverse order of addition: the
        /// ribbon takes the top, then xtraTicker1 at y 49, then tickerTape1 at y 88.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ApplicationStartupForm));
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.ribbon = new FenbeNor.BaseControls.Controls.TxRibbonControl();
            this.indexSENSEX = new DevExpress.XtraBars.BarEditItem();
            this.indexNIFTY = new DevExpress.XtraBars.BarEditItem();
            this.btnMarketPhase = new DevExpress.XtraBars.BarButtonItem();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.ribbonImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.txDocWSManager = new DevExpress.XtraBars.Docking2010.DocumentManager(this.components);
            this.viewWorkspace = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.components);
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.xtraTicker1 = new FenbeNor.BaseUI.DALVEVIK.Market.XtraTicker();
            this.txPopupMenuIndex = new FenbeNor.BaseControls.Controls.TxPopupMenu(this.components);
            this.tickerTape1 = new FenbeNor.BaseUI.DALVEVIK.Market.TickerTape();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txDocWSManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewWorkspace)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPopupMenuIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 460);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(732, 31);
            // 
            // ribbon
            // 
            this.ribbon.ApplicationIcon = ((System.Drawing.Bitmap)(global::FenbeNor.BaseUIManager.Properties.Resources.dws));
            this.ribbon.AutoSizeItems = true;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.indexSENSEX,
            this.indexNIFTY,
            this.btnMarketPhase});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 51;
            this.ribbon.Name = "ribbon";
            this.ribbon.PageHeaderItemLinks.Add(this.btnMarketPhase);
            this.ribbon.PageHeaderItemLinks.Add(this.ribbon.ExpandCollapseItem);
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.Size = new System.Drawing.Size(732, 49);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.TransparentEditors = true;
            // 
            // indexSENSEX
            // 
            this.indexSENSEX.Edit = null;
            this.indexSENSEX.Id = 45;
            this.indexSENSEX.Name = "indexSENSEX";
            this.indexSENSEX.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.Caption;
            // 
            // indexNIFTY
            // 
            this.indexNIFTY.Edit = null;
            this.indexNIFTY.Id = 46;
            this.indexNIFTY.Name = "indexNIFTY";
            // 
            // btnMarketPhase
            // 
            this.btnMarketPhase.Caption = "Market Phase";
            this.btnMarketPhase.Id = 47;
            this.btnMarketPhase.ImageIndex = 53;
            this.btnMarketPhase.Name = "btnMarketPhase";
            this.btnMarketPhase.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btnMarketPhase_ItemClick);
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.AllowFocused = false;
            this.repositoryItemPictureEdit1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // ribbonImageCollection
            // 
            this.ribbonImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("ribbonImageCollection.ImageStream")));
            this.ribbonImageCollection.Images.SetKeyName(0, "Ribbon_New_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(1, "Ribbon_Open_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(2, "Ribbon_Close_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(3, "Ribbon_Find_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(4, "Ribbon_Save_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(5, "Ribbon_SaveAs_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(6, "Ribbon_Exit_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(7, "Ribbon_Content_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(8, "Ribbon_Info_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(9, "Ribbon_Bold_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(10, "Ribbon_Italic_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(11, "Ribbon_Underline_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(12, "Ribbon_AlignLeft_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(13, "Ribbon_AlignCenter_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(14, "Ribbon_AlignRight_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(15, "31_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(16, "46_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(17, "23_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(18, "55_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(19, "57_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(20, "01_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(21, "02_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(22, "03_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(23, "04_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(24, "05_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(25, "06_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(26, "07_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(27, "08_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(28, "10_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(29, "11_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(30, "12_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(31, "13_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(32, "14_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(33, "15_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(34, "16_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(35, "17_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(36, "18_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(37, "19_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(38, "20_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(39, "21_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(40, "22_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(41, "23_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(42, "24_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(43, "25_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(44, "26_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(45, "27_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(46, "28_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(47, "29_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(48, "30_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(49, "31_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(50, "32_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(51, "33_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(52, "34_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(53, "35_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(54, "36_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(55, "37_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(56, "38_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(57, "39_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(58, "40_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(59, "41_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(60, "42_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(61, "43_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(62, "44_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(63, "45_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(64, "46_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(65, "47_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(66, "48_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(67, "49_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(68, "50_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(69, "51_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(70, "52_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(71, "53_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(72, "54_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(73, "55_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(74, "56_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(75, "57_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(76, "58_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(77, "59_16x16.png");
            this.ribbonImageCollection.Images.SetKeyName(78, "Stock_Index_Down.png");
            this.ribbonImageCollection.Images.SetKeyName(79, "Stock_Index_Up.png");
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ribbonPage1";
            // 
            // txDocWSManager
            // 
            this.txDocWSManager.MenuManager = this.ribbon;
            this.txDocWSManager.View = this.viewWorkspace;
            this.txDocWSManager.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.viewWorkspace});
            // 
            // viewWorkspace
            // 
            this.viewWorkspace.DocumentGroupProperties.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            this.viewWorkspace.DocumentProperties.AllowAnimation = false;
            this.viewWorkspace.DocumentProperties.AllowFloat = false;
            this.viewWorkspace.UseDocumentSelector = DevExpress.Utils.DefaultBoolean.False;
            this.viewWorkspace.UseLoadingIndicator = DevExpress.Utils.DefaultBoolean.False;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(724, 44);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(50, 20);
            this.layoutControlItem5.TextToControlDistance = 5;
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "Market Phase";
            this.barButtonItem1.Id = 47;
            this.barButtonItem1.ImageIndex = 5;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // xtraTicker1
            // 
            this.xtraTicker1.Appearance.BackColor = System.Drawing.Color.White;
            this.xtraTicker1.Appearance.ForeColor = System.Drawing.Color.Black;
            this.xtraTicker1.Appearance.Options.UseBackColor = true;
            this.xtraTicker1.Appearance.Options.UseForeColor = true;
            this.xtraTicker1.Dock = System.Windows.Forms.DockStyle.Top;
            this.xtraTicker1.Location = new System.Drawing.Point(0, 49);
            this.xtraTicker1.Name = "xtraTicker1";
            this.xtraTicker1.Size = new System.Drawing.Size(732, 39);
            this.xtraTicker1.TabIndex = 4;
            // 
            // txPopupMenuIndex
            // 
            this.txPopupMenuIndex.Name = "txPopupMenuIndex";
            this.txPopupMenuIndex.Ribbon = this.ribbon;
            // 
            // tickerTape1
            // 
            this.tickerTape1.Appearance.BackColor = System.Drawing.Color.White;
            this.tickerTape1.Appearance.Options.UseBackColor = true;
            this.tickerTape1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tickerTape1.Location = new System.Drawing.Point(0, 88);
            this.tickerTape1.Name = "tickerTape1";
            this.tickerTape1.Size = new System.Drawing.Size(732, 25);
            this.tickerTape1.TabIndex = 9;
            // 
            // ApplicationStartupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(732, 491);
            this.Controls.Add(this.tickerTape1);
            this.Controls.Add(this.xtraTicker1);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.ribbonStatusBar);
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = "ApplicationStartupForm";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Trading Workstation";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ApplicationStartupForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ApplicationStartupForm_FormClosed);
            this.Load += new System.EventHandler(this.ApplicationStartupForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txDocWSManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.viewWorkspace)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPopupMenuIndex)).EndInit();
            this.ResumeLayout(false);
        }

        #region  Change Password Window

        /// <summary>
        /// This field is static, so every instance of the form shares one clock item and one locked
        /// state.
        /// </summary>
        private static DevExpress.XtraBars.BarButtonItem _barClock = null;

        private static bool _isApplicationLocked = false;
        /// <summary>
        /// These lock objects are static, so one lock of each kind is shared across all instances
        /// of the form.
        /// </summary>
        private static readonly object _timeLocker = new object();
        private static readonly object _turnOverLocker = new object();
        private static readonly object _turnOverUpdateLocker = new object();
        private static readonly object _indexLocker = new object();
        private static readonly object _tickerLocker = new object();
        private static readonly object _rollingtickerLocker = new object();
        
        #endregion
    }

}
